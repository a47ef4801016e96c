/*
 * 模板首页：在主体区显示页面、提示信息、打开模板详情，表头有模板作者的创建模板、提交模板。
 */
using System;
using System.Windows.Forms;
using MaterialSkin.Controls;
using TikTokHelper.V2.Parts.Tools;

namespace TikTokHelper.V2.Parts.Video
{
    public partial class VideoHotTemplate_Index
    {
        /// <summary>
        /// 在主体区显示页面；传入主体区本身时只把它显示到最前
        /// </summary>
        public void LoadControl(Control control)
        {
            // A reference comparison lets panel_Body itself be passed to just show the body
            // without replacing its current child.
            if (control != this.panel_Body)
            {
                // Clear detaches the previous page from the body but does not dispose it.
                this.panel_Body.Controls.Clear();
                control.Dock = DockStyle.Fill;
                this.panel_Body.Controls.Add(control);
            }
            this.panel_Body.Visible = true;
            // BringToFront raises the body above its siblings in the same container so it covers
            // them.
            this.panel_Body.BringToFront();
        }

        public void AddMsg(string msg)
        {
            // Forwards to ShowInfo with both flags set to true.
            ShowInfo(msg, true, true);
        }

        /// <summary>
        /// 打开模板详情（VideoTemplateDetail 按类型名创建，尚未编入程序时提示）
        /// </summary>
        public void InitParams(string catId)
        {
            // The type is looked up by full name in this control's own assembly; Assembly.GetType
            // returns null when it is absent, which leads to the message below.
            var type = GetType().Assembly.GetType("TikTokHelper.V2.Parts.Tools.VideoTemplateDetail");
            if (type == null)
            {
                AddMsg("模板详情尚未加入程序：" + catId);
                return;
            }
            // The type needs a public parameterless constructor and must derive from Control, or
            // creation or the cast throws.
            var detail = (Control)Activator.CreateInstance(type);
            // Tid is filled before the detail is added to the body, so it is already set when the
            // detail first loads.
            type.GetProperty("Tid").SetValue(detail, catId);
            LoadControl(detail);
        }

        /// <summary>
        /// 模板作者的入口：表头加“创建模板”（模板创建窗口）和“提交模板”（模板作者提交窗口）
        /// </summary>
        private void AddAuthorButtons()
        {
            // Each tuple holds the button name, caption and window factory, and a new window is
            // built on every click, so several can be open at once.
            foreach (var (name, text, open) in new (string, string, Func<Form>)[] { ("btnCreateTemplate", "创建模板", () => new VideoTemplateCreator()), ("btnSubmitTemplate", "提交模板", () => new VideoTemplateSubmit()) })
            {
                var button = new MaterialButton { Name = name, Text = text, HighEmphasis = true };
                // Show with the owning form keeps the new window above that form.
                button.Click += (s, e) => open().Show(FindForm());
                // ColumnCount++ yields the old count as the index and grows the table, so with 3
                // columns the buttons land in new 110-pixel columns 3 and 4.
                this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
                this.tableLayoutPanel2.Controls.Add(button, this.tableLayoutPanel2.ColumnCount++, 0);
            }
        }

        /// <summary>
        /// 模板卡片：点击后由本页打开详情
        /// </summary>
        internal static VideoHotTemplate_Item CreateItem(VideoHotTemplate_Index father, string id, string name, string thumb)
        {
            // The card Name gets a tpl_ prefix, e.g. id 42 gives tpl_42, and the same id is stored
            // in CatId.
            var item = new VideoHotTemplate_Item { Name = "tpl_" + id, FatherControl = father, CatId = id, CatName = name };
            // The search is recursive because txtBtn sits inside the card's table layout.
            item.Controls.Find("txtBtn", true)[0].Text = name;
            item.CatPic = thumb;
            // 设计器代码只挂起/恢复布局而不排版，卡片内容按卡片大小排一次
            item.PerformLayout();
            return item;
        }
    }
}
