/*
 * Shows one tutorial article as a card. The owner sets the title, summary and ArticleId, Load
 * copies the title and summary into the labels, and the view button opens the article window for
 * ArticleId.
 */
using System;
using System.Windows.Forms;

namespace TikTokHelper.V2.Parts.Personal
{
    public partial class TeachItem : UserControl
    {
        public string Pic { get; set; }
        public string TextTitle { get; set; }

        public string TextSummary { get; set; }
        public int ArticleId { get; set; }
        public TeachItem()
        {
            InitializeComponent();
            this.Load += TeachItem_Load; ;
        }

        private void TeachItem_Load(object sender, EventArgs e)
        {
            txtTitle.Text = TextTitle;
            txtSummary.Text = TextSummary;
        }

        private void btnView_Click(object sender, EventArgs e)
        {
            TKSDK.ParseURI.openArticleWindow(this.ArticleId);
        }
    }
}
