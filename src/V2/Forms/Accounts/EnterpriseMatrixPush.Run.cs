/*
 * 执行一个矩阵素材任务：取任务详情并列出账号，下载素材视频（显示进度），
 * 再逐个账号上传视频、创建作品并回写结果。每个账号之前看暂停与停止。
 */
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using TikTokHelper.V2.Utils;
using static TikTokHelper.Api.DouYinAPI;

namespace TikTokHelper.V2.Forms.Accounts
{
    public partial class EnterpriseMatrixPush
    {
        /// <summary>
        /// 素材视频的下载目录
        /// </summary>
        public static string DownloadFolder => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "cache", "matrix");

        /// <summary>
        /// Goes through InvokeWithUnActived since RunJob runs on the background task that StartJob
        /// starts.
        /// </summary>
        private void SetTaskStatus(string status)
        {
            this.InvokeWithUnActived(() =>
            {
                this.lab_taskStatus.Text = status;
            });
        }

        /// <summary>
        /// 在后台执行素材任务，返回发布成功的账号数
        /// </summary>
        public Task<int> StartJob(string jobId)
        {
            // Both are set before Task.Run, so they already hold once the Task is returned.
            RunJobName = jobId;
            IsRuning = true;
            return Task.Run(() => RunJob(jobId));
        }

        private int RunJob(string jobId)
        {
            // On a null result the job clears IsRuning, shows the reason and returns 0 before any
            // list or download.
            var data = GetMaterialData(jobId, out var msg);
            if (data == null)
            {
                IsRuning = false;
                SetTaskStatus("获取素材失败：" + msg);
                return 0;
            }
            // A missing or non-array accounts value becomes empty, so the publish loop runs zero
            // times and 0 is returned.
            var accounts = data["accounts"] as JArray ?? new JArray();
            this.InvokeWithUnActived(() =>
            {
                this.lab_jobName.Text = (string)data["name"];
                this.labAccountNums.Text = "账号数：" + accounts.Count;
                this.AccountList(accounts);
            });

            // Handlers are attached before Download() so no event is missed; IsDownLoadSuccess is
            // read as soon as Download() returns.
            var download = new FileDownloadUtil((string)data["video_url"], DownloadFolder, jobId + ".mp4", jobId);
            download.ProgressChanged += File_ProgressChanged;
            download.DownloadFinish += File_DownloadFinish;
            download.Download();
            if (!IsDownLoadSuccess)
            {
                return 0;
            }

            var pushed = 0;
            for (var i = 0; i < accounts.Count; i++)
            {
                // Pause is polled every 200 ms, and Stop also ends the wait, so a paused job can
                // still be stopped; checks run only between accounts.
                while (IsPause && !IsStopTask)
                {
                    Thread.Sleep(200);
                }
                if (IsStopTask)
                {
                    SetTaskStatus($"任务已停止：已发布 {pushed}/{accounts.Count}");
                    return pushed;
                }
                var account = (JObject)accounts[i];
                // ext_data is deep-cloned for each account so changes made during one upload do
                // not carry into the next; missing ext_data becomes an empty object.
                var extData = (JObject)(data["ext_data"] ?? new JObject()).DeepClone();
                SetTaskStatus($"正在发布 {i + 1}/{accounts.Count}：{account["nickname"]}");
                // Only successful uploads are written back and counted; a failure is logged under
                // a per open_id log name and the loop goes on.
                if (DouYin_Video_Upload(UploadFilePath, (string)account["open_id"], (string)account["access_token"], extData, out var err, out var itemId, out var vid))
                {
                    SetMaterialData((string)account["sid"], jobId, itemId, vid, (string)account["open_id"]);
                    pushed++;
                }
                else
                {
                    LogUtil.LogInfo($"{account["nickname"]} 发布失败：{err}", "发布日志." + account["open_id"]);
                }
            }
            // With 5 accounts and 2 failures this shows 3/5 and returns 3.
            SetTaskStatus($"任务完成：已发布 {pushed}/{accounts.Count}");
            return pushed;
        }
    }
}
