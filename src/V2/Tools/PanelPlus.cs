/*
 * A picture box whose BaseColor property also sets the control's background color.
 */
using System.Drawing;
using System.Windows.Forms;

namespace TikTokHelper.V2.Tools
{
    /// <summary>
    /// 带底色的图片面板
    /// </summary>
    public class PanelPlus : PictureBox
    {
        private Color baseColor = Color.Transparent;

        public Color BaseColor
        {
            get => baseColor;
            // Also writes BackColor, so the two stay equal unless BackColor is later set directly.
            set { baseColor = value; BackColor = value; }
        }
    }
}
