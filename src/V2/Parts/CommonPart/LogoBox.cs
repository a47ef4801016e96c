/*
 * A log panel that inserts every new line at the top of a list box with a time stamp and copies a
 * line's text when that line is selected. WriteLog may be called from any thread, and ClearLog
 * empties the list.
 */
using MaterialSkin;
using MaterialSkin.Controls;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using TikTokHelper.V2.DataMehtodHelper;

namespace TikTokHelper.V2.Parts.CommonPart
{
    public partial class LogoBox : BaseControls
    {
        public bool ShortTime { get; set; }

        /// <summary>
        /// Off the UI thread, the insert is posted with BeginInvoke and is always stamped with the
        /// short time. On the UI thread, ShortTime chooses between the short time and the full
        /// DateTime.ToString form.
        /// </summary>
        public void WriteLog(string log)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(delegate
                {
                    logBox.ClearSelected();
                    logBox.Items.Insert(0, new MaterialSkin.MaterialListBoxItem { Id = DateTime.Now.ToShortTimeString(), Text = log });
                }));
            }
            else
            {
                this.logBox.ClearSelected();
                if (this.ShortTime)
                {
                    logBox.Items.Insert(0, new MaterialSkin.MaterialListBoxItem { Id = DateTime.Now.ToShortTimeString(), Text = log });

                }
                else
                {
                    logBox.Items.Insert(0, new MaterialSkin.MaterialListBoxItem { Id = DateTime.Now.ToString(), Text = log });

                }
            }
        }

        public void ClearLog()
        {
            logBox.Items.Clear();
        }



        public LogoBox()
        {
            this.InitializeComponent();
        }
        

        private void WriteLogInner()
        {
         
        }


        /// <summary>
        /// Passes the Text of the first selected item to CB.CopyToClipboard.
        /// </summary>
        private void logBox_SelectedIndexChanged(object sender, MaterialListBoxItem selectedItem)
        {
            if (logBox.SelectedItems.Count > 0) CB.CopyToClipboard(logBox.SelectedItems[0].Text);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private MaterialListBox logBox;
    }
}
