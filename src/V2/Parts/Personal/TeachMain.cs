/*
 * Lists the tutorial articles. Load requests the first ten articles of category 7 and the reply is
 * handled on the UI thread. Each article gets a picture path built from its ID, and BuilderItem
 * replaces the panel's contents with one TeachItem per article.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace TikTokHelper.V2.Parts.Personal
{
    public partial class TeachMain : UserControl
    {
        List<Enitys.ArticleInfo> articleList;
        int catId = 7;
        public TeachMain()
        {
            InitializeComponent();

            this.Load += TeachMain_Load;
        }

        private void TeachMain_Load(object sender, EventArgs e)
        {
            LoadArticle();
        }

        private void LoadArticle()
        {
            var cost = TKSDK.BaseHttpRequest.Instance.GetArticleCatIndex(catId, 1, 10);
            cost.ContinueWith(t => artRequestFinish(t), TaskScheduler.FromCurrentSynchronizationContext());
        }
        private void artRequestFinish(Task<Enitys.XPageResponse> t)
        {
            Enitys.XPageResponse result = t.Result;
            // A failed reply leaves the list and the panel as they were.
            if (result.IsSuccess)
            {
                articleList = result.XData.pages.Select(x =>
                {
                    // For example, ID 42 gives "/Personal/teach/s_42.jpg".
                    x.ArticlePic = "/Personal/teach/s_" + x.ID + ".jpg";
                    return x;
                }).ToList();
                BuilderItem();
            }
            GC.Collect();
        }
        private void BuilderItem()
        {
            this.flowLayoutPanel1.Controls.Clear();
            articleList.ForEach(art =>
            {
                var uc = new TeachItem();
                // These properties are set before the item is added, so its Load handler copies
                // the right title and summary.
                uc.Pic = art.ArticlePic;
                uc.TextTitle = art.ArticleTitle;
                uc.TextSummary = art.ArticleSummary;
                uc.ArticleId = art.ID;
                this.flowLayoutPanel1.Controls.Add(uc);
            });

        }
        private void btnTeachMore_Click(object sender, EventArgs e)
        {

        }
    }
}
