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

        #region 外观设置（设计器中设置）
        public System.Drawing.Color BehindTheFormColor { get; set; }
        public System.Drawing.Color BorderColor { get; set; }
        public System.Drawing.Color DownBackColor { get; set; }
        public bool IsDisplayBaseInfo { get; set; }
        public bool IsDisplayFunction { get; set; }
        public bool IsDisplayTitle { get; set; }
        public bool IsLanguageTw { get; set; }
        public bool IsOutsideStyle { get; set; }
        public bool IsOutsideTheWindow { get; set; }
        public bool IsRightStyle { get; set; }
        public Control OpinionPanel { get; set; }
        public System.Drawing.ContentAlignment TextAlign { get; set; }
        #endregion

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
