/*
 * Shows a tab control that fills this control. When it opens and each time the tab_New page is selected, it fetches
 * the list from RemoteService.GetMyRecDouyin on a thread-pool thread and sorts it by startTime,
 * newest first. The binding then runs on the grid's UI thread. Items with an empty nickname are
 * filled in one by one from GetDouyinNickName before the list is bound.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TikTokHelper.Enitys;
using TikTokHelper.Utils;
using System.Threading.Tasks;

namespace TikTokHelper.MyForms.DOUYIN.XControls
{
    public partial class MyRecommend : MetroControlBase
    {
        public MyRecommend() 
        {
            InitializeComponent();
        }
        private Dictionary<string, string> pars;
        private System.ComponentModel.IContainer components = null;
        private MetroFramework.Controls.MetroTabControl tabs;
        private MetroFramework.Controls.MetroTabPage tab_New;
        private MetroFramework.Controls.MetroGrid recGride;
        private MetroFramework.Controls.MetroPanel metroPanel1;
        private MetroFramework.Controls.MetroLabel metroLabel4;
        private MetroFramework.Controls.MetroButton btnSearchAccount;
        private MetroFramework.Controls.MetroTextBox txtMobile;
        private MetroFramework.Controls.MetroPanel metroPanel2;
        private Label lab_TotalPerformance;
        private Label lab_DistributorCount;
        private Label lab_SalesCount;
        private MetroFramework.Controls.MetroLabel metroLabel7;
        private MetroFramework.Controls.MetroLabel metroLabel6;
        private MetroFramework.Controls.MetroLabel metroLabel5;

        private void MyRecommend_Load(object sender, EventArgs e)
        {
            // The designer also raises Load, and returning here keeps it from reparenting and
            // docking the tabs at design time.
            if (DesignMode) return;
            // The tab control is reparented onto this control and docked to fill it, so it covers
            // the whole area whatever the designer layout was.
            this.tabs.Parent = this;
            this.tabs.Dock = DockStyle.Fill;
            // 打开时 tab_New 已是选中页，不会再收到 Selected，这里先取一次列表
            tabs_Selected(this.tabs, new TabControlEventArgs(this.tabs.SelectedTab, this.tabs.SelectedIndex, TabControlAction.Selected));
        }

        private void tabs_Selected(object sender, TabControlEventArgs e)
        {
            if (e.TabPage == tab_New)
            {
                // The remote fetch runs off the UI thread so the tab switch does not wait on it,
                // and every new selection of the page starts another fetch.
                Task.Run(() =>
                {
                    var list = RemoteService.GetMyRecDouyin();
                    // When the list is empty nothing is bound, so the grid keeps whatever rows an
                    // earlier fetch left.
                    if (list.Count > 0)
                    {
                        // Newest startTime comes first; for example, entries starting at 10:00 and
                        // 12:00 are shown with 12:00 on top.
                        list = list.OrderByDescending(r => r.startTime).ToList();
                        Action bindList = () =>
                        {
                            foreach (var item in list)
                            {
                                if (string.IsNullOrEmpty(item.nickname))
                                {
                                    // This lookup runs inside the UI-thread delegate, one remote
                                    // call for each item whose nickname is null or empty.
                                    item.nickname = RemoteService.GetDouyinNickName(item.douyinId);
                                }
                            }
                            recGride.BindSourceList(list);
                        };
                        // BeginInvoke queues the delegate on the grid's thread without waiting,
                        // because grid rows may only be touched from the thread that created the
                        // control.
                        recGride.BeginInvoke(bindList);
                    }
                }).ContinueWith(t => recGride.BeginInvoke((Action)(() => MessageBox.Show(t.Exception.GetBaseException().Message))), TaskContinuationOptions.OnlyOnFaulted);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
