/*
 * 工具箱用到的 FFmpeg 处理：背景音乐、原声音量、补帧、锐化、放大到4K、格式转换、压缩、改变画面比例。
 * 每个方法运行一条 ffmpeg 命令（Config.FFmpegPath），输入输出路径中的 \ 在非 Windows 系统上换成 /。
 */
using System;
using System.Diagnostics;
using System.IO;

namespace TikTokHelper.Utils
{
    public static partial class FFmpegHelper
    {
        /// <summary>
        /// 混入背景音乐：原声不变，背景音乐按 bgmVol（0-100）的音量循环铺满视频时长，返回空串为成功，否则为错误信息
        /// </summary>
        public static string ChangeBgmVol(string sourcePath, string outPath, string bgmVol, string bgmPath)
        {
            return RunFFmpeg($"-y -i {Quote(sourcePath)} -stream_loop -1 -i {Quote(bgmPath)} -filter_complex " +
                $"\"[1:a]volume={Volume(bgmVol)}[bgm];[0:a][bgm]amix=inputs=2:duration=first:dropout_transition=0:normalize=0[a]\" " +
                $"-map 0:v -map \"[a]\" -c:v copy -c:a aac -shortest {Quote(outPath)}", outPath);
        }

        /// <summary>
        /// 修改视频声音大小，sourceVol 为 0-100（100 为原音量），返回空串为成功
        /// </summary>
        public static string ChangeSourceVol(string sourcePath, string outPath, string sourceVol)
        {
            return RunFFmpeg($"-y -i {Quote(sourcePath)} -af volume={Volume(sourceVol)} -c:v copy -c:a aac {Quote(outPath)}", outPath);
        }

        /// <summary>
        /// 补帧到60帧（混合相邻帧），返回空串为成功
        /// </summary>
        public static string To500FPS(string sourcePath, string outPath)
        {
            return RunFFmpeg($"-y -i {Quote(sourcePath)} -vf minterpolate=fps=60:mi_mode=blend -c:a copy {Quote(outPath)}", outPath);
        }

        /// <summary>
        /// 锐化，返回空串为成功
        /// </summary>
        public static string Sharpen(string sourcePath, string outPath)
        {
            return RunFFmpeg($"-y -i {Quote(sourcePath)} -vf unsharp=5:5:1.0:5:5:0.0 -c:a copy {Quote(outPath)}", outPath);
        }

        /// <summary>
        /// 等比放大到3840宽（1080P到4K），返回空串为成功
        /// </summary>
        public static string ZoomFrom1080PTo4K(string sourcePath, string outPath)
        {
            return RunFFmpeg($"-y -i {Quote(sourcePath)} -vf scale=3840:-2:flags=lanczos -c:a copy {Quote(outPath)}", outPath);
        }

        /// <summary>
        /// mov 转 mp4，成功返回 true
        /// </summary>
        public static bool MovToMp4(string sourcePath, string outPath)
        {
            return RunFFmpeg($"-y -i {Quote(sourcePath)} -c:v libx264 -c:a aac -movflags +faststart -f mp4 {Quote(outPath)}", outPath) == "";
        }

        /// <summary>
        /// 压缩视频（H.264 CRF 28，音频 96k），成功返回 true
        /// </summary>
        public static bool CompressVideo(string sourcePath, string outPath)
        {
            return RunFFmpeg($"-y -i {Quote(sourcePath)} -c:v libx264 -crf 28 -preset slow -c:a aac -b:a 96k {Quote(outPath)}", outPath) == "";
        }

        /// <summary>
        /// 加黑边把画面改成 scale 指定的比例（"9:16" 竖屏 / "16:9" 横屏），画面居中不裁剪，成功返回 true
        /// </summary>
        public static bool ChangeScale(string sourcePath, string outPath, string scale)
        {
            string[] ratio = scale.Split(':');
            int w = int.Parse(ratio[0]), h = int.Parse(ratio[1]);
            string pad = $"pad=w='max(iw,ceil(ih*{w}/{h}/2)*2)':h='max(ih,ceil(iw*{h}/{w}/2)*2)':x=(ow-iw)/2:y=(oh-ih)/2:color=black,setsar=1";
            return RunFFmpeg($"-y -i {Quote(sourcePath)} -vf \"{pad}\" -c:a copy {Quote(outPath)}", outPath) == "";
        }

        /// <summary>
        /// 0-100 的音量文本转成 ffmpeg 的倍数
        /// </summary>
        private static string Volume(string value)
        {
            double vol;
            double.TryParse(value, out vol);
            return (Math.Max(0, vol) / 100).ToString("0.##", System.Globalization.CultureInfo.InvariantCulture);
        }

        private static string Quote(string path)
        {
            if (Path.DirectorySeparatorChar == '/')
            {
                path = path.Replace('\\', '/');
            }
            return "\"" + path + "\"";
        }

        /// <summary>
        /// 运行 ffmpeg，退出码为0且生成了输出文件时返回空串，否则返回 ffmpeg 的错误输出
        /// </summary>
        private static string RunFFmpeg(string arguments, string outPath)
        {
            var info = new ProcessStartInfo(Config.FFmpegPath, "-hide_banner -loglevel error " + arguments)
            {
                UseShellExecute = false,
                CreateNoWindow = true,
                RedirectStandardError = true,
                RedirectStandardOutput = true
            };
            using (var process = Process.Start(info))
            {
                process.StandardOutput.ReadToEndAsync();
                string error = process.StandardError.ReadToEnd();
                process.WaitForExit();
                if (process.ExitCode == 0 && File.Exists(outPath))
                {
                    return "";
                }
                return string.IsNullOrEmpty(error) ? "ffmpeg exit " + process.ExitCode : error;
            }
        }
    }
}
