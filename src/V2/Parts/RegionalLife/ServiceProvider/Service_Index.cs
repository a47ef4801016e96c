/*
 * Hosts the local-services provider screen: a paged store search, a material tab and a settings
 * tab. Search state lives in four string fields. The search button, the pager, the city combo and
 * store deletion all pass these fields to LocalServiceAPI.GetServicePoiTuanItem. The registered
 * API address decides where the page position goes: tuan_poiTuanItems updates start,
 * local_lifeSearchPoiC updates offset, and with neither nothing is requested. The material control
 * is built later through a queued action, and sucaiOSS hands it the chosen store. One shared
 * instance is served through SingleInstance.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TikTokHelper.Enitys;
using TikTokHelper.Helpers;
using TikTokHelper.V2.Parts.CommonPart;
using TikTokHelper.V2.Parts.LocalServicesCrawler;

namespace TikTokHelper.V2.Parts.RegionalLife.ServiceProvider
{
    /// <summary>
    /// 本地服务媒介
    /// </summary>
    public partial class Service_Index : BaseControls
    {
        /// <summary>
        ///搜索关键词
        /// </summary>
        private string searchKey = "0";

        /// <summary>
        /// 搜索内容
        /// </summary>
        private string searchValue = "";

        /// <summary>
        /// 排序
        /// </summary>
        private string sort = "0";

        /// <summary>
        /// 搜索城市词
        /// </summary>
        private string cityKey = "0";
     

        /// <summary>
        /// 是否降序
        /// </summary>
        private bool isDesc = false;


        /// <summary>
        /// 团商品列表
        /// </summary>
        XPageResponse tuanList = null;

        /// <summary>
        /// 城市下拉框
        /// </summary>
       Dictionary<string, string> citys = new Dictionary<string, string>();

        /// <summary>
        /// 服务商设置
        /// </summary>
        ServiceSettings settingTab = new ServiceSettings();

        private Merchant_List merchant_List1;
        /// <summary>
        /// 素材管理
        /// </summary>
        Video_OSS merchantFiles;
        /// <summary>
        /// In design mode the constructor returns early, so no handlers or child controls are
        /// attached. The material control is queued through _LoadInvoke.AddEvents rather than built
        /// here, so merchantFiles is null until that action runs and sucaiOSS must not be called
        /// before it.
        /// </summary>
        public Service_Index()
        {
            InitializeComponent();

            this.IsDesignMode = this.InternalDesignMode(this.GetType());
            if (IsDesignMode) return;

            this.panel1.Controls.Add(this.settingTab);

            this.tabBody.SelectedIndexChanged += tabBody_SelectedIndexChanged;

            this.IsDesignMode = this.InternalDesignMode(this.GetType());
            if (this.IsDesignMode) return;
            this.Load += Service_Index_Load;
            // 城市下拉框是地区选择的城市框：选省份后按 /tuan/areas 填该省城市，citys 与各项同序，键为城市名
            this.areaSelect1.CitysBound += () => this.citys = this.comboxCitys.Items.Cast<string>().ToDictionary(c => c, c => c);
            TikTokHelper._Load._LoadInvoke.AddEvents(new Action(() =>
            {
                merchantFiles = new Video_OSS();
                this.tabMerchantFiles.Controls.Add(merchantFiles);
            }));

            this.VisibleChanged += Service_Index_VisibleChanged;
        }
        /// <summary>
        /// Resets the search, sort and city keys to 0 and seeds the keyword with the minutes since
        /// midnight as text: at 14:35 that is 14*60+35 = 875, giving "875". btnSearch_Click
        /// overwrites this keyword right after calling here.
        /// </summary>
        void ResetKeywords()
        {
            this.searchKey = "0";

            int minutes = (int)Math.Floor(DateTime.Now.TimeOfDay.TotalMinutes);
            this.searchValue = ""+ minutes;
            this.sort = "0";
            this.cityKey = "0";
        }
        /// <summary>
        /// 单例
        /// </summary>
        /// <returns></returns>
        public static Service_Index SingleInstance()
        {
            // A new instance replaces a missing or disposed one, and Dock is set only then, so a
            // caller that changes Dock later keeps its change.
            if(_instance==null || _instance.IsDisposed)
            {
                _instance = new Service_Index();
                _instance.Dock = DockStyle.Fill;
            }
          
           return _instance;
        }

  


        private static Service_Index _instance = null;


        /// <summary>
        /// Cached group-buy data is cleared each time the control loads. The pager is hooked here
        /// rather than in the constructor, so paging events raised before Load are not handled.
        /// </summary>
        private void Service_Index_Load(object sender, EventArgs e)
        {
            //清空本地团商品数据
            LocalServiceAPI.TuanDatas.Clear();

          
            this.xPages1.EventPaging += new XPages.EventPagingHandler(this.XPages1_EventPaging);


        }

        
        

    

        private void Service_Index_VisibleChanged(object sender, EventArgs e)
        {
        }
   
        #region 类和方法定义
        //分页事件处理
        private void XPages1_EventPaging(EventArgs e)
        {
            // SelectedValue is null when nothing is chosen; the null-conditional then leaves
            // searchKey null instead of throwing.
            this.searchKey = this.txtSearchKey.SelectedValue?.ToString();
            this.searchValue = this.txtSearchValue.Text.Trim();

            // Each distinct keyword gets its own page map in the shared PageStartIndexAndLimit
            // cache, created empty on first use before any request.
            if (!LocalServiceAPI.PageStartIndexAndLimit.ContainsKey(this.searchValue))
            {
                LocalServiceAPI.PageStartIndexAndLimit[this.searchValue] = new Dictionary<int, int[]>();
            }

            // Both branches send the same request with the pager's index and size and differ only
            // in which option field is updated. When neither address is registered, a page change
            // sends nothing.
            if (LocalServiceAPI.IsApiAddressExists("tuan_poiTuanItems"))
            {
                LocalServiceAPI.CurrentPoi_TuanItemRequestOption.start = this.xPages1.XIndex;
                LocalServiceAPI.CurrentPoi_TuanItemRequestOption.limit = this.xPages1.XPerSize;
                LocalServiceAPI.GetServicePoiTuanItem(this.searchKey, true, "", this.cityKey, this.sort, this.xPages1.XIndex, this.xPages1.XPerSize, this.searchValue);
            }else if (LocalServiceAPI.IsApiAddressExists("local_lifeSearchPoiC"))
            {
                LocalServiceAPI.CurrentPoi_TuanServiceRequestOption.offset = this.xPages1.XIndex;
                LocalServiceAPI.CurrentPoi_TuanServiceRequestOption.limit = this.xPages1.XPerSize;

                LocalServiceAPI.GetServicePoiTuanItem(this.searchKey, true, "", this.cityKey, this.sort, this.xPages1.XIndex, this.xPages1.XPerSize, this.searchValue);
            }

           
        }

        /// <summary>
        /// 根据团购项，获取城市列表
        /// </summary>
        private void TuanCityListByService()
        {
            this.comboxCitys.BackColor = Color.Transparent;
            if(this.comboxCitys.DataSource is List<string>)
            {
                this.comboxCitys.DataSource = null;
            }

            this.comboxCitys.Enabled = true;
        }

        /// <summary>
        /// 城市选择处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboxCitys_SelectedIndexChanged(object sender, EventArgs e)
        {
            var index = this.comboxCitys.SelectedIndex;
            if (index == -1) return;
           // ElementAt maps the combo position to the entry at the same position in citys, so the
           // combo items must follow the dictionary's enumeration order; a position past its count
           // throws.
           var city=citys.ElementAt(index);
            this.cityKey = city.Key;
            this.xPages1.XIndex = 1;
            //协议
            if (LocalServiceAPI.IsApiAddressExists("tuan_poiTuanItems"))
            {   this.LoadTuanItemList();  
            }
            else if(LocalServiceAPI.IsApiAddressExists("local_lifeSearchPoiC"))
            {
                // This branch ignores the keyword and asks for the first 10 rows of the chosen
                // city.
                LocalServiceAPI.GetServicePoiTuanItem(searchKey, true, "", cityKey, sort, 0, 10, "");
            }
           
            

        }

        /// <summary>
        /// 获取服务团商品列表
        /// </summary>
        private void LoadTuanItemList()
        {
            // Clears the cached data, then asks for index 0 and 10 rows with an empty keyword. The
            // pager's index goes only into the option's start or offset, not into the call itself.
            LocalServiceAPI.TuanDatas.Clear();

            //获取商家微信推广二维码
            this._ShopSteps.GetShopStep(this._ShopSteps.hasFollow);
            if (LocalServiceAPI.IsApiAddressExists("tuan_poiTuanItems"))
            {
                LocalServiceAPI.CurrentPoi_TuanItemRequestOption.start = this.xPages1.XIndex;
                LocalServiceAPI.GetServicePoiTuanItem(searchKey, true, "", cityKey, sort, 0, 10, "");
            }
            else if (LocalServiceAPI.IsApiAddressExists("local_lifeSearchPoiC"))
            {
                LocalServiceAPI.CurrentPoi_TuanServiceRequestOption.offset = this.xPages1.XIndex;
                LocalServiceAPI.GetServicePoiTuanItem(searchKey, true, "", cityKey, sort, 0, 10, "");
            }
            
          
        }

        /// <summary>
        /// 删除选定门店
        /// </summary>
        /// <param name="poi"></param>
        private async void DelteMerchantItem(string poi)
         {
                // The dialog receives only the store id, and the store to remove is read from
                // DelPoi afterwards. Deletion runs only when the dialog returned OK and DelPoi is
                // set, and it uses DelPoi's bind_id.
                FilterForm filter = new FilterForm("", "", poi);
                var dialog=filter.ShowDialog();
                filter.Dispose();
                var delPoi=LocalServiceAPI.CurrentPoi_TuanItemRequestOption.DelPoi;
                if(dialog==DialogResult.OK  && delPoi!=null)
                {       
                    var res =await DouYin_OpenApi_Static_Fn.DelShopInfoAsync(delPoi.bind_id.ToString());

                    this.searchKey = "0";
                    this.searchValue = "";
                    // DelPoi is cleared so a later dialog cannot reuse the removed store. The list
                    // then reloads its first 10 rows with no keyword but with the current city and
                    // sort.
                    LocalServiceAPI.CurrentPoi_TuanItemRequestOption.DelPoi = null;
                    LocalServiceAPI.GetServicePoiTuanItem(searchKey, true, "", cityKey, sort,0,10, searchValue);
                            
                }
           
        }

        /// <summary>
        /// 素材绑定
        /// </summary>
        /// <param name="poi"></param>
        private void sucaiOSS(string poiid, string poiname)
        {
            // Tab 1 is the material tab. The video list is not reloaded here; Video_OSS reads
            // PoiId the next time it pages or searches.
            this.tabBody.SelectedIndex = 1;
            merchantFiles.PoiId = poiid;
            merchantFiles.PoiName = poiname;
        }

        #endregion


        /// <summary>
        /// TabPage切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabBody_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 2 is the settings tab, and its data is reloaded on every visit rather than
            // kept.
            if (this.tabBody.SelectedIndex == 2)
            {
                this.settingTab.LoadServiceInfo();
            }
        }

        /// <summary>
        /// 新增门店
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddMerchant_Click(object sender, EventArgs e)
        {
            this.merchant_List1.WeChatPOI.Clear();
            // The lambda delays reading tuanList until LoadCrawlerForm evaluates it, so it sees
            // the field's value at that time.
            LoadCrawlerForm(new LocalServicesCrawler.LocalServicePoiCrawler_API_Form(),()=>this.tuanList);
        }

        private void materialButton1_Click(object sender, EventArgs e)
        {
            ErrorMessage(632);
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // ResetKeywords also sets cityKey back to 0, so a new search drops any earlier city
            // choice; its placeholder keyword is then replaced by the trimmed text box.
            ResetKeywords();
            this.searchKey = this.txtSearchKey.SelectedValue?.ToString();
            this.searchValue = this.txtSearchValue.Text.Trim();
            if (!LocalServiceAPI.PageStartIndexAndLimit.ContainsKey(this.searchValue))
            {
                LocalServiceAPI.PageStartIndexAndLimit[this.searchValue] = new Dictionary<int, int[]>();
            }
            // The city handler is detached only while the request runs. A city change raised
            // synchronously inside the call cannot start a second request, but one raised after
            // reattaching still does.
            this.comboxCitys.SelectedIndexChanged -= this.comboxCitys_SelectedIndexChanged;
            LocalServiceAPI.GetServicePoiTuanItem(this.searchKey, true, "", this.cityKey, this.sort, 0, 10, this.searchValue);
            this.comboxCitys.SelectedIndexChanged += this.comboxCitys_SelectedIndexChanged;

            
        }

        /// <summary>
        /// 排序
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboxShopLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
    }
}
