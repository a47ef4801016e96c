/*
 * 通用对话框：以标题和内容控件显示模态窗口；manual 为 true 时由用户自行关闭（不自动关闭）。
 */
using System.Windows.Forms;

namespace TikTokHelper.V2.Parts.CommonPart
{
    public class WebAppDialog : Form
    {
        public WebAppDialog()
        {
            this.Size = new System.Drawing.Size(600, 400);
            this.StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>
        /// 显示 content；manual 为 false 时内容控件失去焦点即关闭
        /// </summary>
        public DialogResult ShowDialog(string title, bool manual, Control content)
        {
            this.Text = title;
            content.Dock = DockStyle.Fill;
            // The content becomes a fill-docked child of this form and is disposed along with the
            // form.
            this.Controls.Add(content);
            // With manual false the dialog closes once it loses activation, for example when
            // another window is clicked, and ShowDialog then returns Cancel.
            if (!manual) this.Deactivate += (s, e) => Close();
            return base.ShowDialog();
        }
    }
}
