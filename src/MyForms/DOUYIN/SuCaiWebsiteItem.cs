/*
 * A single tile that shows an icon and a caption and opens its address in a browser when clicked.
 */
using System.Drawing;
using System.Windows.Forms;

namespace TikTokHelper.MyForms.DOUYIN
{
    public partial class SuCaiWebsiteItem : MetroControlBase
    {
        public SuCaiWebsiteItem(Image ImageIcon, string Title, string Url)
        {
            InitializeComponent();
            this.metroTile1.BackgroundImage = ImageIcon;
            this.metroTile1.Text = Title;
            // Url is captured by the closure, so each tile keeps its own address for as long as it
            // exists.
            this.metroTile1.Click += delegate
            {
                Api.Helpers.BrowserHelper.OpenBrowser(Url);
            };

            this.metroTile1.Style = MetroFramework.MetroColorStyle.White;
            this.metroTile1.TextAlign = ContentAlignment.TopCenter;
            this.metroTile1.TileImageAlign = ContentAlignment.BottomRight;
        }
    }
}
