/*
 * Collects the location and linked-work choice for a scheduled post, scoped to the account in
 * selDouYinAccountUid. That uid must be set before Load, because every AccountDataSet lookup is
 * keyed on it. PoiId is not stored. It is looked up from the current location name on each read,
 * and setting it writes the matching name back into the controls. Any change to the name text
 * re-filters the location combo, and a location picked in the combo becomes that name. The
 * link-type combo's index is read and written as a VideoLinksType.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TikTokHelper.DataSet;
using TikTokHelper.Enums;

namespace TikTokHelper.V2.Parts.AutoTask
{
    public partial class VideoLinks : BaseControls
    {
        public string selDouYinAccountUid;

        public string VideoLinkUrl
        {
            get
            {
                return this.txtLinkValue.Text;
            }
            set
            {
                this.txtLinkValue.Text = value == null ? string.Empty : value;
            }
        }

        public string PoiName
        {
            get
            {
                return this.txtPoiName.Text;
            }
            set
            {
                this.txtPoiName.Text = ((value == null) ? string.Empty : value);
            }
        }

        public string PoiId
        {
            get
            {
                // Resolved from the displayed name on every read, so it follows whatever name is
                // currently shown.
                return new AccountDataSet().GetPoiId(this.selDouYinAccountUid, this.PoiName);
            }
            set
            {
                // Lookup failures are swallowed, leaving the fields as they were when the
                // exception hit.
                try
                {
                    // Assigning PoiName raises txtPoiName_TextChanged, so the combo is re-filtered
                    // by the new name before its text is set below.
                    this.PoiName = new AccountDataSet().GetPoiName(selDouYinAccountUid, value);
                    this.cbbPoi.Text = new AccountDataSet().GetPoiName(selDouYinAccountUid, value);
                    TNotification.ShowNotification("info", $"{txtPoiName.Text}:已选定,id:{value}");
                }
                catch {}
            }
        }

        public VideoLinksType LinkType
        {
            get
            {
                return this.GetLinkType();
            }
            set
            {
                this.SetLinkType(value);
            }
        }

        public VideoLinks()
        {
            this.InitializeComponent();
            this.InitVideoPicker();
        }

        private VideoLinksType GetLinkType()
        {
            // Parsing the index as a number maps index 2 to the member with value 2. The enum
            // values must therefore match the item order, and an index of -1 gives an undefined
            // value rather than an exception.
            return (VideoLinksType)Enum.Parse(typeof(VideoLinksType), this.comLinkType.SelectedIndex.ToString());
        }

        private void SetLinkType(VideoLinksType t)
        {
            switch (t)
            {
                case VideoLinksType.GameID:
                    this.comLinkType.SelectedIndex = 2;
                    break;
                case VideoLinksType.LinkValue:
                    this.comLinkType.SelectedIndex = 1;
                    break;
                case VideoLinksType.NoLinks:
                    this.comLinkType.SelectedIndex = 0;
                    break;
                default:
                    break;
            }
        }

        private void VideoLinks_Load(object sender, EventArgs e)
        {
            // This raises comLinkType_SelectedIndexChanged, which sets the link box's enabled
            // state.
            this.comLinkType.SelectedIndex = 1;
            setPoi(string.Empty);
            // The full list loads last, so it replaces whatever the empty-keyword search loaded.
            this.cbbPoi.LoadDataSet(new AccountDataSet().GetPoi(selDouYinAccountUid), "PoiName", "PoiName");
        }

        /// <summary>
        /// poiname is not used; the name comes from looking up poid.
        /// </summary>
        public void Edit(string poid, string poiname)
        {
            this.comLinkType.SelectedIndex = 2;
            this.PoiId = poid;
        }

        private void comLinkType_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool noLinks = VideoLinksType.NoLinks == this.GetLinkType();
            if (noLinks)
            {
                this.txtLinkValue.Text = string.Empty;
                this.txtLinkValue.Enabled = false;
            }
            else
            {
                 // Both the link choice and the work-ID choice enable the box and keep its text.
                 this.txtLinkValue.Enabled = true;
            }
        }

        private void setPoi(string keyword)
        {
            DataTable dataTable = new AccountDataSet().FindPois(this.selDouYinAccountUid, keyword);
            // No matches keeps the previous list, so a search never empties the combo.
            bool flag = dataTable.Rows.Count > 0;
            if (flag)
            {
                this.cbbPoi.LoadDataSet(dataTable, "PoiName", "PoiName");
            }
        }

        private void txtPoiName_TextChanged(object sender, EventArgs e)
        {
            setPoi(this.txtPoiName.Text);
        }

        /// <summary>
        /// The location the user picks becomes the name that PoiId is looked up by; the name box
        /// itself is read-only.
        /// </summary>
        private void cbbPoi_SelectionChangeCommitted(object sender, EventArgs e)
        {
            this.PoiName = this.cbbPoi.Text;
        }
    }
}
