/*
 * A category screen laid out as a top panel holding a label, a text box and a tile above a grid
 * with id, category and account columns. No handlers are attached to the tile or the grid and the
 * Load handler has no body, so the grid stays empty and the text box is not read.
 */
using MetroFramework.Controls;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using TikTokHelper.DOUYIN;
using TikTokHelper.Utils;

namespace TikTokHelper.MyForms.DOUYIN
{
    public class AccountCategory : MetroControlBase
    {
        private IContainer components;
        private MetroPanel metroPanel1;
        private MetroTile metroTile1;
        private MetroLabel metroLabel1;
        private MetroTextBox txtCategory;
        private MetroPanel metroPanel2;
        private DataGridView dgvCategory;
        private DataGridViewTextBoxColumn id;
        private DataGridViewTextBoxColumn col_category;
        private DataGridViewTextBoxColumn col_accounts;

        public AccountCategory()
        {
            InitializeComponent();
        }

        private void AccountCategory_Load(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            metroPanel1 = new MetroPanel();
            metroTile1 = new MetroTile();
            metroLabel1 = new MetroLabel();
            txtCategory = new MetroTextBox();
            metroPanel2 = new MetroPanel();
            dgvCategory = new DataGridView();
            id = new DataGridViewTextBoxColumn();
            col_category = new DataGridViewTextBoxColumn();
            col_accounts = new DataGridViewTextBoxColumn();
            metroPanel1.SuspendLayout();
            metroPanel2.SuspendLayout();
            ((ISupportInitialize)dgvCategory).BeginInit();
            SuspendLayout();

            metroPanel1.Controls.Add(metroLabel1);
            metroPanel1.Controls.Add(txtCategory);
            metroPanel1.Controls.Add(metroTile1);
            metroPanel1.Dock = DockStyle.Top;
            metroPanel1.Name = "metroPanel1";

            metroTile1.Name = "metroTile1";

            metroLabel1.Name = "metroLabel1";

            txtCategory.Name = "txtCategory";

            metroPanel2.Controls.Add(dgvCategory);
            metroPanel2.Dock = DockStyle.Fill;
            metroPanel2.Name = "metroPanel2";

            dgvCategory.AllowUserToAddRows = false;
            dgvCategory.Columns.AddRange(new DataGridViewColumn[]
            {
                id,
                col_category,
                col_accounts
            });
            dgvCategory.Dock = DockStyle.Fill;
            dgvCategory.Name = "dgvCategory";

            id.Name = "id";
            col_category.Name = "col_category";
            col_accounts.Name = "col_accounts";

            Controls.Add(metroPanel2);
            Controls.Add(metroPanel1);
            Name = "AccountCategory";
            Load += AccountCategory_Load;
            metroPanel1.ResumeLayout(false);
            metroPanel2.ResumeLayout(false);
            ((ISupportInitialize)dgvCategory).EndInit();
            ResumeLayout(false);
        }
    }
}
