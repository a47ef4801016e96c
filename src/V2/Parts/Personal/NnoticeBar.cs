/*
 * Rotates a headline through notices from the article service. Load starts timer1 and requests the
 * first ten articles of category 10, the reply fills noticList on the UI thread, and each tick
 * shows the next title in infoTitle.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace TikTokHelper.V2.Parts.Personal
{
    public partial class NnoticeBar : UserControl
    {
        List<Enitys.ArticleInfo> noticList;
        Enitys.ArticleInfo currNotic;
        int currIndex = 0;
        int catId = 10;
        public NnoticeBar()
        {
            InitializeComponent();


            this.Load += NnoticeBar_Load;
        }
        private void Timer1_Tick(object sender, EventArgs e)
        {
            // Turns the timer off while no notices are held; Load and a successful article reply
            // turn it on.
            if (noticList == null || noticList.Count == 0)
            {
                timer1.Enabled = false;
                return;
            }
            // Wraps after the last item: with three notices currIndex runs 0, 1, 2, 0, and because
            // it starts at 0, the first tick shows the second notice.
            if (currIndex >= noticList.Count - 1)
            {
                currIndex = 0;
            }
            else
            {
                currIndex++;
            }
            currNotic = noticList[currIndex];
            infoTitle.Text = currNotic.ArticleTitle;
        }

        private void NnoticeBar_Load(object sender, EventArgs e)
        {
            timer1.Enabled = true;
            SystemUpgradeArticle();
        }
        private void SystemUpgradeArticle()
        {
            var cost = TKSDK.BaseHttpRequest.Instance.GetArticleCatIndex(catId, 1, 10);
            cost.ContinueWith(t => artRequestFinish(t), TaskScheduler.FromCurrentSynchronizationContext());
        }
        private void artRequestFinish(Task<Enitys.XPageResponse> t)
        {
            Enitys.XPageResponse result = t.Result;
            if (result.IsSuccess)
            {
                noticList = result.XData.pages.Select(x =>
                {
                    // catId is 10 here, so every notice gets the second label.
                    x.FromUrlParse = this.catId == 1 ? " 新功能" : "通知 ";
                    return x;
                }).ToList();
                timer1.Enabled = true;
            }
            GC.Collect();
        }
        private void infoTitle_Click(object sender, EventArgs e)
        {

        }

        private void materialLabel1_Click(object sender, EventArgs e)
        {

        }
    }
}
