/*
 * Downloads one file from DownloadUrl into FilePath as FileName as soon as the dialog loads, then
 * lets the user close it or open the model folder. The Load handler builds a FileDownloadUtil,
 * subscribes to its ProgressChanged and DownloadFinish events, and runs Download on a Task.Run
 * thread. Download fills the shared static AllSize and CurrentSize megabyte counters, and the
 * progress handler shows them on the bar and two labels. The finish handler shows any failure
 * message, then reveals the two buttons and the control box. DownloadUrl, FilePath and FileName
 * must be set before the form is shown.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Net;
using System.IO;
using System.Diagnostics;
using System.Security.Cryptography;
using TikTokHelper.V2.Common;

namespace TikTokHelper.V2.Parts.AI
{
    public partial class DownLoadInfo : BaseModalForm
    {
        /// <summary>
        /// Write-only; it only fills the folder text box that the open-folder button reads back.
        /// </summary>
        public string ModelFolder
        {
            set
            {
                this.txtBoxModelDir.Text = value;
            }
        }

        /// <summary>
        /// Backed directly by the URL text box, so the text shown is exactly what Load passes to
        /// the downloader.
        /// </summary>
        public string DownloadUrl { get => txtBoxDownUrl.Text; set => txtBoxDownUrl.Text = value; }
        /// <summary>
        /// Read once by the Load handler as the target directory; changing it after the form has
        /// loaded has no effect.
        /// </summary>
        public string FilePath { get; set; }
        public string FileName { get; set; }
        public DownLoadInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Quotes the path so a folder containing spaces reaches explorer.exe as one argument; a
        /// failure to start is logged, not thrown.
        /// </summary>
        public new static void OpenDirectory(string path)
        {
            try
            {
                Process.Start(new ProcessStartInfo("explorer.exe", "\"" + path + "\"") { CreateNoWindow = true });
            }
            catch (Exception ex)
            {
                Utils.WriteToLogFile(ex.ToString());
            }
        }
        /// <summary>
        /// async void lets Load return while Download runs on a pool thread. The fileId "1" is also
        /// used as the file name when FileName is empty.
        /// </summary>
        private async void DownLoadInfo_Load(object sender, EventArgs e)
        {
            FileDownloadUtil fileDownload = new FileDownloadUtil(DownloadUrl, FilePath, FileName, "1");

            fileDownload.ProgressChanged += File_ProgressChanged;
            fileDownload.DownloadFinish += File_DownloadFinish;

            await Task.Run(() => fileDownload.Download());
        }

        /// <summary>
        /// 文件下载进度改变
        /// </summary>
        private void File_ProgressChanged(int progress,string fileId)
        {
            // 下载在后台线程进行，界面更新回到界面线程
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() => File_ProgressChanged(progress, fileId)));
                return;
            }
            // Values of 100 or more are clamped before reaching the bar.
            if (progress >= 100)
            {
                //下载完成，更新状态
                progress = 100;
                materialProgressBar1.Value = progress;
                this.materialLabel4.Text = $"下载成功!";
                this.materialLabel1.Text = $"已成功下载 {BaiduPanApi.AllSize:#0.##}MB";
            }
            else
            {
                this.materialLabel4.Text = progress + "%";
                materialProgressBar1.Value = progress;
                this.materialLabel1.Text = $"正在下载 {BaiduPanApi.CurrentSize:#0.##}/{BaiduPanApi.AllSize:#0.##}MB";
            }
        }

        /// <summary>
        /// A false result comes either from an existing target file or from an exception, and both
        /// supply msg. In every case the buttons and control box are shown only once the download
        /// has ended.
        /// </summary>
        private void File_DownloadFinish(bool isSuccess, string downloadPath, string fileId, string msg = null)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => File_DownloadFinish(isSuccess, downloadPath, fileId, msg)));
                return;
            }
            if (isSuccess)
            {
            } else
            {
                MetroFramework.MetroMessageBox.Show(this, msg);
            }
            this.materialButton1.Visible = true;
            this.materialButton2.Visible = true;
            this.ControlBox = true;
            Cursor.Show(); 
        }

        private void materialButton1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void materialButton2_Click(object sender, EventArgs e)
        {
            // DirectoryInfo.FullName resolves a relative folder in the text box against the
            // process's current directory.
            DirectoryInfo theFolder = new DirectoryInfo(txtBoxModelDir.Text);
            DownLoadInfo.OpenDirectory(theFolder.FullName);
        }
        /// <summary>
        /// 用于文件下载的类
        /// </summary>
        public class FileDownloadUtil
        {
            private string url;
            private string path;
            private string filename;
            private string fileId;
            /// <summary>
            /// 文件下载进度变化委托
            /// </summary>
            public delegate void ProgressChangedHandler(int progress, string fileId);
            /// <summary>
            /// 文件下载进度变化事件
            /// </summary>
            public event ProgressChangedHandler ProgressChanged;
            /// <summary>
            /// Copies the event to a local so the null check and the call use the same handler
            /// list.
            /// </summary>
            protected virtual void OnProgressChanged(int progress,string fileId)
            {
                ProgressChangedHandler handler = ProgressChanged;
                handler?.Invoke(progress, fileId);
            }
            /// <summary>
            /// 文件下载结束委托
            /// </summary>
            public delegate void DownloadFinishHandler(bool isSuccess, string downloadPath, string fileId, string msg = null);
            /// <summary>
            /// 文件下载结束事件
            /// </summary>
            public event DownloadFinishHandler DownloadFinish;
            protected virtual void OnDownloadFinish(bool isSuccess,string downloadPath,string fileId,string msg=null)
            {
                DownloadFinishHandler handler = DownloadFinish;
                handler?.Invoke(isSuccess,downloadPath, fileId, msg);
            }
            public FileDownloadUtil(string url, string path, string filename, string fileId)
            {
                this.url = url;
                this.path = path;
                this.fileId = fileId;
                this.filename = filename;
            }
            public void Download()
            {
                Download(this.url, this.path,this.filename, this.fileId);
            }
            /// <summary>
            /// Every path through the try block ends in exactly one DownloadFinish call. It is
            /// false with a message when the file exists or any exception occurs, and true after
            /// the whole body has been copied.
            /// </summary>
            private void Download(string url, string path, string filename,string fileId)
            {
                //要下载文件的地址
                url = url.Trim();
                //下载保存后保存地址
                path = path.Trim();
                //前加一个‘\’,其实应该用Path.Combine
                if (!path.EndsWith(@"\"))
                {
                    // The trailing separator lets path + filename be joined by plain concatenation
                    // below, e.g. "C:\models" becomes "C:\models\".
                    path = path + @"\";
                }
                //创建改目录
                Directory.CreateDirectory(path);
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
                Stream stream = null;
                try
                {
                    //获得所下载的文件
                    WebResponse webResponse = httpWebRequest.GetResponse();
                    //获取数据
                    Stream responseStream = webResponse.GetResponseStream();
                    //写文件
                    filename = filename == "" ? fileId : filename;
                    // An existing file is never overwritten; failure is reported and the method
                    // returns before any FileStream is opened.
                    if (File.Exists(path + filename))
                    {
                        this.OnDownloadFinish(false, path + filename, fileId, "文件已存在");
                        return;
                    }
                    stream = new FileStream(path + filename, FileMode.Create);
                    byte[] buffer = new byte[1024];
                    int size = responseStream.Read(buffer, 0, buffer.Length);
                    // ContentLength in bytes is converted to MB; for example, 3,145,728 bytes gives
                    // 3.0. An unknown length (-1) leaves the progress at 0.
                    BaiduPanApi.AllSize = httpWebRequest.GetResponse().ContentLength / (1024 * 1024.0);
                    // 每次下载从 0 开始计数
                    BaiduPanApi.CurrentSize = 0;
                    while (size > 0)
                    {
                        
                        // Each chunk of up to 1024 bytes adds its size in MB to CurrentSize, and
                        // progress is that running total over AllSize. With AllSize 3.0, progress
                        // is 50 after 1,572,864 bytes.
                        double currentSize = size / (1024 * 1024.0);
                        BaiduPanApi.CurrentSize+=currentSize;
                        //计算下载百分比
                        int progress= BaiduPanApi.AllSize > 0 ? (int)(BaiduPanApi.CurrentSize/ BaiduPanApi.AllSize*100) : 0;
                        System.Diagnostics.Debug.WriteLine("BaiduPanApi.CurrentSize:" + BaiduPanApi.CurrentSize + " BaiduPanApi.AllSize:" + BaiduPanApi.AllSize + " size:" + size);
                        stream.Write(buffer, 0, size);
                        size = responseStream.Read(buffer, 0, buffer.Length);
                        // The event is raised after the next read, so the last progress value
                        // arrives after the final chunk has been written.
                        OnProgressChanged(progress, fileId);
                    }
                    //关闭流
                    Console.WriteLine("文件下载成功");
                    
                    stream.Close();
                    responseStream.Close();

                    OnDownloadFinish(true, path+ filename, fileId);
                }
                catch(Exception e)
                {
                    // Exceptions are logged and turned into a failure event rather than escaping
                    // the Task.Run.
                    Utils.WriteToLogFile(e.ToString());
                    // A file cut off midway is removed, so that a retry downloads it again.
                    if (stream != null)
                    {
                        stream.Close();
                        File.Delete(path + filename);
                    }

                    //更新状态列
                    OnDownloadFinish(false, path + filename, fileId, "文件下载失败");
                }
                finally
                {
                    // Runs on every exit from the try block, including the early return for an
                    // existing file.
                    if (httpWebRequest != null)
                    {
                        httpWebRequest.Abort();
                    }
                }
            }
        }
    }
}
