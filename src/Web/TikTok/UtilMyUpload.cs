/*
 * 上传页用到的网页脚本（按名字取）、浏览器 Cookie 的检查结果与网页接口的回复。
 */
using System.Collections.Generic;

namespace TikTokHelper.Web.TikTok
{
    public static class UtilMyUpload
    {
        /// <summary>
        /// 上传页脚本：SetUploadLocal 本地上传、removeInputPanel 去掉标题输入框、douyinautocover 自动封面。
        /// 脚本正文不在本仓库中，各项为空脚本。
        /// </summary>
        public static Dictionary<string, string> MyScriptString()
        {
            // A new dictionary is built on each call, so callers may modify it. Lookups use the
            // default case-sensitive comparer.
            return new Dictionary<string, string>
            {
                ["SetUploadLocal"] = "",
                ["removeInputPanel"] = "",
                ["douyinautocover"] = ""
            };
        }
    }

    /// <summary>
    /// 浏览器 Cookie 的检查结果
    /// </summary>
    public class BrowserCookie
    {
        public bool IsLogin { get; set; }
        public string Uid { get; set; }
    }

    /// <summary>
    /// Generic reply wrapper holding a success flag, a payload of type T and a message string, all
    /// settable.
    /// </summary>
    public class V2Response<T>
    {
        public bool success { get; set; }
        public T data { get; set; }
        public string msg { get; set; }
    }
}
