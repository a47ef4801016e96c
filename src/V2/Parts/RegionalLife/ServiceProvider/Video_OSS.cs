/*
 * Lists, filters and deletes the stored video material of one store, whose PoiId is set by
 * Service_Index. Paging, the search button and the update button each send a ShopAPI request with
 * the store id and the pager's page and size. All three share the same result handling: parse the
 * JSON, stop with a no-data message if videoList is missing or empty, convert it to a table
 * through gvList, bind it and show total as the count. Deleting acts on rows ticked in the Check
 * column. 上传素材 opens UploadToOss for the store and reloads the list once its upload is done.
 */
using MetroFramework.Controls;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TikTokHelper.Enitys;
using TikTokHelper.Helpers;
using TikTokHelper.V2.Parts.CommonPart;
using TikTokHelper.V2.Parts.LocalServicesCrawler;

namespace TikTokHelper.V2.Parts.RegionalLife.ServiceProvider
{
    /// <summary>
    /// 视频素材
    /// </summary>
    public partial class Video_OSS : BaseControls
    {
        /// <summary>
        /// 当前选择门店
        /// </summary>
        public string PoiId;

        /// <summary>
        /// 门店名称
        /// </summary>
        public string PoiName;

        /// <summary>
        /// OSS 地址
        /// </summary>
        public string EndPoint;
        /// <summary>
        /// AccessKeyId
        /// </summary>
        public string AccessKeyId;

        /// <summary>
        /// AccessKeySecret
        /// </summary>
        public string AccessKeySecret;

        /// <summary>
        /// 留痕检测重置
        /// </summary>
        int searchCheckState = 0;
        /// <summary>
        /// 用于筛选是否推送
        /// </summary>
        int searchPushState = 0;

        /// <summary>
        /// Holds the table most recently bound by paging or by the update button; btnSearch_Click
        /// binds its own table without touching this field.
        /// </summary>
        XPageResponse VideoList = null;

        /// <summary>
        /// Paging and grid click handlers are attached once here, and the city combo is hidden.
        /// </summary>
        public Video_OSS()
        {
            InitializeComponent();

            this.xPages1.EventPaging += new XPages.EventPagingHandler(this.XPages1_EventPaging);
            this.gvList.CellClick += Dv1_CellClick;
       
            this.comboxCitys.Visible = false;
            
           
            this.VisibleChanged += Video_OSS_VisibleChanged;
            this.Load += Video_OSS_Load;
            this.gvList.CellDoubleClick += gvList_CellDoubleClick;
        }



        /// <summary>
        /// 分页事件处理
        /// </summary>
        private void XPages1_EventPaging(EventArgs e)
        {
            this.LoadVideoItemList();
        }

        /// <summary>
        /// 获取视频列表
        /// </summary>
        private void LoadVideoItemList()
        {
            // Requests the current page with -1 for both state arguments and an empty last
            // argument, unlike btnSearch_Click, which passes the chosen filter.
            ShopAPI.GetFilesAsync(
                this.PoiId,
                this.xPages1.XPage, this.xPages1.XPerSize,
                "-1", "-1", "",//检测状态
                 GetSuccessHandler<string>((result, sucess) =>
                 {
                     // A failed request shows the returned text as the error and leaves the grid
                     // unchanged.
                     if (sucess == false) { ErrorMessage(result); return; }
                     var data = JObject.Parse(result);
                     if (data.SelectToken("videoList") == null)
                     {
                         this.InvokeFunc(() => ShowError("无数据"));
                         return;
                     }

                     // The videoList token is serialised and parsed again as an array; a token
                     // that is not a JSON array makes JArray.Parse throw.
                     var json = Newtonsoft.Json.Linq.JArray.Parse(data.SelectToken("videoList").ToString());
                     if (json == null || json.Count == 0)
                     {
                         this.InvokeFunc(() => ShowError("无数据"));
                         return;
                     }

                     VideoList = new XPageResponse()
                     {
                         DataSoure = this.gvList.ConvertJToken2Red<PoiFiles_MetaData>(this.gvList, json)
                     };

                     if (VideoList == null || VideoList.DataSoure.Rows.Count <= 0)
                     {
                         this.InvokeFunc(() => ShowError("无数据"));
                         return;
                     }
                     this.InvokeFunc(() => this.gvList.DataSource = VideoList.DataSoure);
                     // The count assumes total is present in the response; a missing token makes
                     // ToString throw.
                     this.InvokeFunc(() => this.txtCount.Text = "当前:" + data.SelectToken("total").ToString() + "条素材");
                 }));

            // Adds a button column bound to ServiceCheckState once, at position 11 or at the end
            // when the grid has fewer columns.
            if (this.gvList.Columns.Contains("ServiceCheckState")) return;
            DataGridViewButtonColumn checkColumn = new DataGridViewButtonColumn();
            checkColumn.DataPropertyName = "ServiceCheckState";
            this.gvList.Columns.Insert(Math.Min(11, this.gvList.Columns.Count), checkColumn);
            checkColumn.Name = "ServiceCheckState";
            checkColumn.HeaderText = "留痕 检测";
            checkColumn.UseColumnTextForButtonValue = true;
        }


   

        /// <summary>
        /// 绑定点击事件,获取原素材文件
        /// </summary>
        /// <param name="sender"></param>
        private void Dv1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Both action buttons start hidden. Each filter combo is bound to a KeyValue list that
        /// shows Value and returns Key, and SelectedIndex -1 leaves it unselected until the user
        /// picks an entry.
        /// </summary>
        private void Video_OSS_Load(object sender, EventArgs e)
        {
            this.btnDelAllSelected.Visible = false;
            this.btnPass.Visible = false;


            var sc1 = new List<KeyValue>() {
                new KeyValue(){ Key= "0",Value="待检测"},
                new KeyValue(){ Key= "1",Value="留痕"},
                 new KeyValue(){ Key= "2",Value="素材没轨迹"}
                ,
                 new KeyValue(){ Key= "3",Value="需下热度"}
                 ,
                 new KeyValue(){ Key= "4",Value="不留痕"}
            };
            this.comCheckState.DataSource = sc1;
            this.comCheckState.DisplayMember = "Value";
            this.comCheckState.ValueMember = "Key";
            this.comCheckState.SelectedIndex = -1;

            var sc2 = new List<KeyValue>() {
                new KeyValue(){ Key="0",Value="低播放"},
                new KeyValue(){ Key="1",Value="已推送"},
                new KeyValue(){ Key="2",Value="已热推"},
                new KeyValue(){ Key="3",Value="推荐"},
                new KeyValue(){ Key="4",Value = "不推荐"},
                new KeyValue(){ Key="5",Value="跳过"}
            };
            this.comPushState.DataSource = sc2;
            this.comPushState.DisplayMember = "Value";
            this.comPushState.ValueMember = "Key";
            this.comPushState.SelectedIndex = -1;
        }

        private void Video_OSS_VisibleChanged(object sender, EventArgs e)
        {
        }


        private void materialButton1_Click(object sender, EventArgs e)
        {
            // The remote update runs first with the trimmed mobile number and searchCheckState. If
            // it returns false, the query is skipped and the grid keeps its current rows.
            if (false == SQApi.UpdateVideo(this.txtMobile.Text.Trim(), this.searchCheckState))
            {
                ShowError("短趣API连接失败,查询文件未更新!仅显示本地未检测素材!");
                return;
            }

            //重新查询
            ShopAPI.GetFilesByCondAsync(
                this.PoiId,
                this.xPages1.XPage, this.xPages1.XPerSize,
                "-1", this.searchCheckState.ToString(),
                 GetSuccessHandler<string>((result, sucess) =>
                 {
                     // The re-query goes through GetFilesByCondAsync with -1 and searchCheckState,
                     // which starts at 0, and its result is handled as in LoadVideoItemList.
                     if (sucess == false) { ErrorMessage(result); return; }
                     var data = JObject.Parse(result);
                     if (data.SelectToken("videoList") == null)
                     {
                         this.InvokeFunc(() => ShowError("无数据"));
                         return;
                     }

                     var json = Newtonsoft.Json.Linq.JArray.Parse(data.SelectToken("videoList").ToString());
                     if (json == null || json.Count == 0)
                     {
                         this.InvokeFunc(() => ShowError("无数据"));
                         return;
                     }

                     VideoList = new XPageResponse()
                     {                      
                         DataSoure = this.gvList.ConvertJToken2Red<PoiFiles_MetaData>(this.gvList, json)
                     };

                     if (VideoList == null || VideoList.DataSoure.Rows.Count <= 0)
                     {
                         this.InvokeFunc(() => ShowError("无数据"));
                         return;
                     }
                     this.InvokeFunc(() => this.gvList.DataSource = VideoList.DataSoure);
                     this.InvokeFunc(() => this.txtCount.Text = "当前:" + data.SelectToken("total").ToString() + "条素材");
                 }));
        }

        private void gvList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// 删除选中素材
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelAllSelected_Click(object sender, EventArgs e)
        {
            var deleted = 0;
            var sent = 0;
            // Walks rows from last to first, so a row removed while the loop runs never shifts the
            // indices still to be visited.
            for (int i = gvList.Rows.Count - 1; i >= 0; i--)
            {
                // Convert.ToString turns a ticked cell's true into "True" and an unset null into
                // an empty string, so only ticked rows match. The cast requires the Check column
                // to hold checkbox cells.
                var chk = ((DataGridViewCheckBoxCell)gvList.Rows[i].Cells["Check"]).Value;
                if ("True".Equals(Convert.ToString(chk)))
                {
                    // The row object is captured so the callback removes that exact row by
                    // reference, not by an index that may have changed.
                    var row = gvList.Rows[i];
                    // FileKey names the file to delete; a null FileKey cell throws here.
                    var keyValues = gvList.Rows[i].Cells["FileKey"].Value.ToString();
                    sent++;
                    ShopAPI.DelFileAsync(PoiId, keyValues, GetSuccessHandler<string>((result, scusses) =>
                    {
                        if (scusses == false)
                        {
                            ErrorMessage(result);
                        }
                        else
                        {
                            InvokeFunc(() =>
                            {
                                gvList.Rows.Remove(row);
                                deleted++;
                                if (deleted == sent) ShowInfo("素材删除完成");
                            });
                          
                        }
                    }));
                }
            }

        }

        /// <summary>
        /// 检测通过留痕素材
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPass_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Unlike paging, this sends the filter key and a check state. It binds its table through a
        /// local response, so VideoList keeps the last paged or re-queried result.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
           
            //键入码
            string temp = this.txtSearchkey.SelectedValue as string;

            //参数
            string state = temp;
            // Keys 7 and 8 are first mapped to 3 and 4, and the next two lines then overwrite both
            // with 0. So key 7 or 8 is sent as state 0, and any other key is sent unchanged: key 5
            // gives state 5.
            state = ((temp == "7") ? "3" : state);
            state = ((temp == "8") ? "4" : state);

            state = ((temp == "7") ? "0" : state);
            state = ((temp == "8") ? "0" : state);

            // checkstate resolves to 1 for every key, including 7 and 8.
            int checkstate = 1;
            checkstate = ((temp == "7") ? 1 : checkstate);
            checkstate = ((temp == "8") ? 1 : checkstate);


            //获取门店的素材列表
            ShopAPI.GetFilesAsync(this.PoiId,
                this.xPages1.XPage, this.xPages1.XPerSize,
                state, checkstate.ToString(), "",
                 GetSuccessHandler<string>((result, sucess) =>
                 {
                     if (sucess == false) { ErrorMessage(result); return; }
                     var data = JObject.Parse(result);
                     if (data.SelectToken("videoList") == null)
                     {
                         this.InvokeFunc(() => ShowError("无数据"));
                         return;
                     }

                     var json = Newtonsoft.Json.Linq.JArray.Parse(data.SelectToken("videoList").ToString());
                     if (json == null || json.Count == 0)
                     {
                         this.InvokeFunc(() => ShowError("无数据"));
                         return;
                     }

                     var MV = new XPageResponse()
                     {                     
                         XIndex = 0,
                         DataSoure = this.gvList.ConvertJToken2Red<PoiFiles_MetaData>(this.gvList, json)
                     };

                     if (MV == null || MV.DataSoure.Rows.Count <= 0)
                     {
                         this.InvokeFunc(() => ShowError("无数据"));
                         return;
                     }
                     this.InvokeFunc(() => this.gvList.DataSource = MV.DataSoure);
                     this.InvokeFunc(() => this.txtCount.Text = "当前:" + data.SelectToken("total").ToString() + "条素材");
                 }));
        }

        /// <summary>
        /// 设置全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkSelect_Click(object sender, EventArgs e)
        {
            // Copies the header checkbox state to every row's Check cell; btnDelAllSelected_Click
            // then deletes exactly the rows ticked here or by hand.
            for (int i = 0; i < this.gvList.Rows.Count; i++)
            {
                //设置所有行的【选取】状态
                if (this.chkSelect.Checked) ((DataGridViewCheckBoxCell)this.gvList.Rows[i].Cells["Check"]).Value = true;
                else if (!this.chkSelect.Checked) ((DataGridViewCheckBoxCell)this.gvList.Rows[i].Cells["Check"]).Value = false;
            }
            this.btnDelAllSelected.Visible = this.chkSelect.Checked;
        }


        private void gvList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// 上传素材：把文件夹里的视频传到 OSS，传完重新获取本门店的素材列表
        /// </summary>
        private void btnUpload_Click(object sender, EventArgs e)
        {
            new UploadToOss { PoiId = this.PoiId, PoiName = this.PoiName, OnDataChange = () => this.InvokeFunc(this.LoadVideoItemList) }.Show();
        }
    }
}
