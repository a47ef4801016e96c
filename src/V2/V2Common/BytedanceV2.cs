/*
 * 火山引擎（字节跳动）长文本语音合成：提交合成任务，按任务号查询结果。
 * 服务地址读取 config.ini [Server] VolcEngineUrl，密钥读取用户设置 VolcEngineAppid/VolcEngineKeyId/VolcEngineKeySecret。
 * 返回服务端的 JSON 原文：{code, message, data:{task_id}} 与 {code, message, data:{task_status, audio(base64)}}，code 3000 为成功。
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using TikTokHelper.Common;

namespace TikTokHelper.V2.V2Common
{
    public static class BytedanceV2
    {
        /// <summary>
        /// Reads config.ini on every access. Trailing slashes are trimmed so that the "/api/v1/..."
        /// suffixes join with exactly one slash: a configured value ending in "/" still gives
        /// ".../api/v1/tts_async/submit".
        /// </summary>
        private static string VolcUrl => new IniFileHelper("config.ini").IniReadValue("Server", "VolcEngineUrl").TrimEnd('/');

        /// <summary>
        /// Builds a new dictionary on each call, so each request can add its own keys without
        /// touching another's. Unset credentials become empty strings rather than null.
        /// </summary>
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
            // Takes the credential entries first, then adds the request fields. A null format
            // falls back to "mp3", and null text or voice type are sent as empty strings.
            var param = VolcAuth();
            param["text"] = text ?? "";
            param["format"] = format ?? "mp3";
            param["voice_type"] = voiceType ?? "";
            // The POST and the config.ini read inside VolcUrl both run on a thread-pool thread.
            // The task's result is whatever string HttpHelpers.DoPost returns.
            return Task.Run(() => new HttpHelpers().DoPost(VolcUrl + "/api/v1/tts_async/submit", param));
        }

        /// <summary>
        /// 查询合成任务
        /// </summary>
        public static Task<string> VolcQueryAsync(long taskId)
        {
            var param = VolcAuth();
            // The task id is sent as a decimal string alongside the same credential fields used
            // for submission.
            param["task_id"] = taskId.ToString();
            return Task.Run(() => new HttpHelpers().DoPost(VolcUrl + "/api/v1/tts_async/query", param));
        }

        /// <summary>
        /// 当前选用的音色（接口的 voice_type，读取用户设置 VolcEngineVoiceType）
        /// </summary>
        public static Task<string> GetVoiceNameAsync()
        {
            // Already completed when returned; no request is made. An unset setting yields "".
            return Task.FromResult(Properties.Settings.Default.VolcEngineVoiceType ?? "");
        }

        /// <summary>
        /// 当前音色的显示名称（情感/普通音色枚举的 Description），设置的音色不在所选列表中时返回空字符串
        /// </summary>
        public static Task<string> GetVoiceTypeNameAsync()
        {
            var settings = Properties.Settings.Default;
            // VolcEngineTts must be exactly "emotion" to search the emotion voice enum; any other
            // value, including null, searches the normal voice enum.
            var type = settings.VolcEngineTts == "emotion" ? typeof(Enums.VolcEngineVoiceType) : typeof(Enums.VolcEngineNormalVoiceType);
            // GetField matches the enum member name case-sensitively. For example, a stored voice
            // type that names no member of the chosen enum gives null, and the method returns "".
            var field = string.IsNullOrEmpty(settings.VolcEngineVoiceType) ? null : type.GetField(settings.VolcEngineVoiceType);
            if (field == null)
            {
                return Task.FromResult("");
            }
            var attributes = (DescriptionAttribute[])field.GetCustomAttributes(typeof(DescriptionAttribute), false);
            // A member without a Description attribute falls back to its own name.
            return Task.FromResult(attributes.Length > 0 ? attributes[0].Description : field.Name);
        }
    }
}
