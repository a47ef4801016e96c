/*
 * Shows a WeChat QR code for binding a withdrawal account and closes itself shortly before the
 * code expires. LoadQrCode fetches the code's URL, downloads the image to a temp file and clones
 * it into memory so the file can be deleted. It then shows the image, schedules the close and
 * starts the scan-check BackgroundWorker. The workClose flag is set by the timer or by
 * FormClosing, and once it is set the worker is not started again.
 */
using MaterialSkin.Controls;
using Newtonsoft.Json.Linq;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using TikTokHelper.Utils;

namespace TikTokHelper.V2.Forms.Finance
{
    public partial class WeChatWithdramAccount : BaseModalForm
    {
        /// <summary>
        /// Becomes true when the expiry timer fires or the form closes; CheckScanOK reads it before
        /// starting the worker.
        /// </summary>
        private bool workClose = false;
        /// <summary>
        /// Its DoWork handler is attached in Load, and it reports no progress.
        /// </summary>
        private readonly BackgroundWorker workScanCode = new BackgroundWorker();

        public WeChatWithdramAccount()
        {
            InitializeComponent();
        }

        private void WeChatWithdramAccount_Load(object sender, EventArgs e)
        {
            workScanCode.DoWork += WorkScanCode_DoWork;
            workScanCode.WorkerReportsProgress = false;
            LoadQrCode();
        }

        private void LoadQrCode()
        {
            Task task = Task.Run(() =>
            {
                JObject rr = ApiService.GetUserWithDrawWeChatQrCode();
                int code = ToolHelper.ToInt32(rr["code"]);
                if (code == 200)
                {
                    var imgUrl = rr["data"]["short_url"].ToString();
                    // A GUID name keeps repeated loads from overwriting each other's files.
                    var path = Path.GetTempPath() + "/" + Guid.NewGuid() + ".png";

                    var client = new HttpClient
                    {
                        Timeout = TimeSpan.FromSeconds(3000.0)
                    };
                    var bytes = client.GetByteArrayAsync(imgUrl);
                    File.WriteAllBytes(path, bytes.Result);
                    client.Dispose();
                    Image image = null;
                    // The image is cloned inside the using block so the file is released before it
                    // is deleted below.
                    using (System.Drawing.Image img = System.Drawing.Image.FromFile(path))
                    {
                        image = ToolHelper.CloneImage(img);
                    }
                  
                    // Closes 20 seconds before the server's expiry; with the default of 60 seconds
                    // this gives (60 - 20) * 1000 = 40000 ms.
                    int delay = (ToolHelper.ToInt32(rr["data"]["expire_second"], 60)-20)*1000;
                    if (File.Exists(path))  File.Delete(path);

                    this.picWechatQrCode.Invoke(new Action(() =>
                    {
                        this.picWechatQrCode.Image = image;
                    }));
                    // Fire-and-forget timer; it sets workClose before Close so the scan check is
                    // not restarted while the form shuts down.
                    Task.Run(async () =>
                    { 
                        await Task.Delay(delay);
                        this.workClose = true;
                        this.Invoke(new Action(() => this.Close()));
                    });
                    CheckScanOK();
                }
                else
                {
                    SnackBarMessage.Show(rr["message"].ToString());
                }
            });
        }

        private void CheckScanOK()
        {
            // Starts the worker only when it is idle and the form is not closing, because
            // RunWorkerAsync throws if the worker is already busy.
            if (!workClose && !workScanCode.IsBusy)
            {
                workScanCode.RunWorkerAsync();
            }
        }

        private void WeChatWithdramAccount_FormClosing(object sender, FormClosingEventArgs e)
        {
            workClose = true;
        }
    }
}
