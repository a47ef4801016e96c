/*
 * An empty user control: InitializeComponent only names it and wires a Load handler with no body,
 * so it shows nothing but its own surface.
 */
using System;
using System.Windows.Forms;

namespace TikTokHelper.MyForms.UC
{
    public class FPlayer : UserControl
    {
        private System.ComponentModel.IContainer components;

        public FPlayer()
        {
            InitializeComponent();
        }

        private void FPlayer_Load(object sender, EventArgs e)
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
            SuspendLayout();
            AutoScaleMode = AutoScaleMode.Font;
            Name = "FPlayer";
            Load += FPlayer_Load;
            ResumeLayout(false);
        }
    }
}
