/*
 * 查看一张生成的图片：左侧为图片，右侧为生成参数（JSON，格式化显示）。
 */
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace TikTokHelper.V2.Parts.AI
{
    public class AI_ImageViewEditor : BaseForm
    {
        private readonly PictureBox pictureBox;
        private readonly TextBox txtInfo;

        public AI_ImageViewEditor(Image image, string imageInfo)
        {
            this.Name = "AI_ImageViewEditor";
            this.Text = "查看图片";
            this.ClientSize = new Size(1000, 640);
            // imageInfo must be valid JSON, or JToken.Parse throws and the form is never built.
            // Indented output puts each property on its own line.
            this.txtInfo = new TextBox { Name = "txtInfo", Dock = DockStyle.Right, Width = 320, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Text = JToken.Parse(imageInfo).ToString(Formatting.Indented) };
            // Zoom scales the image and keeps its aspect ratio. The caller keeps ownership of
            // image, because a PictureBox does not dispose it.
            this.pictureBox = new PictureBox { Name = "pictureBox", Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom, Image = image };
            // pictureBox is added first, so txtInfo, added later, docks to the right edge first
            // and the fill area gets what is left.
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.txtInfo);
        }
    }
}
