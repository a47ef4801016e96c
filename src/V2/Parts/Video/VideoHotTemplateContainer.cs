/*
 * Builds a scrolling page with one VideoHotTemplateContainerList per server template category. On
 * Load it requests the categories and, only when code is 1, clears flowLayoutPanel1. It then adds
 * a Panel per category holding a list wired to this control and to FatherControl. Any other code
 * leaves the page as it was and logs nothing.
 */
using MaterialSkin.Controls;
using Newtonsoft.Json.Linq;
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using TikTokHelper.V2.Parts.CommonPart;

namespace TikTokHelper.V2.Parts.Video
{
    /// <summary>
    /// 自定义服务器模板浏览器
    /// </summary>
    public partial class VideoHotTemplateContainer : BaseControls
    {
        public VideoHotTemplate_Index FatherControl { get; set; }

        public VideoHotTemplateContainer()
        {
            InitializeComponent();
        }

        private void VideoHotTemplateContainer_Load(object sender, EventArgs e)
        {
            GetTemplateType();
        }


        /// <summary>
        /// 获取素材模板类型
        /// </summary>
        private void GetTemplateType()
        {

            // 访问素材模板列表
            var jArray = API.调用接口("/Home/Index/GetTemplateCategory", new
            {
            });


            if (jArray["code"].Value<int>() == 1)
            {

                this.flowLayoutPanel1.Controls.Clear();

                {
                    foreach (var item in JArray.Parse(jArray["data"].ToString()))
                    {
                        var list = new VideoHotTemplateContainerList();
                        var father = new Panel();
                        // Widths follow this control's width at load time, 15 and 55 pixels
                        // narrower for the panel and list. Init gets the new panel's default
                        // height because no height is set first.
                        father.Width = this.Width - 15;
                        list.Width = this.Width - 55;
                        list.Init(父滚动高度: father.Height);

                        father.Controls.Add(list);
                        list.父控件 = this;
                        list.FatherControl = FatherControl;
                        // int.Parse throws if a category id is not a whole number.
                        list.loadTemplateOption(int.Parse(item["id"].ToString()), item["name"].ToString());
                        this.flowLayoutPanel1.Controls.Add(father);

                    }
                }
            }
        }
    }
}
