/*
 * A dialog that shows a QR code image loaded from a relative path and holds a routine that polls a
 * flag file, closing the dialog with OK once that file has content. On Load, LoadQrCode disposes
 * any previous image, warns and stops if the file is missing, and clears workClose. CheckScanOK
 * runs from the BackgroundWorker's DoWork handler and checks workClose on every pass.
 */
using MetroFramework;
using MetroFramework.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using TikTokHelper.Utils;

namespace TikTokHelper.MyForms.UC
{
    public class WeChatWithdramAccount : MetroFormBase
    {
        /// <summary>
        /// Stop flag that the polling loop reads on each pass; LoadQrCode sets it to false, and
        /// setting it to true makes the loop return without touching the UI.
        /// </summary>
        private bool workClose;

        private readonly BackgroundWorker workScanCode;

        private IContainer components;
        private PictureBox picWechatQrCode;
        private MetroLabel metroLabel1;

        public WeChatWithdramAccount()
        {
            InitializeComponent();

            workScanCode = new BackgroundWorker();
            workScanCode.WorkerReportsProgress = true;
            workScanCode.WorkerSupportsCancellation = true;
            // Progress reporting and cancellation are enabled, but the polling loop stops through
            // workClose rather than through CancellationPending.
            workScanCode.DoWork += workScanCode_DoWork;
        }

        private void WeChatWithdramAccount_Load(object sender, EventArgs e)
        {
            LoadQrCode();
        }

        /// <summary>
        /// 加载二维码
        /// </summary>
        private void LoadQrCode()
        {
            // The old image is disposed before being replaced; Image.FromFile keeps its file
            // locked until the image is disposed.
            if (picWechatQrCode.Image != null)
            {
                picWechatQrCode.Image.Dispose();
                picWechatQrCode.Image = null;
            }

            var filePath = @"qrcode_for_gh_000000000000_344.jpg";
            if (!FileHelper.CheckFileExist(filePath))
            {
                MyMessageBox.ShowWarningTip("提现公众号二维码不存在");
                metroLabel1.Text = "提现公众号二维码不存在";
                return;
            }

            picWechatQrCode.Image = Image.FromFile(filePath);

            // 检查扫描情况
            workClose = false;
            workScanCode.RunWorkerAsync();
        }

        /// <summary>
        /// 检查是否已经扫描用户二维码
        /// </summary>
        private void CheckScanOK()
        {
            var time = 0;
            var checkOk = false;
            // Up to 60 passes with a 500 ms sleep each, about 30 seconds; the first non-empty read
            // of the flag file ends the wait.
            while (time < 60)
            {
                // Checked before each sleep, so a stop takes effect within half a second.
                if (workClose)
                {
                    return;
                }

                Thread.Sleep(500);
                time++;

                var content = FileHelper.ReadFileContent(WeChatWithdramHelper.WeChatAccountFlagFile);
                if (!string.IsNullOrEmpty(content))
                {
                    checkOk = true;
                    break;
                }
            }

            if (checkOk)
            {
                // This runs on the worker thread, so closing the dialog is handed to Safe.
                Safe(delegate
{
DialogResult = DialogResult.OK;
Close();
});

                return;
            }

            // After about 30 seconds without content the dialog stays open and asks the user to
            // scan again.
            Safe(delegate
{
metroLabel1.Text = "获取不到您的提现帐号，请重新扫描二维码。";
});
        }

        private void WeChatWithdramAccount_FormClosing(object sender, FormClosingEventArgs e)
        {
            workClose = true;
        }

        private void workScanCode_DoWork(object sender, DoWorkEventArgs e)
        {
            CheckScanOK();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            if (disposing && picWechatQrCode != null && picWechatQrCode.Image != null)
            {
                picWechatQrCode.Image.Dispose();
                picWechatQrCode.Image = null;
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            picWechatQrCode = new PictureBox();
            metroLabel1 = new MetroLabel();
            ((ISupportInitialize)picWechatQrCode).BeginInit();
            SuspendLayout();

            picWechatQrCode.Name = "picWechatQrCode";
            picWechatQrCode.SizeMode = PictureBoxSizeMode.Zoom;
            picWechatQrCode.TabStop = false;

            metroLabel1.Name = "metroLabel1";

            Controls.Add(picWechatQrCode);
            Controls.Add(metroLabel1);
            Name = "WeChatWithdramAccount";
            FormClosing += WeChatWithdramAccount_FormClosing;
            Load += WeChatWithdramAccount_Load;
            ((ISupportInitialize)picWechatQrCode).EndInit();
            ResumeLayout(false);
        }
    }
}
