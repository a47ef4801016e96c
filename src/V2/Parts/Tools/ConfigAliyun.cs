/*
 * 阿里云语音识别设置：填写 AccessKey ID、AccessKey Secret 和项目 AppKey，确定后保存到用户设置。
 */
using System;
using System.Windows.Forms;

namespace TikTokHelper.V2.Parts.Tools
{
    public partial class ConfigAliyun : Form
    {
        public ConfigAliyun()
        {
            // The text boxes exist only after InitializeComponent, so the saved values are loaded
            // after it.
            InitializeComponent();

            this.txtKeyId.Text = Properties.Settings.Default.AliyunKeyId;
            this.txtKeySecret.Text = Properties.Settings.Default.AliyunKeySecret;
            this.txtAppKey.Text = Properties.Settings.Default.AliyunAppKey;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Values are trimmed before saving; Save persists them to the user settings.
            Properties.Settings.Default.AliyunKeyId = this.txtKeyId.Text.Trim();
            Properties.Settings.Default.AliyunKeySecret = this.txtKeySecret.Text.Trim();
            Properties.Settings.Default.AliyunAppKey = this.txtAppKey.Text.Trim();
            Properties.Settings.Default.Save();

            // Setting DialogResult closes the modal form; Cancel closes it through btnCancel's
            // DialogResult instead.
            this.DialogResult = DialogResult.OK;
        }
    }
}
