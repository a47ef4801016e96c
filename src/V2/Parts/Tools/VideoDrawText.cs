/*
 * 视频文字：输入要写在画面上的文字、字号和颜色，DrawTextCommand 给出对应的 FFmpeg drawtext 参数，未输入文字时为空。
 */
using System.Windows.Forms;

namespace TikTokHelper.V2.Parts.Tools
{
    public class VideoDrawText : UserControl
    {
        public TextBox txtText = new TextBox { Name = "txtText", Location = new System.Drawing.Point(0, 0), Size = new System.Drawing.Size(300, 23) };
        /// <summary>
        /// The font size is limited to 8–200 and starts at 24.
        /// </summary>
        public NumericUpDown numFontSize = new NumericUpDown { Name = "numFontSize", Location = new System.Drawing.Point(310, 0), Size = new System.Drawing.Size(60, 23), Minimum = 8, Maximum = 200, Value = 24 };
        public TextBox txtColor = new TextBox { Name = "txtColor", Location = new System.Drawing.Point(380, 0), Size = new System.Drawing.Size(80, 23), Text = "white" };

        public VideoDrawText()
        {
            this.Name = "VideoDrawText";
            this.Size = new System.Drawing.Size(470, 30);
            this.Controls.AddRange(new Control[] { txtText, numFontSize, txtColor });
        }

        /// <summary>
        /// Text that is empty or only whitespace yields an empty string, so no filter is added.
        /// Backslashes are escaped first, before quotes and colons, so the backslashes added for
        /// those are not doubled again; for example, a:b becomes a\:b. The color is inserted as
        /// typed. The text is centred horizontally, with its bottom 20 px above the bottom of the
        /// frame.
        /// </summary>
        public string DrawTextCommand => string.IsNullOrWhiteSpace(txtText.Text) ? ""
            : $"-vf \"drawtext=text='{txtText.Text.Replace("\\", "\\\\").Replace("'", "\\'").Replace(":", "\\:")}':fontsize={numFontSize.Value}:fontcolor={txtColor.Text}:x=(w-text_w)/2:y=h-text_h-20\"";
    }
}
