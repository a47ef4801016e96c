/*
 * 批量文案转视频的配置与辅助：配置文件、字幕样式取值、素材列表、按钮状态、授权检查。
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using TikTokHelper.V2.V2Common;

namespace TikTokHelper.V2.Parts.AutoRecord
{
    public partial class RecordList
    {
        /// <summary>
        /// config/config.ini 配置
        /// </summary>
        private IniFileHelper iniFileHelper = new IniFileHelper(AppDomain.CurrentDomain.BaseDirectory + "config/config.ini");

        /// <summary>
        /// 需要烧录字幕的视频（SrtToMovie 时使用）
        /// </summary>
        private string workPath;

        /// <summary>
        /// 字幕字号
        /// </summary>
        private string Fontsize = "12";

        /// <summary>
        /// 字幕描边宽度
        /// </summary>
        private int OutLineSize = 1;

        /// <summary>
        /// 是否另外烧录字幕到视频
        /// </summary>
        private bool SrtToMovie;

        /// <summary>
        /// 配音输出方式（config.ini [Config] VoiceOutputType，如“火山”）
        /// </summary>
        private string VoiceOutputType => iniFileHelper.ReadString("Config", nameof(VoiceOutputType), "");

        /// <summary>
        /// 字幕位置，取字幕面板的位置
        /// </summary>
        private string SrtPos => "Alignment=" + volcEngineAudioToSrt1.SrtPos + ",";

        /// <summary>
        /// 读取素材文件夹中的视频（文件路径 → 大小），并准备临时视频目录
        /// </summary>
        private System.Threading.Tasks.Task LoadCams()
        {
            // Creates the temp video folder; this does nothing if the folder already exists.
            Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "video");
            // The map is rebuilt on every call, so files from an earlier folder are dropped.
            files = new Dictionary<string, long>();
            // An empty or missing folder leaves the map empty rather than throwing.
            if (folderSelectVideo.SeletedPath != "" && Directory.Exists(folderSelectVideo.SeletedPath))
            {
                // GetFiles lists only the folder's top level, so videos in subfolders are not
                // included.
                foreach (var fileinfo in new DirectoryInfo(folderSelectVideo.SeletedPath).GetFiles())
                {
                    files.Add(fileinfo.FullName, fileinfo.Length);
                }
            }
            // All the work above is synchronous, so the returned task has already finished.
            return System.Threading.Tasks.Task.CompletedTask;
        }

        private void RecordList_LoadCams(object sender, EventArgs e)
        {
            // The returned task can be ignored because the file map is already filled when the
            // call returns.
            this.LoadCams();
        }

        /// <summary>
        /// 任务进行中(true)时禁用开始按钮，否则恢复
        /// </summary>
        private void switchButtonStatus(bool working)
        {
            // The two buttons always have opposite states, so only one of start or stop can be
            // clicked.
            btnStartTask.Enabled = !working;
            btnStopTask.Enabled = working;
        }

        /// <summary>
        /// 路径中的 \ 换成 /（ffmpeg 参数用）
        /// </summary>
        private string formatLinuxPath(string path)
        {
            // For example, C:\a\b.mp4 becomes C:/a/b.mp4.
            return path.Replace('\\', '/');
        }

        /// <summary>
        /// 返回 min 到 max 之间（含两端）的随机秒数
        /// </summary>
        private int RandomSec(int min, int max)
        {
            // Next excludes its upper bound, hence max + 1; RandomSec(3, 5) can return 3, 4 or 5.
            // A fresh Guid-based seed keeps calls made in quick succession from sharing a
            // time-based seed.
            return new Random(Guid.NewGuid().GetHashCode()).Next(min, max + 1);
        }

        /// <summary>
        /// 注册表中是否有 Software\name 项；type 1 为当前用户，否则为本机
        /// </summary>
        private bool is_exists_key(string name, int type)
        {
            // Only type 1 selects HKEY_CURRENT_USER; every other value reads HKEY_LOCAL_MACHINE.
            var root = type == 1 ? Registry.CurrentUser : Registry.LocalMachine;
            // OpenSubKey returns null when the key is absent, and using closes the key once it has
            // been checked.
            using (var key = root.OpenSubKey("Software\\" + name))
            {
                return key != null;
            }
        }
    }
}
