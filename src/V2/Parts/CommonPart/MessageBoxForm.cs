/*
 * 提示窗：创建即显示标题与提示内容，点“确定”关闭。
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TikTokHelper.V2.Parts.CommonPart
{
    public class MessageBoxForm : Form
    {
        /// <summary>
        /// 提示内容
        /// </summary>
        private readonly string msgbox_text;

        /// <summary>
        /// The constructor ends with a non-modal Show, so creating the form also displays it and
        /// the caller goes on at once.
        /// </summary>
        public MessageBoxForm(string title, string msg)
        {
            this.msgbox_text = msg;
            this.Text = title;
            this.Name = "MessageBoxForm";
            this.ClientSize = new Size(360, 160);
            this.StartPosition = FormStartPosition.CenterParent;
            var label = new Label { Name = "labMsg", Text = msg, Location = new Point(12, 12), Size = new Size(336, 96) };
            var button = new Button { Name = "btnOk", Text = "确定", Location = new Point(273, 120), Size = new Size(75, 28) };
            // OK closes the form, and a form shown with Show is also disposed by Close.
            button.Click += (s, e) => this.Close();
            this.Controls.Add(label);
            this.Controls.Add(button);
            this.Show();
        }
    }
}
