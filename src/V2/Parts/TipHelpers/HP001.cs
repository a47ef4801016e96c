/*
 * Tip panel with one button that starts hidden; clicking it replaces the button's caption and
 * hides it again.
 */
using System;
using System.Windows.Forms;

namespace TikTokHelper.V2.Parts.TipHelpers
{
    public partial class HP001 : System.Windows.Forms.UserControl
    {
        public HP001()
        {
            InitializeComponent();
        }
        private void materialButton1_Click(object sender, EventArgs e)
        {
            this.materialButton1.Text = "未返回提交信号";
            this.materialButton1.Visible = false;
        }
    }
}
