/*
 * Lets the user pick topic hashtags for the account in selDouyinAccountUid. Typing a keyword
 * reloads the tag combo, keeping the old list when nothing matches. Committing a choice stores its
 * id in ChallengeId and appends it to the read-only tag text. Only the last id is kept while the
 * text accumulates every pick.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TikTokHelper.DataSet;
using TikTokHelper.Enums;

namespace TikTokHelper.V2.Parts.AutoTask
{
    public partial class VideoTopic : BaseControls
    {
        public string selDouyinAccountUid { get; set; }

        public string ChallengeId
        {
            get
            {
                return this.challenges;
            }
            set
            {
                this.challenges = value;
            }
        }

        public string ChallengeTxt
        {
            get
            {
                return this.tagList.Text;
            }
            // Appends rather than replaces: setting "a" on empty text gives " #a".
            set
            {
                string text = this.tagList.Text;
                this.tagList.Text = text + " #" + value;
            }
        }

        public VideoTopic()
        {
            this.InitializeComponent();
        }

        private void VideoTopic_Load(object sender, EventArgs e)
        {
            setTagList(string.Empty);
        }

        private void setTagList(string keyword)
        {
            DataTable dataTable = new AccountDataSet().FindTags(this.selDouyinAccountUid, keyword);
            bool flag = dataTable.Rows.Count > 0;
            if (flag)
            {
                this.comTags.LoadDataSet(dataTable, "cid", "hashtag");
            }
        }

        private void tagKeword_TextChanged(object sender, EventArgs e)
        {
            setTagList(this.tagKeword.Text);
        }

        private void comTags_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Overwrites any earlier id, so only the latest pick is kept.
            this.challenges = this.comTags.GetSelectValue();
            this.tagList.Text += " #";
            this.tagList.Text += this.comTags.SelectedValue.ToString();
        }

        private void btnClearTag_Click(object sender, EventArgs e)
        {
            // Clears only the text; ChallengeId keeps its last value.
            this.tagList.Text = string.Empty;
        }
    }
}
