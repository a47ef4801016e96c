/*
 * 主题预览面板：标题栏用深主色，banner2 条用浅主色，强调色色块，文字用选定的文字色；背景由调用方设为主色。
 * 设好颜色后调用 Reload 刷新。
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TikTokHelper.panel
{
    public class ThemePanel : Panel
    {
        /// <summary>
        /// 0 自定义（文字色按所选），1 固定白色文字
        /// </summary>
        public int themeMode;

        public string pColor;
        public string dColor;
        public string aColor;
        /// <summary>
        /// Used for text only when themeMode is not 1.
        /// </summary>
        public Color txtColor = Color.White;

        private readonly Label banner1;
        /// <summary>
        /// Public so the caller can colour it; Reload does not touch it.
        /// </summary>
        public readonly Panel banner2;
        private readonly Label labSample;
        private readonly Panel accent;

        public ThemePanel()
        {
            this.banner1 = new Label { Name = "banner1", Dock = DockStyle.Top, Height = 40, Text = "主题预览", TextAlign = ContentAlignment.MiddleLeft };
            this.banner2 = new Panel { Name = "banner2", Dock = DockStyle.Top, Height = 8 };
            this.labSample = new Label { Name = "labSample", Location = new Point(12, 64), AutoSize = true, Text = "示例文字" };
            this.accent = new Panel { Name = "accent", Location = new Point(12, 96), Size = new Size(56, 24) };
            this.Controls.Add(this.accent);
            this.Controls.Add(this.labSample);
            this.Controls.Add(this.banner2);
            // Docked controls are laid out from the last added to the first, so adding banner1
            // last puts it at the very top with banner2 directly below. The samples sit at y 64
            // and 96, under the 48 px of banners.
            this.Controls.Add(this.banner1);
        }

        /// <summary>
        /// 按当前颜色刷新预览
        /// </summary>
        public void Reload()
        {
            // themeMode 1 forces white text; any other value uses txtColor.
            var text = this.themeMode == 1 ? Color.White : this.txtColor;
            // The current colour is the fallback, so an empty or invalid dColor/aColor leaves the
            // preview unchanged.
            this.banner1.BackColor = Parse(this.dColor, this.banner1.BackColor);
            this.banner1.ForeColor = text;
            this.labSample.ForeColor = text;
            this.accent.BackColor = Parse(this.aColor, this.accent.BackColor);
        }

        private static Color Parse(string html, Color fallback)
        {
            try
            {
                // "#FF0000" gives red. FromHtml returns Color.Empty for "", which maps to the
                // fallback, and invalid text throws and also yields the fallback.
                var color = ColorTranslator.FromHtml(html ?? string.Empty);
                return color.IsEmpty ? fallback : color;
            }
            catch (Exception)
            {
                return fallback;
            }
        }
    }
}
