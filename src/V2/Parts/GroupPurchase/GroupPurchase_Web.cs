/*
 * Shows the group-buying portal in an embedded Chromium browser that exists only while the control
 * is visible. The page calls OpenWinTuanPush on the object registered as clientForm. That call
 * moves to the UI thread and shows TuanPush modally with the store id and name, and TuanPush loads
 * the binding route of the group-purchase address in its own browser.
 */
using System;
using System.Windows.Forms;
using CefSharp.WinForms;
using CefSharp;

namespace TikTokHelper.V2.Parts.GroupPurchase
{
    public partial class GroupPurchase_Web : BaseControls
    {
        private ChromiumWebBrowser browser;

        private static GroupPurchase_Web _instance;


        public static GroupPurchase_Web SingleInstance()
        {
            if (_instance == null)
            {
                _instance = new GroupPurchase_Web();
            }
            return _instance;
        }
        public GroupPurchase_Web()
        {
            InitializeComponent();
            this.VisibleChanged += GroupPurchase_Web_VisibleChanged;
            this.Load += GroupPurchase_Web_Load;
        }

        private void GroupPurchase_Web_VisibleChanged(object sender, EventArgs e)
        {
            // Hiding drops the browser and clears the controls; showing again builds a new
            // browser, so each show reloads the portal page from PlatformIndex.
            if (!this.Visible)
            {
                browser = null;
                this.Controls.Clear();
            }
            else
            {
                LoadGroupPurchase_WebUrl();
            }
        }



        private void FrameEndFunc(object sender, FrameLoadEndEventArgs e)
        {
        }
        private void LoadGroupPurchase_WebUrl()
        {
            browser = new ChromiumWebBrowser(TKSDK.AppConfig.Instance.PlatformIndex);
            this.Controls.Add(browser);
            browser.Dock = DockStyle.Fill;

            // Page script reaches BoundObject as clientForm; every load wraps this control in a
            // new BoundObject.
            browser.RegisterJsObject("clientForm", new BoundObject(this));
        }
        private void GroupPurchase_Web_Load(object sender, EventArgs e)
        {
        }
    }
    public class BoundObject
    {
        private Control form;

        public BoundObject(Control form)
        {
            this.form = form;
        }

        public void OpenWinTuanPush(string poi, string poiName)
        {
            // Bound methods are called on a CefSharp thread, so the dialog is created through
            // Invoke on the form's UI thread. Invoke waits for the delegate, so this call returns
            // only after the dialog closes.
            form.Invoke(new Action(delegate ()
            {
                Parts.GroupPurchase.TuanPush frmtuanpush = new TuanPush();
                frmtuanpush.PoiId = poi;
                frmtuanpush.PoiName = poiName;
                frmtuanpush.ShowDialog();
                return;
            }));
        }
    }
    public partial class TuanPush : BaseForm
    {
        private ChromiumWebBrowser browser;
        public string PoiId { get; set; }
        public string PoiName { get; set; }
        public TuanPush()
        {
            InitializeComponent();

            this.VisibleChanged += TuanPush_VisibleChanged;
            this.Load += TuanPush_Load;
        }

        private void TuanPush_VisibleChanged(object sender, EventArgs e)
        {
            if (!this.Visible)
            {
                browser = null;
                this.Controls.Clear();
            }
            else
            {
                Load_WebUrl();
            }
        }
        private void Load_WebUrl()
        {
            // With PoiId 123 and PoiName A, the address ends in
            // "#/platformBind?poi_id=123&poi_name=A". Both values are appended as given and must
            // be set before the form is shown.
            browser = new ChromiumWebBrowser(TKSDK.AppConfig.Instance.GroupPurchase + "#/platformBind?poi_id=" + this.PoiId + "&poi_name=" + this.PoiName);
            this.Controls.Add(browser);
            browser.Dock = DockStyle.Fill;
        }
        private void TuanPush_Load(object sender, EventArgs e)
        {
            browser = new ChromiumWebBrowser(TKSDK.AppConfig.Instance.GroupPurchase + "#/platformBind?poi_id=" + this.PoiId + "&poi_name=" + this.PoiName);
            this.Controls.Add(browser);
            browser.Dock = DockStyle.Fill;
        }
    }
}
