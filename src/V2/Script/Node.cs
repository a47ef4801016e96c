/*
 * 内置脚本能力：读取 OSS 临时凭证（程序设置 config.ini [Oss]，经 STS 换取），把本地目录上传到 OSS。
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TikTokHelper.V2.Objects;
using System;
using System.IO;
using System.Threading.Tasks;
using TikTokHelper.AliOSS;
using TikTokHelper.V2.V2Common;

namespace TikTokHelper.V2.Script
{
    /// <summary>
    /// OSS 临时凭证
    /// </summary>
    public class OssConfig
    {
        public string AccessKeyId { get; set; }
        public string AccessKeySecret { get; set; }
        public string SecurityToken { get; set; }
        public string Expiration { get; set; }
    }

    public class OssConfigResult
    {
        public OssConfig data { get; set; }
    }

    public class NodeResult
    {
        /// <summary>
        /// hint carries the reason shown to the user when pass is false; on success it is an empty
        /// string.
        /// </summary>
        public bool pass { get; set; }
        public string hint { get; set; }
    }

    public class NodeDataResult
    {
        public string Data { get; set; }
    }

    public static class Node
    {
        /// <summary>
        /// 模板保存目录下含 {jobId} 视频的解压目录
        /// </summary>
        private static string JobDir(string jobId)
        {
            // Returns null when the template folder is missing, so every caller must handle a null
            // directory.
            if (!Directory.Exists(Configs.UserTemplatePath))
                return null;
            // Searches all subfolders for files named jobId with any extension and keeps only
            // video files. When several folders match, the one written most recently wins.
            return Directory.GetFiles(Configs.UserTemplatePath, jobId + ".*", SearchOption.AllDirectories)
                .Where(f => global::TikTokHelper.V2.Parts.Tools.Utils.IsVideoFile(f))
                .Select(Path.GetDirectoryName)
                .OrderByDescending(Directory.GetLastWriteTime)
                .FirstOrDefault();
        }

        /// <summary>
        /// 校验模板脚本：模板 JSON 可解析、含场景，且其资源都在解压目录的 data 下；通过后把视频和脚本放入 Configs.UserHelperVideoPath 供编辑器使用
        /// </summary>
        public static NodeResult Verify_Build_Script(RenderRequest request, Control owner)
        {
            string dir = JobDir(request.jobId);
            if (dir == null)
                return new NodeResult { pass = false, hint = $"找不到模板视频：{request.jobId}" };
            AmRoot root;
            try
            {
                // A null template becomes an empty string, which deserializes to null. That case
                // is reported as having no scenes rather than as a format error.
                root = JsonConvert.DeserializeObject<AmRoot>(request.data?.template ?? "");
            }
            catch (JsonException ex)
            {
                return new NodeResult { pass = false, hint = $"模板脚本格式错误：{ex.Message}" };
            }
            if (root == null || root.Scenes == null || root.Scenes.Count == 0)
                return new NodeResult { pass = false, hint = "模板脚本没有场景" };
            // Each resource path is resolved under the job folder's data subfolder. All missing
            // paths are collected, so the hint lists them together.
            var missing = (root.resources ?? new List<Resources>()).Where(r => !File.Exists(Path.Combine(dir, "data", r.path))).Select(r => r.path).ToList();
            if (missing.Count > 0)
                return new NodeResult { pass = false, hint = $"模板缺少资源：{string.Join("，", missing)}" };
            // Only the job folder itself is searched, not its subfolders. JobDir chose this folder
            // because it holds such a video.
            var video = Directory.GetFiles(dir, request.jobId + ".*").First(f => global::TikTokHelper.V2.Parts.Tools.Utils.IsVideoFile(f));
            Directory.CreateDirectory(Configs.UserHelperVideoPath);
            // The copy overwrites any existing file, and the target is named .mp4 whatever the
            // source extension is.
            File.Copy(video, Path.Combine(Configs.UserHelperVideoPath, request.jobId + ".mp4"), true);
            // The script is saved under the name given in data.json, overwriting any existing file
            // of that name.
            File.WriteAllText(Path.Combine(Configs.UserHelperVideoPath, request.data.json + ".json"), request.data.template);
            return new NodeResult { pass = true, hint = "" };
        }

        /// <summary>
        /// 模板解压目录中的背景音乐，Data 为完整路径，没有时为空
        /// </summary>
        public static NodeDataResult Engin_Verify_Music_Exist(RenderRequest request)
        {
            string dir = JobDir(request.jobId);
            string[] audio = { ".mp3", ".m4a", ".aac", ".wav" };
            // Takes the first file in the job folder whose extension matches, ignoring case. When
            // there are several, the order is whatever the file system returns.
            return new NodeDataResult { Data = dir == null ? "" : Directory.GetFiles(dir).FirstOrDefault(f => audio.Contains(Path.GetExtension(f).ToLowerInvariant())) ?? "" };
        }

        /// <summary>
        /// 清空目录中的文件和子目录（目录本身保留）
        /// </summary>
        public static NodeResult Builtin_Delete_Dir(string dir)
        {
            // Throws if the directory does not exist or an entry is locked; anything already
            // deleted stays deleted.
            foreach (var file in Directory.GetFiles(dir))
                File.Delete(file);
            foreach (var sub in Directory.GetDirectories(dir))
                Directory.Delete(sub, true);
            return new NodeResult { pass = true, hint = "" };
        }

        /// <summary>
        /// Reads config.ini again on each call.
        /// </summary>
        private static string Setting(string key) => new IniFileHelper("config.ini").IniReadValue("Oss", key);

        /// <summary>
        /// 读取 OSS 临时凭证，失败时抛出 STS 的错误信息
        /// </summary>
        public static OssConfigResult Builtin_Read_OSS_Config(string ossPath)
        {
            // Sends the [Oss] settings to request a temporary STS token.
            var sts = new AliyunOss(Setting("AccessKeyId"), Setting("RoleArn"), Setting("EndPoint"), Setting("Bucket"), Setting("AccessKeySecret")).GetStsToken();
            if (sts.code != 200)
                throw new Exception($"{sts.data}");
            // Fields of the returned data bind to OssConfig by name.
            return new OssConfigResult { data = ((JToken)sts.data).ToObject<OssConfig>() };
        }

        /// <summary>
        /// 上传本地目录下的文件到 ossPath/文件名，全部成功才通过
        /// </summary>
        public static NodeResult Builtin_Upload_OSS_File(string localDir, string ossPath)
        {
            // Only top-level files are uploaded and subfolders are ignored. An empty folder fails
            // before any credentials are requested.
            var files = Directory.GetFiles(localDir);
            if (files.Length == 0)
                return new NodeResult { pass = false, hint = "目录为空" };
            // Requests fresh temporary credentials on every call. If the STS request fails, its
            // exception reaches the caller.
            var cfg = Builtin_Read_OSS_Config(ossPath).data;
            var bucket = Setting("Bucket");
            var oss = new AliyunOss(Setting("EndPoint"), cfg.AccessKeyId, cfg.AccessKeySecret, cfg.SecurityToken);
            // CreateBucket runs on the thread pool and this thread waits for it. A false result
            // stops before any upload.
            if (!Task.Run(() => oss.CreateBucket(bucket)).Result)
                return new NodeResult { pass = false, hint = "存储空间不可用" };
            foreach (var file in files)
            {
                // Stops at the first failed file and leaves earlier uploads in place. The object
                // key is ossPath, a slash and the file name, e.g. a/b.png for ossPath a.
                if (!oss.UploadFileToOss(file, bucket, $"{ossPath}/{Path.GetFileName(file)}", out var err))
                    return new NodeResult { pass = false, hint = err };
            }
            return new NodeResult { pass = true, hint = "" };
        }
    }
}
