/*
 * Bulk-uploads the MP4 files of a chosen local folder to OSS and reports progress. Picking a
 * folder rebuilds a map from file name to size for qualifying files. Clicking upload fetches the
 * storage keys from the server, builds one OSS client and sends the files one after another as
 * multipart uploads. After each file, a shared counter drives the overall bar in tenths. Once the
 * last file finishes, the form shows a success message, waits three seconds, invokes OnDataChange
 * and calls loadingData(2).
 */
using System;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using TikTokHelper.AliOSS;
using TikTokHelper.Helpers;
using System.IO;
using System.Collections.Generic;
using System.Threading.Tasks;
using Aliyun.OSS;
using MaterialSkin.Controls;
using TikTokHelper.V2.Parts.CommonPart;

namespace TikTokHelper.V2.Parts.RegionalLife.ServiceProvider
{
    public partial class UploadToOss : BaseForm
    {
        /// <summary>
        /// Invoked once, three seconds after every file has uploaded.
        /// </summary>
        public Action OnDataChange { get; set; }
        public string PoiId;
        public string PoiName;

        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tableLayoutPanel6;
        private Panel panel2;
        private TikTokHelper.V2.Parts.Tools.FolderSelect folderSelect_upload;
        private MaterialButton btn_UploadFileToOss;
        private TableLayoutPanel tableLayoutPanel8;
        private MaterialLabel all_label;
        private MaterialLabel materialLabel1;
        private MaterialProgressBar signFile_ProgressBar;
        private MaterialLabel materialLabel3;
        private MaterialProgressBar All_ProgressBar;
        private XPages xPages1;
        private TikTokHelper.V2.Parts.CommonPart.LogoBox logoBox1;
        private Panel panel1;
        private MaterialLabel materialLabel2;

        public UploadToOss()
        {
            InitializeComponent();

            OnDataGridViewRefresh = () =>
            {

            };
        }

        /// <summary>
        /// Maps each file name to its size in bytes. It is rebuilt from a single directory listing,
        /// where names are unique, so Add does not collide.
        /// </summary>
        Dictionary<string, long> files = new Dictionary<string, long>();

        /// <summary>
        /// 上传进度条
        /// </summary>
        private void uploadProgress(int num)
        {
            // Progress is measured in tenths: num runs from 0 to 10 and the bar is set to num *
            // 10, so 10 fills it to 100.
            foreach (Control item in All_ProgressBar.Parent.Controls)
            {
                if (item is MaterialProgressBar && item.Name == "All_ProgressBar")
                {
                    ((MaterialProgressBar)item).Value = num * 10;
                }
            }
            // Only the value 10 counts as finished; the caller's integer division yields 10 only
            // after every file is done.
            if (num == 10)
            {
                signFile_ProgressBar.Visible = false;
                foreach (Control item in All_ProgressBar.Parent.Controls)
                {
                    if (item.Name == "materialLabel2")
                    {
                        MaterialLabel labelText = (MaterialLabel)item;
                        ControlHelper.Invoke(labelText, () => labelText.Text = "已全部上传成功!");

                    }
                }
                // The delay runs on a background task, so the success text stays visible for three
                // seconds without blocking the form.
                Task.Run(async () =>
                {
                    await Task.Delay(3000);
                    OnDataChange?.Invoke();
                    loadingData(2);  //完成后关闭
                });

            }

        }

        /// <summary>
        /// 上传视频文件到oss
        /// </summary>
        //文件上传方式1
        async void btn_UploadFileToOss_Click(object sender, EventArgs e)
        {

            //获取sts秘钥
            ApiResult res = WebApi.Get("aliyun/oss/auth");
            // Any non-zero code aborts before any file is touched.
            if (res.code != 0)
            {
                CDialog.ShowError(res.msg);
                return;
            }
            var jsonData = (JObject)res.data;
            string AliOSS_AccessKeyId = jsonData["AliOSS_AccessKeyId"].ObjToStr();
            string AliOSS_RoleArn = jsonData["AliOSS_RoleArn"].ObjToStr();
            var oss_EndPoint = jsonData["AliOSS_EndPoint"].ObjToStr();
            var oss_BucketName = jsonData["AliOSS_BucketName"].ObjToStr();
            var oss_AccessKeySecret = jsonData["AliOSS_AccessKeySecret"].ObjToStr();
            ControlHelper.Invoke(all_label, () => all_label.Text = $"目前共有{files.Count}个视频待上传");
            ControlHelper.Invoke(materialLabel2, () => materialLabel2.Text = "等待上传...");
            var oss = new AliyunOss(AliOSS_AccessKeyId, AliOSS_RoleArn, oss_EndPoint, oss_BucketName, oss_AccessKeySecret);
            string folderName = folderSelect_upload.Path;//待上传视频文件本地文件夹
            // i counts finished files and is shared with the continuation below; num holds the
            // latest progress value in tenths.
            var i = 0;
            var fileCounts = files.Count;
            int num = 0;
            bool failed = false;

            foreach (var file in new List<KeyValuePair<string, long>>(files))
            {
                // The object key puts the file name under app/ and the bucket name. The local path
                // joins the chosen folder and the same name, so only the top-level files collected
                // by InputPathChange are sent.
                var objectName = $"app/{oss_BucketName}/{file.Key}";
                var fileName = $@"{folderName}\{file.Key}";
                // Each file starts with an empty part list and an empty upload id passed by
                // reference, so no multipart state carries over between files.
                IEnumerable<PartETag> partETags = new List<PartETag>();
                string uploadId = "";
                // Awaiting inside the loop makes uploads strictly sequential: the next file starts
                // only after this upload and its progress continuation have finished.
                await Task.Run(() =>
                {
                    ControlHelper.Invoke(materialLabel2, () => materialLabel2.Text = $"正在上传视频 请稍等....  {i + 1}/{fileCounts}");
                    ControlHelper.Invoke(all_label, () => all_label.Text = $"目前共有{fileCounts}个视频待上传");
                    oss.MultiUploadFile(objectName, fileName, partETags, ref uploadId, 0);
                }).ContinueWith((m) =>
                {
                    if (m.IsFaulted)
                    {
                        failed = true;
                        ControlHelper.Invoke(materialLabel2, () => materialLabel2.Text = $"视频上传失败 {file.Key}");
                        return;
                    }
                    i += 1;
                    ControlHelper.Invoke(all_label, () => all_label.Text = $"目前共有{fileCounts}个视频待上传，{i}个已上传");
                    // With 3 files, num becomes 3, 6 and then 10 after each file, giving bar
                    // values of 30, 60 and 100.
                    num = (10 * (i)) / fileCounts;  //发生变化时候显示
                    ControlHelper.Invoke(All_ProgressBar, () => uploadProgress(num));
                });
                if (failed) return;

            }

        }

        private void InputPathChange()
        {
            // The map is cleared first, so a folder change never keeps entries from the previous
            // folder; an empty path leaves the map empty.
            files.Clear();

            var path = folderSelect_upload.Path;
            if (string.IsNullOrEmpty(path)) return;

            var list = Directory.GetFiles(path);
            foreach (var x in list)
            {
                FileInfo fi = new FileInfo(x);
                // Keeps files larger than 20480 bytes whose extension ends in lowercase mp4.
                // Directory.GetFiles without a pattern lists only the folder's top level.
                if (fi.Length > 1024 * 20 && fi.Extension.EndsWith("mp4"))//判断是否是mp4 以及文件大小
                {
                    files.Add(fi.Name, fi.Length);
                }
            }

            ControlHelper.Invoke(all_label, () => all_label.Text = $"目前共有{files.Count}个视频待上传");
        }

        private void UploadToOss_Load(object sender, EventArgs e)
        {
            // Hooks the path box first so later folder changes rebuild the map, then builds the
            // map once for the initial path.
            folderSelect_upload.cmbPath.Change = InputPathChange;
            InputPathChange();
            // The count text just set by InputPathChange is replaced with a waiting message until
            // a folder change or an upload updates it.
            this.all_label.Text = "等待上传";
            this.materialLabel2.Text = "等待上传";
        }
    }
}
