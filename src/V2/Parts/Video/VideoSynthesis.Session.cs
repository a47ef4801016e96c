/*
 * 视频合成：质量分表、合成结果信息、父目录判断、上次的输出目录与字幕设置。
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TikTokHelper.V2.Framework;
using TikTokHelper.V2.V2Common;

namespace TikTokHelper.V2.Parts.Video
{
    public partial class VideoSynthesis
    {
        /// <summary>
        /// 场景名 → 质量分
        /// </summary>
        private readonly Dictionary<string, object> guids = new Dictionary<string, object>();

        private readonly Random rnd = new Random();

        /// <summary>
        /// 合成结果的文件信息
        /// </summary>
        private object VideoAssetInfo(string video)
        {
            var info = new FileInfo(video);
            // A missing file gives size 0, e.g. an existing a.mp4 of 1048576 bytes gives file
            // a.mp4 and size 1048576.
            return new { file = info.Name, size = info.Exists ? info.Length : 0, duration = MediaUtils.GetMediaDuration(video, false) };
        }

        /// <summary>
        /// folders 中是否有 folder 的上级目录
        /// </summary>
        private bool IsExistsParent(List<string> folders, string folder)
        {
            // Both paths are made absolute with exactly one trailing separator so that prefixes
            // match whole segments: C:\a\ is a prefix of C:\a\b\ but not of C:\ab\.
            var path = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            // Only a strict ancestor counts, and case is ignored: with folders [C:\a], the input
            // C:\a\b returns true, while C:\a or C:\A returns false.
            return folders.Any(f => path.StartsWith(Path.GetFullPath(f).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase)
                && !path.Equals(Path.GetFullPath(f).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// 输出目录为空时用上次保存的（AppDataService.OutputPath）
        /// </summary>
        private VideoSynthesis TryLoadLastSession()
        {
            // Only an empty box is filled, so a path the user typed is kept.
            if (string.IsNullOrEmpty(txtOutPath.Text)) txtOutPath.Text = AppDataService.OutputPath;
            // Returning this lets the setup steps be chained, e.g.
            // TryLoadLastSession().TryLoadSrtConfig().
            return this;
        }

        /// <summary>
        /// 保存输出目录为合成作品的输出目录 [Video] OutputPath
        /// </summary>
        private VideoSynthesis Save()
        {
            // The text is written as it stands, even when it is empty.
            new IniFileHelper("config.ini").IniWriteValue("Video", "OutputPath", txtOutPath.Text);
            return this;
        }

        /// <summary>
        /// 字幕设置取自字幕面板
        /// </summary>
        private VideoSynthesis TryLoadSrtConfig()
        {
            // The four settings are copied as they are at call time, so later changes in the panel
            // need another call.
            AutoAddSrt = aliyunAudioToSrt1.AutoAddSrt;
            SrtLocation = aliyunAudioToSrt1.SrtPos;
            SrtColor = aliyunAudioToSrt1.SrtColor;
            SrtForceStyle = aliyunAudioToSrt1.ForceStyle;
            return this;
        }
    }
}
