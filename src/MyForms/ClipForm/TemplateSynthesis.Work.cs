/*
 * 模板合成的工作部分：临时目录、取帧、单个与批量合成（原视频放进模板画面，输出到输出目录）。
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using TikTokHelper.Utils;

namespace TikTokHelper.MyForms.ClipForm
{
    public partial class TemplateSynthesis
    {
        /// <summary>
        /// 临时目录（系统临时目录下的 TemplateSynthesis）
        /// </summary>
        private string GetTempDirectory()
        {
            var dir = Path.Combine(Path.GetTempPath(), "TemplateSynthesis");
            // Does nothing when the folder already exists, so every caller can call this before
            // using the path.
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// 取帧：args 为 { 视频, 图片 }，图片不存在时先取帧，再作为截图原图
        /// </summary>
        private void WorkerCutPic_DoWork(object sender, DoWorkEventArgs e)
        {
            var args = (string[])e.Argument;
            // args[0] is the video and args[1] the image path; a frame is extracted only when no
            // image exists there yet.
            if (!File.Exists(args[1]))
            {
                new MediaCommand().getpicsDecode(args[0], args[1]);
            }
            // Checked again because extraction may not have produced the file, in which case
            // nothing is shown.
            if (!File.Exists(args[1])) return;
            // Reading the bytes first means the Bitmap does not keep the image file open.
            var bmp = new Bitmap(new MemoryStream(File.ReadAllBytes(args[1])));
            // The worker runs off the UI thread, so the picture box is set through Invoke.
            this.Invoke(new Action(() => this.pictureBox1.SourceBitmap = bmp));
        }

        /// <summary>
        /// 显示截取的封面
        /// </summary>
        private void CutPicView(string path)
        {
            this.viewPicbox.ImageLocation = path;
            this.viewPicbox.Visible = true;
        }

        /// <summary>
        /// 合成一个视频到输出目录，返回输出文件
        /// </summary>
        private string PostProcess(string source, string outDir)
        {
            // 单个合成前临时目录已被清空，模板副本不在时重新复制
            if (!File.Exists(this.templateVideo))
            {
                this.templateVideo = MyUtils.CopyFileToDir(this.templateSource, GetTempDirectory());
            }
            Directory.CreateDirectory(outDir);
            // Output names are the current local time to the millisecond, followed by .mp4.
            var outpath = Path.Combine(outDir, DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".mp4");
            return this.MergeVideo(source, outpath);
        }

        private void MessageInfo(string msg)
        {
            MessageBox.Show(this, msg);
        }

        /// <summary>
        /// 批量合成：视频源目录下的每个 mp4 合成一个输出
        /// </summary>
        private void WorkBetchMedia_DoWork(object sender, DoWorkEventArgs e)
        {
            // Text boxes are read on the UI thread through Invoke; dirs[0] is the source folder
            // and dirs[1] the output folder.
            var dirs = (string[])this.Invoke(new Func<string[]>(() => new[] { this.txtSourceDir.Text, this.txtOutpuDir.Text }));
            // Only the top level of the source folder is searched.
            var files = Directory.GetFiles(dirs[0], "*.mp4");
            for (int i = 0; i < files.Length; i++)
            {
                // Cancellation is checked before each file, so a merge already under way finishes
                // first.
                if (this.work_BetchMedia.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                var outpath = this.PostProcess(files[i], dirs[1]);
                this.WriteLog("合成完成：" + Path.GetFileName(files[i]) + " → " + outpath);
                // Integer progress: with 4 files the bar goes 25, 50, 75, 100.
                var percent = (i + 1) * 100 / files.Length;
                this.Invoke(new Action(() => this.metroProgressBar_All.Value = percent));
            }
        }

        private void Work_BetchMedia_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The buttons are reset in every outcome: finished, cancelled or failed.
            this.btnDoWork.Enabled = true;
            this.btnStop.Enabled = false;
            // An exception thrown in the worker arrives here as e.Error; a cancelled run shows no
            // message.
            if (e.Error != null)
            {
                this.MessageInfo(e.Error.Message);
            }
            else if (!e.Cancelled)
            {
                this.MessageInfo("批量合成完成,输出目录：" + this.txtOutpuDir.Text);
            }
        }
    }
}
