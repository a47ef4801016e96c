/*
 * 更新公告窗口：显示新版本号与更新内容。
 */
using System;
using System.Windows.Forms;
using TikTokHelper.API;

namespace TikTokHelper.MyForms.DOUYIN
{
    public class UpdateNotice : Form
    {
        private TextBox txtContent;

        /// <summary>
        /// Read only by the Load handler, so it must be set before the form is first shown; later
        /// changes do not refresh the text box.
        /// </summary>
        public UpdateModel Updatemodel { get; set; }

        public UpdateNotice()
        {
            this.txtContent = new TextBox { Name = "txtContent", Multiline = true, ReadOnly = true, Dock = DockStyle.Fill };
            this.ClientSize = new System.Drawing.Size(420, 260);
            this.Controls.Add(this.txtContent);
            this.Name = "UpdateNotice";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "更新公告";
            this.Load += new EventHandler(this.UpdateNotice_Load);
        }

        private void UpdateNotice_Load(object sender, EventArgs e)
        {
            // Null-conditional access means a missing model yields only the label with empty
            // version and content instead of throwing; the content starts on the line after the
            // version.
            this.txtContent.Text = $"新版本：{Updatemodel?.Version}{Environment.NewLine}{Updatemodel?.Content}";
        }
    }
}
