/*
 * Modal notice with a single button; however the form is closed, FormClosed hands control back to
 * the shared Index instance through Redirect.
 */
using MaterialSkin;
using MaterialSkin.Controls;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace TikTokHelper.V2.Forms
{
    public partial class OffLine : BaseModalForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private MaterialSkin.Controls.MaterialButton materialButton1;
        private MaterialSkin.Controls.MaterialLabel materialLabel1;

        public OffLine()
        {
            this.InitializeComponent();
            // Set after InitializeComponent, so these values override whatever the designer
            // assigned to the maximize and minimize boxes.
            base.MaximizeBox = false;
            base.MinimizeBox = false;
        }

        private void materialButton1_Click(object sender, EventArgs e)
        {
            base.Cursor = Cursors.WaitCursor;
            base.Close();
            base.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Runs on every close, including the button path, so Redirect is the one exit route out of
        /// this form.
        /// </summary>
        private void OffLine_FormClosed(object sender, FormClosedEventArgs e)
        {
            Index.Instance.Redirect();
        }
    }
}
