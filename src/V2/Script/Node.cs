/*
 * 内置脚本能力：读取 OSS 临时凭证（程序设置 config.ini [Oss]，经 STS 换取），把本地目录上传到 OSS。
 */
using Newtonsoft.Json.Linq;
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
        public bool pass { get; set; }
        public string hint { get; set; }
    }

    public static class Node
    {
        private static string Setting(string key) => new IniFileHelper("config.ini").IniReadValue("Oss", key);

        /// <summary>
        /// 读取 OSS 临时凭证，失败时抛出 STS 的错误信息
        /// </summary>
        public static OssConfigResult Builtin_Read_OSS_Config(string ossPath)
        {
            var sts = new AliyunOss(Setting("AccessKeyId"), Setting("RoleArn"), Setting("EndPoint"), Setting("Bucket"), Setting("AccessKeySecret")).GetStsToken();
            if (sts.code != 200)
                throw new Exception($"{sts.data}");
            return new OssConfigResult { data = ((JToken)sts.data).ToObject<OssConfig>() };
        }

        /// <summary>
        /// 上传本地目录下的文件到 ossPath/文件名，全部成功才通过
        /// </summary>
        public static NodeResult Builtin_Upload_OSS_File(string localDir, string ossPath)
        {
            var files = Directory.GetFiles(localDir);
            if (files.Length == 0)
                return new NodeResult { pass = false, hint = "目录为空" };
            var cfg = Builtin_Read_OSS_Config(ossPath).data;
            var bucket = Setting("Bucket");
            var oss = new AliyunOss(Setting("EndPoint"), cfg.AccessKeyId, cfg.AccessKeySecret, cfg.SecurityToken);
            if (!Task.Run(() => oss.CreateBucket(bucket)).Result)
                return new NodeResult { pass = false, hint = "存储空间不可用" };
            foreach (var file in files)
            {
                if (!oss.UploadFileToOss(file, bucket, $"{ossPath}/{Path.GetFileName(file)}", out var err))
                    return new NodeResult { pass = false, hint = err };
            }
            return new NodeResult { pass = true, hint = "" };
        }
    }
}
