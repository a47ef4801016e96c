/*
 * 模板服务接口：模板作者提交申请等，表单提交到 Config.AppServerUrl 下的 /xmp 路径。
 */
using Newtonsoft.Json.Linq;

namespace TikTokHelper.V2.Server.API
{
    /// <summary>
    /// 模板服务请求参数
    /// </summary>
    public class XmpBean
    {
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

    public static class xmpService
    {
        /// <summary>
        /// 申请成为模板作者；Data 为 0 可打开作者页面，为 7 需先上传头像
        /// </summary>
        public static XmpResult<int> ShareCreator(XmpBean bean) => Call("/xmp/shareCreator", bean);

        /// <summary>
        /// 上传头像后再次申请，ext 为 header
        /// </summary>
        public static XmpResult<int> ShareCreatorV1(XmpBean bean) => Call("/xmp/shareCreatorV1", bean);

        private static XmpResult<int> Call(string path, XmpBean bean)
        {
            JObject r = global::TikTokHelper.V2.API.调用接口(path, bean);
            return new XmpResult<int> { IsSuccess = (bool?)r["IsSuccess"] ?? false, Data = (int?)r["Data"] ?? 0, Message = (string)r["Message"] };
        }
    }
}
