/*
 * 绿幕合成：日志、界面风格、显示时刷新背景视频数、语音识别生成字幕。
 */
using System;
using System.IO;
using System.Text;
using TikTokHelper.V2.Classes.Base;
using TikTokHelper.V2.Parts.Tools;

namespace TikTokHelper.V2.Parts.Video
{
    public partial class VideoGreenScreenSynthesis
    {
        /// <summary>
        /// 界面风格：agora 时已有成品删除后重做
        /// </summary>
        public UseUIStyle UI_Style { get; set; } = UseUIStyle.agora;

        /// <summary>
        /// 待识别的音频/视频
        /// </summary>
        public string AfterRecognized_media { get; set; }

        /// <summary>
        /// 写一行日志（任意线程）
        /// </summary>
        public void AppendLog(string log)
        {
            listBox_Log.WriteLog(log);
        }

        /// <summary>
        /// 清空日志后写一行
        /// </summary>
        public void ResetLog(string log)
        {
            listBox_Log.ClearLog();
            listBox_Log.WriteLog(log);
        }

        /// <summary>
        /// 显示时刷新背景视频文件夹中的 mp4 数
        /// </summary>
        private void VideoTemplateSynthesis_VisibleChanged(object sender, EventArgs e)
        {
            // The label keeps its old text while hidden or when bgVideoFolder is missing, and only
            // files matching the .mp4 extension are counted.
            if (this.Visible && Directory.Exists(bgVideoFolder))
                labBgVideoCount.Text = $"背景视频：{TikTokHelper.V2.Parts.TKHelper.FileHelper.GetFiles(bgVideoFolder, new[] { ".mp4" }).Count}个";
        }

        /// <summary>
        /// 识别视频语音，字幕写到视频旁同名 .srt，返回字幕路径；没有识别到为 ""
        /// </summary>
        private string callOne(string video)
        {
            // The subtitle path only swaps the extension, e.g. D:\a\clip.mp4 gives D:\a\clip.srt,
            // in the same folder as the video.
            var srt = Path.ChangeExtension(video, ".srt");
            var asr = AliyunAudioToSrt.CreateInstance();
            // The audio is decoded from the video first and the result goes straight into
            // ToSrtFile.
            asr.ToSrtFile(asr.DecodingWaveAudio(video), srt);
            // Success is judged only by whether the .srt exists afterwards, not by any return
            // value.
            return File.Exists(srt) ? srt : "";
        }

        /// <summary>
        /// 识别 AfterRecognized_media 的语音，返回 base64 编码的 SRT 字幕内容
        /// </summary>
        public string GetAudioText()
        {
            // A GUID file name in the temp folder keeps concurrent calls apart and writes nothing
            // beside the source media.
            var srt = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".srt");
            var asr = AliyunAudioToSrt.CreateInstance();
            asr.ToSrtFile(asr.DecodingWaveAudio(AfterRecognized_media), srt);
            // If no file was produced, "" is returned and there is nothing to delete.
            if (!File.Exists(srt)) return "";
            // The raw file bytes are encoded, so the caller gets the SRT in whatever text encoding
            // ToSrtFile wrote.
            var text = Convert.ToBase64String(File.ReadAllBytes(srt));
            File.Delete(srt);
            return text;
        }
    }
}
