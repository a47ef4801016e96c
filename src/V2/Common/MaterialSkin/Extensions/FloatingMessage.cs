/*
 * 窗体上的浮动提示：在窗体中间显示一行文字，3 秒后自动移除。
 */
using System.Drawing;
using System.Windows.Forms;

namespace TikTokHelper.V2.Common.MaterialSkin.Extensions
{
    public static class FloatingMessage
    {
        public static void ShowFloatingMessage(this Form form, string message)
        {
            var label = new Label { Name = "floatingMessage", Text = message, AutoSize = true, BackColor = Color.FromArgb(50, 50, 50), ForeColor = Color.White, Padding = new Padding(10) };
            form.Controls.Add(label);
            // Positioned after being added, so PreferredWidth reflects the text. The label is
            // centred horizontally, with its top edge at half the client height.
            label.Location = new Point((form.ClientSize.Width - label.PreferredWidth) / 2, form.ClientSize.Height / 2);
            label.BringToFront();
            // The WinForms Timer ticks on the UI thread. Its first tick disposes both the timer
            // and the label, which removes the label from the form about 3 s later.
            var timer = new Timer { Interval = 3000 };
            timer.Tick += (s, e) => { timer.Dispose(); label.Dispose(); };
            timer.Start();
        }
    }
}
