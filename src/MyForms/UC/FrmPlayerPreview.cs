/*
 * 预览窗口：显示图片框中的画面。
 */
using System.Windows.Forms;

namespace TikTokHelper.MyForms.UC
{
    public class FrmPlayerPreview : Form
    {
        private readonly PictureBox picture = new PictureBox { Name = "picture", Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom };

        public FrmPlayerPreview()
        {
            this.Text = "预览";
            this.Size = new System.Drawing.Size(800, 600);
            this.Controls.Add(picture);
        }

        /// <summary>
        /// 显示 source 的画面
        /// </summary>
        public void Show(PictureBox source)
        {
            picture.Image = source.Image;
            base.Show(source);
        }
    }
}
