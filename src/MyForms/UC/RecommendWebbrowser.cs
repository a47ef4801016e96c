/*
 * 欢迎页的内容页：每篇公告一个标签页（标题 + 内容），可在对话框中单独查看当前页。
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace TikTokHelper.MyForms.UC
{
    public class RecommendWebbrowser : UserControl
    {
        private readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill, Name = "tabs" };

        public RecommendWebbrowser()
        {
            this.Controls.Add(tabs);
        }

        /// <summary>
        /// 加一个标签页显示 content；同名页已有时换成新内容，并选中它
        /// </summary>
        public void AddTabPage(string title, string content)
        {
            var page = tabs.TabPages.Cast<TabPage>().FirstOrDefault(p => p.Text == title);
            if (page == null)
            {
                page = new TabPage(title);
                page.Controls.Add(new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical });
                tabs.TabPages.Add(page);
            }
            page.Controls[0].Text = content;
            tabs.SelectedTab = page;
        }

        /// <summary>
        /// 选中标题为 hr 的标签页后执行 then；没有该页时不执行
        /// </summary>
        public void ActiveBrowserTab(string hr, Action then)
        {
            var page = tabs.TabPages.Cast<TabPage>().FirstOrDefault(p => p.Text == hr);
            if (page == null)
            {
                return;
            }
            tabs.SelectedTab = page;
            then();
        }

        /// <summary>
        /// 在对话框中查看选中的标签页
        /// </summary>
        public DialogResult ShowDialog()
        {
            var page = tabs.SelectedTab;
            using (var form = new Form { Text = page?.Text ?? "", Width = 600, Height = 400, StartPosition = FormStartPosition.CenterParent })
            {
                form.Controls.Add(new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Text = page?.Controls[0].Text ?? "" });
                return form.ShowDialog(this.FindForm());
            }
        }
    }
}
