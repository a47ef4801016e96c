/*
 * Shows template categories and template lists fetched from the server through API.调用接口, as one
 * shared instance from SingleInstance. GetTemplateType rebuilds the category strip on Load and on
 * every visibility change. Clicking a category goes through Lab_Click to
 * FatherControl.LoadTemplateListById, which calls back into this instance's GetTemplateList. The
 * three buttons call GetTemplateList directly with fixed category ids. GetTemplateList fetches on
 * the calling thread and parses the reply on a background task.
 */
using MaterialSkin.Controls;
using Newtonsoft.Json.Linq;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading.Tasks;
using System.Windows.Forms;
using TikTokHelper.V2.Parts.CommonPart;

namespace TikTokHelper.V2.Parts.Video
{
    public partial class VideoHotTemplate : BaseControls
    {

        /// <summary>
        /// 单例
        /// </summary>
        static VideoHotTemplate _instance = null;

        public VideoHotTemplate_Index FatherControl { get; set; }

        /// <summary>
        /// 单例
        /// </summary>
        /// <returns></returns>
        public static VideoHotTemplate SingleInstance()
        {
            // Created on the first call and reused after, so every caller shares its panels and
            // FatherControl.
            if (_instance == null)
            {
                _instance = new VideoHotTemplate();
            }

            return _instance;
        }

        /// <summary>
        /// 获取素材模板类型
        /// </summary>
        private void GetTemplateType()
        {
            // The strip is cleared before the request, so a failed reply leaves it empty.
            for (var i = this.panel_templateType.Controls.Count - 1; i >= 0; i--)
                this.panel_templateType.Controls[i].Dispose();
            this.panel_templateType.Controls.Clear();
            //访问素材模板列表
            var jArray = API.调用接口("/Home/Index/GetTemplateCategory", new
            {
            });

            //解析素材模板列表
            if (jArray["code"].Value<int>() == 1)
            {
                // A reply counts as success only when code is 1. Its data is then read as an array
                // whose items need id and name fields; on any other code the Message field is
                // logged.
                var list = JArray.Parse(jArray["data"].ToString());
                for (var i = 0; i < list.Count; i++)
                {
                    var item = list[i];
                    parseTemplateCatetory(item["id"].ToString(), item["name"].ToString());
                }
            }
            else
            {
                AddMsg(jArray["Message"].ToString());
            }

        }

        private void Lab_Click(object sender, EventArgs e)
        {
            // Only Label senders react. The three buttons lose their highlight, and the label's
            // Tag supplies the category id, empty when Tag is null. Nothing loads when
            // FatherControl is unset.
            if (sender is Label)
            {
                var label = (sender as Label);
                btnAddTemplate.FillColor = Color.White;
                btnMyTemplate.FillColor = Color.White;
                btnEclusiveTemplate.FillColor = Color.White;

                label.BackColor = Color.Transparent;
                label.ForeColor = Color.White;
                if (FatherControl != null)
                    this.FatherControl.LoadTemplateListById(label.Tag?.ToString() ?? "");
            }
        }
        public void GetTemplateList(string catid, string mobile = "", string op = "0")
        {
            // The list is cleared at once, while new items are added only later by the background
            // task.
            for (var i = panel_templateList.Controls.Count - 1; i >= 0; i--)
                panel_templateList.Controls[i].Dispose();
            panel_templateList.Controls.Clear();
            //访问素材模板列表
            var jArray = API.调用接口("/Home/Index/GetTemplateList", new
            {
                catid = catid,
                op = op
            });


            // The request above already ran on the calling thread; only parsing runs on this task.
            // The task is not awaited, so the method returns before any item is added, and an
            // exception inside the task is not seen here.
            Task<int> a = Task.Factory.StartNew(() =>
            {
                //解析素材模板列表

                var jRes = jArray;
                if (jRes["code"].Value<int>() == 1)
                {
                    // Template items use Name and Thumb with capitals, unlike the category reply's
                    // name, and JToken lookups are case-sensitive. int.Parse throws if
                    // officialType is not a whole number.
                    var list = JArray.Parse(jRes["data"].ToString());
                    for (var i = 0; i < list.Count; i++)
                    {
                        var item = list[i];
                        parseTemplateItem(item["id"].ToString(), item["Name"].ToString(),
                            新版页面解析.内容去标签(item["thumbDesc"].ToString()),
                            item["sceneDes"].ToString(), item["musicDes"].ToString(),
                            int.Parse(item["officialType"].ToString()),
                            item["Thumb"].ToString(), item["grade"].ToString());
                    }
                }
                else
                {
                    AddMsg(jRes["Message"].ToString());
                }
                return 1;
            });

        }

        public VideoHotTemplate()
        {
            InitializeComponent();
        }

        private void VideoHotTemplate_Load(object sender, EventArgs e)
        {
            GetTemplateType();
        }

        private void VideoHotTemplate_Paint(object sender, PaintEventArgs e)
        {
        }

        private void btnAddTemplate_Click(object sender, EventArgs e)
        {
            // Requests category 2 with op left at 0, then highlights this button.
            GetTemplateList("2");
            this.btnAddTemplate.FillColor = Color.DimGray;
            this.btnAddTemplate.ForeColor = Color.White;
            this.btnMyTemplate.FillColor = Color.White;
            this.btnMyTemplate.ForeColor = Color.Black;
            this.btnEclusiveTemplate.FillColor = Color.White;
            this.btnEclusiveTemplate.ForeColor = Color.Black;
        }

        private void btnMyTemplate_Click(object sender, EventArgs e)
        {
            // Requests category 3 with op 1, whereas the index page's matching button sends op 0.
            GetTemplateList("3", "", "1");
            this.btnAddTemplate.FillColor = Color.White;
            this.btnMyTemplate.FillColor = Color.DimGray;
            this.btnMyTemplate.ForeColor = Color.White;
            this.btnAddTemplate.ForeColor = Color.Black;
            this.btnEclusiveTemplate.FillColor = Color.White;
            this.btnEclusiveTemplate.ForeColor = Color.Black;
        }

        private void btnEclusiveTemplate_Click(object sender, EventArgs e)
        {
            GetTemplateList("5");
            this.btnAddTemplate.FillColor = Color.White;
            this.btnMyTemplate.FillColor = Color.White;
            this.btnEclusiveTemplate.FillColor = Color.DimGray;
            this.btnEclusiveTemplate.ForeColor = Color.White;
            this.btnMyTemplate.ForeColor = Color.Black;
            this.btnAddTemplate.ForeColor = Color.Black;
        }

        private void VideoHotTemplate_VisibleChanged(object sender, EventArgs e)
        {
            // VisibleChanged fires on both show and hide, so each change requests the categories
            // again.
            GetTemplateType();
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            // Throws NullReferenceException when FatherControl has not been set.
            this.FatherControl.Visible = true;
            this.Visible = false;
        }
    }
}
