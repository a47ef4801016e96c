/*
 * Hosts the template pages as one shared instance. On Load it links the VideoHotTemplate singleton
 * to itself and to a new VideoHotTemplateContainer, then shows that container through LoadControl.
 * The header buttons mark the chosen tab by fill colour and ask the shared VideoHotTemplate for a
 * category's list; 官方模板 and 我的模板 show it in the page body. LoadTemplateListById is the entry point that category clicks in
 * VideoHotTemplate use.
 */
using MaterialSkin.Controls;
using Newtonsoft.Json.Linq;
using System;
using System.Drawing;
using System.Windows.Forms;
using TikTokHelper.V2.Parts.CommonPart;

namespace TikTokHelper.V2.Parts.Video
{
    public partial class VideoHotTemplate_Index : BaseControls
    {
        /// <summary>
        /// 单例
        /// </summary>
        static VideoHotTemplate_Index _instance = null;

        public VideoHotTemplate_Index()
        {
            InitializeComponent();
            AddAuthorButtons();
        }

        private void VideoHotTemplate_Index_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// 单例
        /// </summary>
        /// <returns></returns>
        public static VideoHotTemplate_Index SingleInstance()
        {
            // Created on the first call and reused after, so every Load wires the same
            // VideoHotTemplate back to this one instance.
            if (_instance == null)
            {
                _instance = new VideoHotTemplate_Index();
            }

            return _instance;
        }

        private void VideoHotTemplate_Index_Load(object sender, EventArgs e)
        {
            //显示热门模板浏览器
            VideoHotTemplate hotTemplate = VideoHotTemplate.SingleInstance();
            // A new container is built on every Load, unlike the shared VideoHotTemplate. It gets
            // this page as its FatherControl, which it hands on to each of its lists.
            VideoHotTemplateContainer containerTemplate = new VideoHotTemplateContainer();

            hotTemplate.FatherControl_V3 = this;
            hotTemplate.FatherControl_V4 = containerTemplate;

            containerTemplate.FatherControl = this;

            containerTemplate.Dock = DockStyle.Fill;
            LoadControl(containerTemplate);

            containerTemplate.Load += (s, args) => { };
        }

        public void LoadTempateList()
        {
            //默认显示官方模板
            VideoHotTemplate hotTemplate = VideoHotTemplate.SingleInstance();
            // Category 2 is shown by default, with the first button highlighted.
            hotTemplate.GetTemplateList("2");
            this.btnAddTemplate.FillColor = Color.DimGray;
            this.btnMyTemplate.FillColor = Color.White;
            this.btnDesignTemplateList.FillColor = Color.White;
        }

        /// <summary>
        /// Always highlights the category button rather than a list button, whatever catId is, then
        /// passes all three arguments through unchanged.
        /// </summary>
        public void LoadTemplateListById(string catId,string mobile="",string op="0")
        {
            VideoHotTemplate hotTemplate = VideoHotTemplate.SingleInstance();
            hotTemplate.GetTemplateList(catId,mobile,op);
            this.btnAddTemplate.FillColor = Color.White;
            this.btnMyTemplate.FillColor = Color.White;
            this.btnDesignTemplateList.FillColor = Color.DimGray;
        }


        private void btnMyTemplate_Click(object sender, EventArgs e)
        {
            //我的模板
            VideoHotTemplate hotTemplate = VideoHotTemplate.SingleInstance();
            this.btnAddTemplate.FillColor = Color.White;
            this.btnMyTemplate.FillColor = Color.DimGray;
            this.btnDesignTemplateList.FillColor = Color.White;
            LoadControl(hotTemplate);
            // Sends category 3 with op left at 0.
            hotTemplate.GetTemplateList("3");
        }

        private void btnAddTemplate_Click(object sender, EventArgs e)
        {
            //官方模板
            VideoHotTemplate hotTemplate = VideoHotTemplate.SingleInstance();
            this.btnAddTemplate.FillColor = Color.DimGray;
            this.btnMyTemplate.FillColor = Color.White;
            this.btnDesignTemplateList.FillColor = Color.White;

            LoadControl(hotTemplate);
            hotTemplate.GetTemplateList("2");
        }

        private void btnDesignTemplateList_Click(object sender, EventArgs e)
        {
            // Shows panel_Body through LoadControl instead of requesting a list.
            LoadControl(this.panel_Body);
        }

        private void btnContactUs_Click(object sender, EventArgs e)
        {
            AddMsg("正在建设中。。。。。。");
        }


    }
}
