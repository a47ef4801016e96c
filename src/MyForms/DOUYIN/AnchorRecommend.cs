/*
 * Hosts a WebBrowser that shows the live-stream page whose address is held in
 * Cache.Instance.LiveUrl. It exposes this COM-visible control to page script, so the page can
 * open a chosen live room in its own LiveRoom window.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using TikTokHelper.Enitys;
using TikTokHelper.Enums;
using TikTokHelper.Models;
using TikTokHelper.MyForms.DOUYIN.DouyinApi;
using TikTokHelper.Utils;

namespace TikTokHelper.MyForms.DOUYIN
{
    /// <summary>
    /// JavaScript中使用的COM对象必须具有可见性
    /// </summary>
    [ComVisible(true)]
    public partial class AnchorRecommend : UserControl
    {
        public AnchorRecommend()
        {
            InitializeComponent();
        }
        private void AnchorRecommend_Load(object sender, EventArgs e)
        {
            this.SetWeb();

        }

        public void SetWeb()
        {
            // Set before navigating so the loaded page can reach this object's public methods
            // through window.external.
            webBrowser1.ObjectForScripting = this;
            string url = Cache.Instance.LiveUrl;
            webBrowser1.Navigate(url);
        }

        public void GoLiveRoom(string addr)
        {
            // An empty address is ignored.
            if (addr.IsNull())
            {
                return;
            }
            new LiveRoom { RoomUrl = addr }.Show();
        }
    }
}
