/*
 * A full-screen colour picker. The constructor captures the screen into a bitmap and shows it as
 * the background of a borderless, topmost, maximised form. A click reads that bitmap's pixel at
 * the click point into Color and closes with DialogResult.OK; Escape closes without setting Color.
 */
using System.Drawing;
using System.Windows.Forms;
using TikTokHelper.V2.Helper;

namespace TikTokHelper.V2.Parts.Tools.ToolboxParts
{
    public class ColorPicker : Form
    {
        public ColorPicker()
        {
            InitializeComponent();

            var bmp = ScreenCaptureHelper.CaptureScreenClientArea(ScreenCaptureHelper.GetScreenArea());

            BackgroundImage = bmp;

            // Click coordinates are used directly as bitmap indices, so the colour matches the
            // screen only while the form's client area lines up with the captured area.
            MouseClick += (ss, ee) =>
            {
                Color = bmp.GetPixel(ee.X, ee.Y);
                this.DialogResult = DialogResult.OK;
                this.Close();
            };

            KeyDown += new KeyEventHandler(this.ColorPicker_KeyDown);
        }

        /// <summary>
        /// Stays null unless a click picked a colour, so callers test HasValue.
        /// </summary>
        public Color? Color { get; private set; }

        #region 组件设计器生成的代码
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            Image background = disposing ? BackgroundImage : null;
            base.Dispose(disposing);
            if (background != null)
            {
                background.Dispose();
            }
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ColorPicker
            // 
            this.ClientSize = new System.Drawing.Size(400, 300);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "ColorPicker";
            this.ShowInTaskbar = false;
            this.Text = " ";
            this.TopMost = true;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// KeyPreview is on, so Escape reaches this handler even when a child control has focus.
        /// </summary>
        private void ColorPicker_KeyDown(object ss, KeyEventArgs ee)
        {
            if (ee.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
    }
}
