/*
 * 火山引擎（字节跳动）长文本语音合成：提交合成任务，按任务号查询结果。
 * 服务地址读取 config.ini [Server] VolcEngineUrl，密钥读取用户设置 VolcEngineAppid/VolcEngineKeyId/VolcEngineKeySecret。
 * 返回服务端的 JSON 原文：{code, message, data:{task_id}} 与 {code, message, data:{task_status, audio(base64)}}，code 3000 为成功。
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using TikTokHelper.Common;

namespace TikTokHelper.V2.V2Common
{
    public static class BytedanceV2
    {
        private static string VolcUrl => new IniFileHelper("config.ini").IniReadValue("Server", "VolcEngineUrl").TrimEnd('/');

        private static Dictionary<string, string> VolcAuth()
        {
            var settings = Properties.Settings.Default;
            return new Dictionary<string, string>
            {
                { "appid", settings.VolcEngineAppid ?? "" },
                { "access_key", settings.VolcEngineKeyId ?? "" },
                { "secret_key", settings.VolcEngineKeySecret ?? "" },
            };
        }

        /// <summary>
        /// 提交语音合成任务
        /// </summary>
        public static Task<string> VolcSubmitTaskAsync(string text, string format, string voiceType)
        {
            var param = VolcAuth();
            param["text"] = text ?? "";
            param["format"] = format ?? "mp3";
            param["voice_type"] = voiceType ?? "";
            return Task.Run(() => new HttpHelpers().DoPost(VolcUrl + "/api/v1/tts_async/submit", param));
        }

        /// <summary>
        /// 查询合成任务
        /// </summary>
        public static Task<string> VolcQueryAsync(long taskId)
        {
            var param = VolcAuth();
            param["task_id"] = taskId.ToString();
            return Task.Run(() => new HttpHelpers().DoPost(VolcUrl + "/api/v1/tts_async/query", param));
        }
    }
}
