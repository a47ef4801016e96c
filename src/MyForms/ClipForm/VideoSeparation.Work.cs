/*
 * 视频分割的工作部分：源目录下每个 mp4 去掉开头 txt_Begin 秒、结尾 txt_End 秒后，
 * 每 txt_SpaceInv 秒切成一条，输出为 <文件名>_<序号>.mp4。
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using TikTokHelper.Helpers;

namespace TikTokHelper.MyForms.ClipForm
{
    public partial class VideoSeparation
    {
        private void Worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Controls can only be read on the UI thread, so all settings, already parsed by
            // ReadSeconds, are fetched in one Invoke.
            var args = (object[])this.Invoke(new Func<object[]>(() => new object[]
            {
                this.txt_SourceDir.Text, this.txt_OutDir.Text, ReadSeconds(this.txt_Begin.Text), ReadSeconds(this.txt_End.Text),
                ReadSeconds(this.txt_SpaceInv.Text), this.metroCheckBox1.Checked
            }));
            string outDir = (string)args[1];
            double begin = (double)args[2], end = (double)args[3], space = (double)args[4];
            // A zero or negative interval would keep t from advancing, and the cut loop would
            // never end.
            if (space <= 0)
            {
                this.WriteLog("间隔秒数必须大于0");
                return;
            }
            Directory.CreateDirectory(outDir);
            // Subfolders are searched too; clips from every file go straight into outDir.
            var files = Directory.GetFiles((string)args[0], "*.mp4", SearchOption.AllDirectories);
            for (int i = 0; i < files.Length; i++)
            {
                var duration = FfmpegHelper.getSecond(files[i]);
                var name = Path.GetFileNameWithoutExtension(files[i]);
                int index = 0;
                // Cuts back-to-back clips of space seconds between begin and duration minus end; a
                // shorter tail is dropped, and the 0.001 lets the last clip end exactly at the
                // cutoff despite float drift. Example: duration 23, begin 2, end 1, space 5 gives
                // clips starting at 2, 7, 12 and 17.
                for (double t = begin; t + space <= duration - end + 0.001; t += space)
                {
                    if (this.worker.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }
                    index++;
                    var outpath = Path.Combine(outDir, name + "_" + index + ".mp4");
                    // InvariantCulture keeps decimals as dots for ffmpeg; -ss before -i seeks the
                    // input, -an drops audio when the checkbox is set, and -y overwrites an
                    // existing clip.
                    FfmpegHelper.ffmpegCmd(string.Format(CultureInfo.InvariantCulture, "-y -ss {0} -i \"{1}\" -t {2} -c:v libx264 -preset veryfast {3} \"{4}\"",
                        t, files[i], space, (bool)args[5] ? "-an" : "", outpath), true);
                    this.WriteLog("分割：" + Path.GetFileName(outpath));
                }
                var percent = (i + 1) * 100 / files.Length;
                this.Invoke(new Action(() => this.proBar.Value = percent));
            }
        }

        private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null) this.WriteLog(e.Error.Message);
            if (isRunCut) this.ReSetWrorkSpace();
        }

        private static double ReadSeconds(string text)
        {
            // Empty or unparsable text, including comma decimals, yields 0.
            return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out var v) ? v : 0;
        }
    }
}
