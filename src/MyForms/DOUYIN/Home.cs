/*
 * A user control that shows a single label; Menu_Main_Left loads it into the main window under the
 * key "home".
 */
namespace TikTokHelper.MyForms.DOUYIN
{
    using System.Windows.Forms;
    using TikTokHelper.Tools;

    public class Home : MetroControlBase
    {
        private System.ComponentModel.IContainer components;
        private MetroFramework.Controls.MetroLabel metroLabel1;  

        public Home()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }   

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.SuspendLayout();
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.TabIndex = 0;
            // 
            // Home
            // 
            this.Controls.Add(this.metroLabel1);
            this.Name = "Home";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
