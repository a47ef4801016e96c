/*
 * Base user control for shared pages. It scales by font size, creates an empty component
 * container, and disposes that container together with the control.
 */
using System.Windows.Forms;

namespace TikTokHelper.V2
{
    public partial class BaseControls : UserControl
    {
        private System.ComponentModel.IContainer components = null;

        public BaseControls()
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
            this.AutoScaleMode = AutoScaleMode.Font;
        }
    }
}
