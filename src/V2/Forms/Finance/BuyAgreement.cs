/*
 * Modal dialog that shows the purchase agreement in a text box; its only button closes it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace TikTokHelper.V2.Forms.Finance
{
    public partial class BuyAgreement : BaseModalForm
    {
        private System.ComponentModel.IContainer components;
        private MetroFramework.Controls.MetroTextBox metroTextBox1;
        private MaterialSkin.Controls.MaterialButton materialButton1;

        public BuyAgreement()
        {
            InitializeComponent();
        }

        private void materialButton1_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
