/*
 * 热门模板：分类标签与模板卡片的生成、提示信息、上级页面。
 */
using System.Drawing;
using System.Windows.Forms;

namespace TikTokHelper.V2.Parts.Video
{
    public partial class VideoHotTemplate
    {
        /// <summary>
        /// 所在的模板首页（即 FatherControl）
        /// </summary>
        public VideoHotTemplate_Index FatherControl_V3
        {
            // Both accessors use the same FatherControl, so setting either property changes the
            // other.
            get { return FatherControl; }
            set { FatherControl = value; }
        }

        /// <summary>
        /// 首页上的分类浏览器
        /// </summary>
        public VideoHotTemplateContainer FatherControl_V4 { get; set; }

        /// <summary>
        /// 添加一个分类标签，点击后按分类加载模板
        /// </summary>
        private void parseTemplateCatetory(string id, string name)
        {
            // Name carries a cat_ prefix while Tag holds the bare id, e.g. id 12 gives Name cat_12
            // and Tag 12.
            var label = new Label { Name = "cat_" + id, Text = name, Tag = id, AutoSize = true, Cursor = Cursors.Hand, ForeColor = Color.DimGray };
            label.Click += Lab_Click;
            this.panel_templateType.Controls.Add(label);
        }

        /// <summary>
        /// 添加一个模板卡片（在界面线程）
        /// </summary>
        private void parseTemplateItem(string id, string name, string desc, string sceneDes, string musicDes, int officialType, string thumb, string grade)
        {
            // Going through InvokeFunc lets a loading thread add cards; each card is bound to
            // FatherControl so a click reaches the index page.
            InvokeFunc(() => this.panel_templateList.Controls.Add(VideoHotTemplate_Index.CreateItem(FatherControl, id, name, thumb)));
        }

        public void AddMsg(string msg)
        {
            // Forwards to ShowInfo with both flags set to true.
            ShowInfo(msg, true, true);
        }
    }
}
