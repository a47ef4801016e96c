/*
 * Tracks one matrix-publish job. The nested download helper fetches the source video and raises
 * progress and finish events, which the form's handlers turn into status text, a progress-bar
 * value and the UploadFilePath, IsDownLoadSuccess and IsRuning fields. The static upload path
 * sends a local file through GA.PostVideo. When ExtData has no photo.id it first calls
 * GA.PostPhotoBind, then creates the post through DouYin_Create_Video. The pause, continue and
 * stop buttons only flip IsPause and IsStopTask and the button states, so any loop that honours
 * them has to poll those fields. Material details and push results go through static wrappers
 * around GA calls.
 */
using System;
using System.Windows.Forms;

using MetroFramework;
using MetroFramework.Components;
using MetroFramework.Controls;
using MetroFramework.Forms;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using Quartz;

using TikTokHelper.Api;
using TikTokHelper.Api.Account;
using TikTokHelper.Parts.CommonParts;
using TikTokHelper.Tools;
using TikTokHelper.Utils;
using TikTokHelper.Utils.CommonUtils;
using TikTokHelper.V2.Forms.Accounts;
using TikTokHelper.V2.Parts.CommonPart;
using TikTokHelper.V2.Utils;
using static TikTokHelper.Api.DouYinAPI;

namespace TikTokHelper.V2.Forms.Accounts
{
    public partial class EnterpriseMatrixPush : BaseForm
    {
        /// <summary>
        /// Cleared by File_DownloadFinish on both the success and the failure branch, so code
        /// waiting on a download can poll it to learn that the download has ended.
        /// </summary>
        public bool IsRuning
		{
			get;
			set;
		}

        public string RunJobName
        {
            get;
            set;
        }

        /// <summary>
        /// True only when the finish handler received a path to a file that exists on disk.
        /// </summary>
        private bool IsDownLoadSuccess;

        public EnterpriseMatrixPush()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Holds one url, path, filename and fileId set at construction. Download runs
        /// synchronously on the calling thread, raising ProgressChanged several times and then
        /// DownloadFinish, so handlers run on that same thread and must marshal any UI work
        /// themselves.
        /// </summary>
        public class FileDownloadUtil
        {
            public delegate void ProgressChangedHandler(int progress, string fileId);
            public delegate void DownloadFinishHandler(bool isSuccess, string downloadPath, string fileId, string msg = null);
            private string url;
            private string path;
            private string filename;
            private string fileId;

            public event ProgressChangedHandler ProgressChanged;
            protected virtual void OnProgressChanged(int progress, string fileId)
            {
                ProgressChanged?.Invoke(progress, fileId);
            }
            public event DownloadFinishHandler DownloadFinish;
            protected virtual void OnDownloadFinish(bool isSuccess, string downloadPath, string fileId, string msg = null)
            {
                DownloadFinish?.Invoke(isSuccess, downloadPath, fileId,msg);
            }
            public FileDownloadUtil(string url, string path, string filename, string fileId)
            {
                this.url = url;
                this.path = path;
                this.filename = filename;
                this.fileId = fileId;
            }
            public void Download()
            {
                Download(url, path, filename,fileId);
            }
            private void Download(string url, string path, string filename, string fileId)
            {

                try
                {
                    // A first 10% is reported before the directory and network work, so the bar
                    // moves at once.
                    this.OnProgressChanged(10, fileId);
                    if (!System.IO.Directory.Exists(path))
                    {
                        System.IO.Directory.CreateDirectory(path);
                    }
                    // Joined with a literal backslash: path C:\tmp and filename a.mp4 give
                    // C:\tmp\a.mp4. A file already there is deleted first, so a leftover from an
                    // earlier run is not kept.
                    string fileSavePath = path + "\\" + filename;
                    if (System.IO.File.Exists(fileSavePath))
                    {
                        System.IO.File.Delete(fileSavePath);
                    }

                    bool isSuccess = HttpDownloadUtil.DownloadFile(url, fileSavePath,
                    (Progress, fileId) =>
                    {
                        // A reported 100 is shown as 99, so completion is signalled only by the
                        // finish event and never by the progress event.
                        if (Progress == 100)
                        {
                            Progress = 99;
                        }
                        this.OnProgressChanged(Progress, fileId);
                    }, fileId);
                    // The save path is passed even when isSuccess is false. The receiving handler
                    // checks whether the file exists rather than reading this flag.
                    this.OnDownloadFinish(isSuccess, fileSavePath, fileId);
                }
                catch (Exception err)
                {
                    // On an exception the path and fileId are null and only the message is
                    // carried, so File_DownloadFinish takes its failure branch.
                    this.OnDownloadFinish(false, null, null, err.Message);
                }
            }
        }

        //UploadFilePath=本地路径
        public static bool DouYin_Video_Upload(string UploadFilePath, string OpenId, string AccessToken, JObject ExtData, out string err, out string item_id, out string vid)
        {
			// Returns false with err set in two cases: GA.PostVideo yields an empty vid (err takes
			// its msg), or the bind step returns a message. Otherwise the result is whatever
			// DouYin_Create_Video returns. item_id is filled only by that create call, and the
			// video_id it produces is not passed out.
			bool result = default(bool);
			err = "";
			string video_id = "";
			item_id = "";
			vid = "";
			GA.PostVideo(UploadFilePath, out string msg, out vid);
			if (!string.IsNullOrEmpty(vid))
			{
				// A non-empty photo.id in ExtData skips the bind step and keeps that cover.
				// Otherwise the PhotoId from binding is written into ExtData.photo.id before the
				// create call, so the caller's ExtData object is changed.
				if (string.IsNullOrEmpty(ExtData.Token("photo.id").Value<string>()))
				{
					GA.PostPhotoBind(OpenId, AccessToken, UploadFilePath, vid, out var msg2, out var PhotoId);
					if (!string.IsNullOrEmpty(msg2))
					{
						err = msg2;
						result = false;
					}
					else
					{
						ExtData["photo"]["id"] = PhotoId;
						result = DouYin_Create_Video(ExtData, AccessToken, OpenId, vid, out err, out item_id, out video_id);
					}
				}
				else
				{
					result = DouYin_Create_Video(ExtData, AccessToken, OpenId, vid, out err, out item_id, out video_id);
				}
			}
			else
			{
				err = msg;
				result = false;
			}
			return result;
        }

        private static bool DouYin_Create_Video(JObject ExtData, string AcessToken, string OpenId, string VideoId, out string err, out string item_id, out string video_id)
        {
			err = "";
			video_id = "";
			item_id = "";
			// Success is judged only by err being empty after this call, not by item_id or
			// video_id having values.
			GA.PostVideoCreate(ExtData, AcessToken, OpenId, VideoId, out err, out item_id, out video_id);
			// ExtData is merged into a fresh object and logged under a log name ending in the
			// OpenId, giving one publish log per account.
			JObject result = new JObject();
			result.Merge(ExtData);
			LogUtil.LogInfo(result.ToString(), "发布日志." + OpenId);
			return string.IsNullOrEmpty(err);
        }

        public string pushAccountList = "";
        /// <summary>
        /// Set only by the button handlers below; the publish loop is expected to read them between
        /// steps.
        /// </summary>
        private bool IsPause = false;
        private bool IsStopTask = false;

        /// <summary>
        /// Holds the local file path once a download has succeeded, for the upload step that
        /// follows.
        /// </summary>
        private string UploadFilePath = "";
        private void File_DownloadFinish(bool isSuccess, string downloadPath, string fileId, string msg = null)
        {
            // Success means a non-empty path to an existing file. A download reported as failed
            // whose file still exists is therefore treated as success.
            if (!string.IsNullOrEmpty(downloadPath) && System.IO.File.Exists(downloadPath))
            {
                UploadFilePath = downloadPath;
                IsDownLoadSuccess = true;
                IsRuning = false;
            }
            else
            {
                SetTaskStatus("素材下载失败：" + msg);
                IsRuning = false;
                IsDownLoadSuccess = false;

            }
        }
        /// <summary>
        /// Runs on the downloading thread. Status text goes through SetTaskStatus and the bar value
        /// through InvokeWithUnActived.
        /// </summary>
        private void File_ProgressChanged(int progress, string fileId)
        {
            SetTaskStatus("正在从远程下载素材..." + progress + "%");
            this.InvokeWithUnActived(() =>
            {
                this.bar_push.Value = progress;
            });

        }
        /// <summary>
        /// Clears the panel, then adds one 52x74 AccountControl per entry, named head plus the
        /// entry's sid. A null entry is labelled as a deleted account with IsDataAccount false.
        /// </summary>
        private void AccountList(JArray acclist)
        {
            this.panel_accList.Controls.Clear();
            foreach (dynamic item in acclist)
            {
                var control = new TikTokHelper.Parts.CommonParts.AccountControl();
                control.AccountId = item?.sid;
                control.Avatar = item?.avatar_larger;
                control.JObject = item;
                if (item == null)
                {
                    control.NickName = "已删除账号";
                    control.IsDataAccount = false;
                }
                else
                {
                    control.NickName = item.nickname;
                    control.IsDataAccount = true;
                }
                control.Location = new System.Drawing.Point(0, 0);
                control.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
                control.Name = "head" + item?.sid;
                control.Size = new System.Drawing.Size(52, 74);
                control.TabIndex = 0;
                this.panel_accList.Controls.Add(control);
            }

        }

        /// <summary>
        /// Pausing disables both pause and stop, so continue is the only way out. Continue restores
        /// pause and stop. Stop disables all three buttons, and nothing in this form enables them
        /// again.
        /// </summary>
        private void btnPause_Click(object sender, EventArgs e)
        {
            btnPause.Enabled = false;
            btnStop.Enabled = false;
            btnContinue.Enabled = true;
            btnPause.Text = "暂停中...";
            IsPause = true;
        }
        private void btnContinue_Click(object sender, EventArgs e)
        {
            btnPause.Enabled = true;
            btnStop.Enabled = true;
            btnContinue.Enabled = false;
            btnPause.Text = "暂停";
            IsPause = false;
        }
        private void btnStop_Click(object sender, EventArgs e)
        {
            btnPause.Enabled = false;
            btnStop.Enabled = false;
            btnContinue.Enabled = false;
            btnPause.Text = "正在停止中...";
            IsStopTask = true;
        }

        private void EnterpriseMatrixPush_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
        /// <summary>
        /// Returns Data only when GA reports an empty message; otherwise it returns null, with the
        /// message passed out through msg.
        /// </summary>
        private static JToken GetMaterialData(string jobid, out string msg)
        {
            JToken MaterialData = null;
            GA.Syvario_DYMaterialDetail(jobid, out var msg2, out var Data);
            msg = msg2;
            if (string.IsNullOrEmpty(msg))
            {
                MaterialData = Data;
            }
            return MaterialData;
        }
        /// <summary>
        /// Always returns null. The push info is sent, and the data and RES results of the call are
        /// discarded.
        /// </summary>
        private static JToken SetMaterialData(string sid, string jobId, string itemId, string videoId, string openId)
        {
            JToken MaterialData = null;
            GA.Syvario_DYMaterialSetPushInfo(sid, jobId, itemId, videoId, openId, out var data, out var RES);
            return MaterialData;
        }
        /// <summary>
        /// Clicking the job name opens the material group named by the label's text.
        /// </summary>
        private void lab_jobName_Click(object sender, EventArgs e)
        {
            SyvarioQuickStartup.OpenMaterialGroup(this.lab_jobName.Text);
        }
    }
}
