/*
 * 深度去重的处理部分：读取输入目录的视频，按所选去重方式、清晰度、变速、边框和掐头去尾组成 FFmpeg 滤镜，
 * 逐个在队列中重新编码到输出目录（<guid>文件名.mp4）。
 */
using Ak.Common.Helper;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using TikTokHelper.Common;
using TikTokHelper.TKSDK.JobHelper;
using TikTokHelper.Utils;
using TikTokHelper.V2.Parts.NotificationPanel;

namespace TikTokHelper.V2.Parts.Tools.ToolboxParts
{
    public partial class Tool_DeepDeDuplication
    {
        //记住的输入输出目录
        private readonly CommFolders Comm = new CommFolders();

        /// <summary>
        /// Both folder fields are static, so the remembered folders are shared by every instance of
        /// the tool.
        /// </summary>
        private class CommFolders
        {
            private static string inFolder = "", outFolder = "";

            public string user_in_video_folder => inFolder;

            public string user_out_video_folder => outFolder;

            /// <summary>
            /// 记住输出、输入目录（空值不覆盖）
            /// </summary>
            public void SetFirstEmpty(params string[] folders)
            {
                // Argument order is output first, then input; a null or empty entry keeps the
                // earlier value, so passing only one folder updates just the output.
                if (folders.Length > 0 && !string.IsNullOrEmpty(folders[0])) outFolder = folders[0];
                if (folders.Length > 1 && !string.IsNullOrEmpty(folders[1])) inFolder = folders[1];
            }
        }

        //输入目录改变：重新读取视频
        private void InputPathChange()
        {
            // Clearing first means a missing folder leaves the list empty instead of keeping
            // entries from the previous folder.
            this.files.Clear();
            if (Directory.Exists(this.folderSelect_Input.SelectePath))
            {
                FilesHelper.GetFolderFiles(this.folderSelect_Input.SelectePath, this.files, ".mp4");
            }
        }

        private void chk_EnabledCut_CheckedChanged(object sender, EventArgs e)
        {
            // The trim boxes are editable only while cutting is enabled, and btnStart_Click reads
            // them only in that case.
            this.txtBegin.Enabled = this.chk_EnabledCut.Checked;
            this.txtEnd.Enabled = this.chk_EnabledCut.Checked;
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            if (!Directory.Exists(this.folderSelect_Input.SelectePath))
            {
                MessageBox.Show("请先选择“输入目录”");
                return;
            }
            if (!Directory.Exists(this.folderSelect_Output.SelectePath))
            {
                MessageBox.Show("请先选择“输出目录”");
                return;
            }
            // The list is reloaded just before starting, so it matches the folder's current
            // contents rather than an earlier selection.
            this.InputPathChange();
            if (this.files.Count == 0)
            {
                MessageBox.Show("当前目录下没有mp4视频文件！");
                return;
            }

            // 变速：正常 1，减速 0.9，加速 1.1，随机 0.8~1.2
            this.videSpped = this.rad_SlowDown.Checked ? 0.9 : this.rad_Accelerate.Checked ? 1.1
                : this.radSpeedAdd.Checked ? Math.Round(0.8 + new Random().NextDouble() * 0.4, 2) : 1;
            // BuildFilter reads videSpped, so the speed has to be chosen first; the filter string
            // is built once and shared by every queued task.
            string filter = this.BuildFilter();
            // Both values stay 0 when cutting is off, and TryParse also leaves them 0 when the
            // text does not parse.
            double begin = 0, end = 0;
            if (this.chk_EnabledCut.Checked)
            {
                double.TryParse(this.txtBegin.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out begin);
                double.TryParse(this.txtEnd.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out end);
            }
            string outFolder = this.folderSelect_Output.SelectePath;

            this.Comm.SetFirstEmpty(outFolder, this.folderSelect_Input.SelectePath);
            // Any earlier queue is stopped before a new one is made; isStop is cleared afterwards
            // because StopWork sets it to true.
            this.StopWork();
            this.isStop = false;
            this.taskManager = new QueueManager(2);
            this.taskManager.Start();
            this.progressBar1.Maximum = this.files.Count;
            this.progressBar1.Value = 0;
            this.logoBox1.WriteLog("正在处理中!");

            // The loop runs over a copy, so later changes to files do not touch this enumeration.
            foreach (var item in new Dictionary<string, long>(this.files))
            {
                string source = item.Key;
                this.taskManager.AddTask(() =>
                {
                    // A task that has not begun yet returns without doing anything once isStop is
                    // set.
                    if (this.isStop) return;
                    var notice = new WindowLogstFacade { Name = source.ToFileInfo().Name };
                    this.InvokeFunc(notice.VideoCutStart);
                    // The 32-character GUID in "N" format is put in front of the original name, so
                    // runs into the same folder do not overwrite earlier outputs.
                    string output = Path.Combine(outFolder, Guid.NewGuid().ToString("N") + source.ToFileInfo().Name);
                    this.ChangeVideo(source, output, filter, begin, end);
                    this.InvokeFunc(() =>
                    {
                        notice.VideoCutEnd();
                        // Math.Min keeps Value from going past Maximum.
                        this.progressBar1.Value = Math.Min(this.progressBar1.Maximum, this.progressBar1.Value + 1);
                        // Success is judged only by whether the output file exists.
                        this.logoBox1.WriteLog(source.ToFileInfo().Name + (File.Exists(output) ? "->处理完成" : "->处理失败!"));
                    });
                }, null);
            }
        }

        //组成视频滤镜
        private string BuildFilter()
        {
            var vf = new List<string>();
            // The frame is cropped to 96% and then scaled back to even dimensions; a width of 1000
            // crops to 960, then scales to trunc(960/0.96/2)*2 = 1000.
            if (this.chk_Copyright.Checked) vf.Add("crop=iw*0.96:ih*0.96,scale=trunc(iw/0.96/2)*2:trunc(ih/0.96/2)*2");
            if (this.chk_TiaoSe.Checked) vf.Add("eq=saturation=1.15:brightness=0.02:contrast=1.05");
            if (this.chk_ShenDu.Checked) vf.Add("noise=alls=6:allf=t");
            if (this.chk_HuaZhi.Checked) vf.Add("unsharp=5:5:0.8");
            if (this.chk_RenXiang.Checked) vf.Add("hqdn3d=2:2:3:3");
            // The frame is upscaled by 1.5 and rounded to even numbers; a width of 720 becomes
            // trunc(540)*2 = 1080.
            if (this.chk_Retina.Checked) vf.Add("scale=trunc(iw*1.5/2)*2:trunc(ih*1.5/2)*2:flags=lanczos");
            if (this.chk_CangQiong.Checked) vf.Add("fps=60");
            // PTS/1.1 shortens the timestamps, so the video plays faster; ChangeVideo applies the
            // same factor to audio with atempo.
            if (this.videSpped != 1) vf.Add("setpts=PTS/" + this.videSpped.ToString(CultureInfo.InvariantCulture));
            // A border is added only for a positive integer width, and the pad filter is placed
            // last; width 10 on 1080x1920 gives 1100x1940, with the video at offset 10,10.
            if (this.cheBox.Checked && int.TryParse(this.txtBoxWidth.Text, out int width) && width > 0)
            {
                string color = string.IsNullOrWhiteSpace(this.colorBox.Text) ? "black" : this.colorBox.Text.Trim();
                vf.Add($"pad=iw+{width * 2}:ih+{width * 2}:{width}:{width}:color={color}");
            }
            // "null" is FFmpeg's pass-through filter, so -vf always gets a valid argument.
            return vf.Count == 0 ? "null" : string.Join(",", vf);
        }

        //处理单个视频
        private void ChangeVideo(string source, string output, string filter, double begin, double end)
        {
            // A 30 s video with begin 2 and end 3 gives 25 s.
            double duration = FFmpegHelper.GetVideoDuration(source) - begin - end;
            // No output is written for this file, so btnStart_Click logs it as failed.
            if (duration <= 0)
            {
                return;
            }
            // The invariant culture keeps the decimal point as '.' inside the FFmpeg arguments.
            string speed = this.videSpped.ToString(CultureInfo.InvariantCulture);
            FFmpegHelper.Run(string.Format(CultureInfo.InvariantCulture,
                "-y -ss {0} -t {1} -i \"{2}\" -vf \"{3}\" -af \"atempo={4}\" -c:v libx264 -preset veryfast -c:a aac \"{5}\"",
                begin, duration, source, filter, speed, output));
        }

        private void StopWork()
        {
            // The flag is set first, so tasks that have not begun yet skip their work.
            this.isStop = true;
            if (this.taskManager != null)
            {
                this.taskManager.StopAtomically();
                // Setting this to null lets the next start create a fresh queue.
                this.taskManager = null;
            }
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            this.StopWork();
            this.logoBox1.WriteLog("处理已经停止完成!");
        }
    }
}
