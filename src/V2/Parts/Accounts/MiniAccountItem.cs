/*
 * Shows one account's name as a small tag that can remove itself from an AccountSelectPanel and
 * then have that panel refresh its count.
 */
using MaterialSkin.Controls;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using TikTokHelper.Enitys;
using TikTokHelper.V2.Parts.CommonPart;

namespace TikTokHelper.V2.Parts.Accounts
{
    public partial class MiniAccountItem : BaseControls
    {
        private IContainer components;
        private MaterialLabel materialLabel1;
        private MaterialButton btnRemoveSelf;
        private Panel panel1;

        public AccountSelectPanel ParentObj { get; set; }

        public int DouYinId { get; set; }

        public string DYUID { get; set; }

        /// <summary>
        /// Reads and writes the label text directly, so the name is not stored anywhere else.
        /// </summary>
        public string DouYinName
        {
            get { return this.materialLabel1.Text; }
            set { this.materialLabel1.Text = value; }
        }

        public MiniAccountItem()
        {
            InitializeComponent();
        }

        private void MiniAccountItem_Load(object sender, EventArgs e)
        {

        }

        private void btnRemoveSelf_Click(object sender, EventArgs e)
        {
            // Disposing takes the tag out of its parent's controls first, so RefreshCount no
            // longer sees it; ParentObj must be set before the button is clicked.
            this.Dispose();

            ParentObj.RefreshCount();
        }
    }
}
