/*
 * A control with no behaviour of its own: the constructor builds the designer layout and attaches
 * a Load handler whose body is empty.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using TikTokHelper.V2.DataMehtodHelper;

namespace TikTokHelper.V2.Parts.CommonPart
{
    public partial class FFPlayControl : BaseControls

    {
        public FFPlayControl()
        {
            InitializeComponent();
            this.Load += new EventHandler(this.FFPlayControl_Load);
        }

        private void FFPlayControl_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Releases designer-created components before the base control disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
    }
}
