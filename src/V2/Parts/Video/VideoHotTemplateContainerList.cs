/*
 * 模板分类浏览器中的一行：分类名称与该分类的模板卡片。
 */
using Newtonsoft.Json.Linq;
using System.Windows.Forms;

namespace TikTokHelper.V2.Parts.Video
{
    /// <summary>
    /// Each instance shows one category, with its name strip on top and its template cards in a
    /// scrolling flow panel below it.
    /// </summary>
    public class VideoHotTemplateContainerList : BaseControls
    {
        private readonly Label labName = new Label { Name = "labName", Dock = DockStyle.Top, Height = 30 };
        private readonly FlowLayoutPanel panelItems = new FlowLayoutPanel { Name = "panelItems", Dock = DockStyle.Fill, AutoScroll = true };

        public VideoHotTemplateContainer 父控件 { get; set; }

        public VideoHotTemplate_Index FatherControl { get; set; }

        public VideoHotTemplateContainerList()
        {
            // panelItems is added before labName because WinForms docks the last-added control
            // first, so the Top label takes its strip and the Fill panel gets the rest.
            this.Controls.Add(panelItems);
            this.Controls.Add(labName);
        }

        /// <summary>
        /// 高度跟随所在的滚动区
        /// </summary>
        public void Init(int 父滚动高度)
        {
            // The height is taken as given, with no margin subtracted.
            this.Height = 父滚动高度;
        }

        /// <summary>
        /// 加载一个分类的模板
        /// </summary>
        public void loadTemplateOption(int id, string name)
        {
            // The Name follows the category-label pattern, e.g. id 7 gives cat_7.
            this.Name = "cat_" + id;
            labName.Text = name;
            var res = API.调用接口("/Home/Index/GetTemplateList", new { catid = id.ToString(), op = "0" });
            // Any code other than 1 puts the server message after the name, e.g. name：message, and
            // no cards are added.
            if (res["code"].Value<int>() != 1)
            {
                labName.Text = name + "：" + res["Message"];
                return;
            }
            foreach (var item in (JArray)res["data"])
            {
                // Cards are appended without clearing existing ones, and FatherControl should be
                // set first so the cards can open details.
                panelItems.Controls.Add(VideoHotTemplate_Index.CreateItem(FatherControl, item["id"].ToString(), item["Name"].ToString(), item["Thumb"].ToString()));
            }
        }
    }
}
