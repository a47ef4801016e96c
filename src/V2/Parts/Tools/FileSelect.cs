/*
 * Shows a folder path in a text box, fills it from the saved template path when the control loads,
 * and exposes it through FilePathValue. The button does no browsing itself; it runs whatever
 * FileSelectAction the host assigned, and that action can write the chosen path back through
 * FilePathValue.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace TikTokHelper.V2.Parts.Tools
{
    public partial class FileSelect : BaseControls
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private MaterialSkin.Controls.MaterialTextBox2 txtFolder;
        private MaterialSkin.Controls.MaterialButton btnSelect;

        public string FilePathValue
        {
            get
            {
                return this.txtFolder.Text;
            }

            set
            {
                this.txtFolder.Text = value;
            }
        }

        /// <summary>
        /// May stay null, in which case clicking the button does nothing.
        /// </summary>
        public Action FileSelectAction { get; set; }

        public FileSelect()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Load runs when the control is first shown, so a later change to the saved path only
        /// appears if FilePathValue is set.
        /// </summary>
        private void FileSelect_Load(object sender, EventArgs e)
        {
            this.txtFolder.Text = Properties.Settings.Default.TemplatePath;
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            // 执行外部方法
            if (this.FileSelectAction != null)
            {
                this.FileSelectAction();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
