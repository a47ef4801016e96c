/*
 * 模板服务接口：模板作者提交申请等，表单提交到 Config.AppServerUrl 下的 /xmp 路径。
 */
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace TikTokHelper.V2.Server.API
{
    /// <summary>
    /// 模板服务请求参数
    /// </summary>
    public class XmpBean
    {
        /// <summary>
        /// Fields are passed as the request body. ext is set to header on the second author
        /// application.
        /// </summary>
        public string tid { get; set; }
        public string mobile { get; set; }
        public string ext { get; set; }
    }

    /// <summary>
    /// 模板服务返回结果
    /// </summary>
    public class XmpResult<T>
    {
        public bool IsSuccess { get; set; }
        public T Data { get; set; }
        public string Message { get; set; }
    }

    /// <summary>
    /// 分享者上传的视频详情
    /// </summary>
    public class ShareVideoDetail
    {
        public string AmFilename { get; set; }
        public string AmPath { get; set; }
        public string AvClarity { get; set; }
        public string AvExt { get; set; }
        public string AvFilename { get; set; }
        public string AvPath { get; set; }
        public string AvResolution { get; set; }
    }

    /// <summary>
    /// 模板场景：序号与描述
    /// </summary>
    public class TemplateScene
    {
        public int index { get; set; }
        public string desc { get; set; }
    }

    /// <summary>
    /// There are two Call helpers. The generic one converts Data only on success. The int one reads
    /// Data whatever IsSuccess is.
    /// </summary>
    public static class xmpService
    {
        public static XmpResult<ShareVideoDetail> UserShareVideoDetail(string tid) => Call<ShareVideoDetail>("/xmp/userShareVideoDetail", new XmpBean { tid = tid });

        public static XmpResult<List<TemplateScene>> TemplateByScene(XmpBean bean) => Call<List<TemplateScene>>("/xmp/templateByScene", bean);

        private static XmpResult<T> Call<T>(string path, XmpBean bean)
        {
            JObject r = global::TikTokHelper.V2.API.调用接口(path, bean);
            // A missing or null IsSuccess counts as failure.
            bool ok = (bool?)r["IsSuccess"] ?? false;
            // Data is converted only when IsSuccess is true, so a failed reply never touches it.
            // Message is null when the reply has none.
            return new XmpResult<T> { IsSuccess = ok, Data = ok ? r["Data"].ToObject<T>() : default(T), Message = (string)r["Message"] };
        }

        /// <summary>
        /// 申请成为模板作者；Data 为 0 可打开作者页面，为 7 需先上传头像
        /// </summary>
        public static XmpResult<int> ShareCreator(XmpBean bean) => Call("/xmp/shareCreator", bean);

        /// <summary>
        /// 上传头像后再次申请，ext 为 header
        /// </summary>
        public static XmpResult<int> ShareCreatorV1(XmpBean bean) => Call("/xmp/shareCreatorV1", bean);

        /// <summary>
        /// Used when no type argument is given. A missing Data reads as 0, which callers cannot
        /// tell apart from a real 0 that allows opening the author page.
        /// </summary>
        private static XmpResult<int> Call(string path, XmpBean bean)
        {
            JObject r = global::TikTokHelper.V2.API.调用接口(path, bean);
            return new XmpResult<int> { IsSuccess = (bool?)r["IsSuccess"] ?? false, Data = (int?)r["Data"] ?? 0, Message = (string)r["Message"] };
        }
    }
}
