/*
 * Hosts the video separation, video synthesis, template synthesis and video tools controls, each
 * on its own page of one tab control, and adds no logic beyond construction and disposal.
 */
using System.Windows.Forms;

namespace TikTokHelper.MyForms.ClipForm
{
    public partial class ClipControl : MetroControlBase
    {
        private System.ComponentModel.IContainer components = null;
        private MetroFramework.Controls.MetroTabControl metroTabControl1;
        private MetroFramework.Controls.MetroTabPage metroTabPage1;
        private MetroFramework.Controls.MetroTabPage metroTabPage2;
        private VideoSeparation videoSeparation1;
        private V2.Parts.Video.VideoSynthesis videoSynthesis1;
        private MetroFramework.Controls.MetroTabPage metroTabPage3;
        private TemplateSynthesis templateSynthesis1;
        private MetroFramework.Controls.MetroTabPage metroTabPage4;
        private VideoTools videoTools1;

        public ClipControl()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // Only the designer's component container is disposed here, and the base class
            // disposes the child controls on the tab pages through the Controls collection.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
