/*
 * 企业矩阵发布：上传视频、绑定封面、创建作品，以及后台的素材任务（素材详情、回写发布结果）。
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Specialized;
using System.IO;

namespace TikTokHelper.Api.Account
{
    /// <summary>
    /// Each method makes one post, checks status_code (platform) or code (app server), and reports
    /// back through out parameters. On success the message is empty and the ids are filled. On
    /// failure the message is "网络异常" or the reply's message, and the ids are left empty. The vid
    /// from PostVideo is the video_id that PostPhotoBind and PostVideoCreate send. The itemId and
    /// videoId from PostVideoCreate match the fields that Syvario_DYMaterialSetPushInfo reports to
    /// the app server. Platform calls go to DouYinUrl, and material-task calls go to
    /// Config.AppServerUrl.
    /// </summary>
    public static class GA
    {
        /// <summary>
        /// 上传视频，成功时 vid 为视频编号
        /// </summary>
        public static void PostVideo(string path, out string msg, out string vid)
        {
            // Cleared first so the caller sees an empty vid on every failure path.
            vid = "";
            // Only the file name, escaped, travels in the query string. The file's bytes are the
            // raw request body.
            var reply = PlatformHttp.PostFile(PlatformHttp.DouYinUrl + "/upload?filename=" + Uri.EscapeDataString(Path.GetFileName(path)), path);
            if (reply == null || (int)reply["status_code"] != 0)
            {
                msg = reply == null ? "网络异常" : (string)reply["status_msg"];
                return;
            }
            msg = "";
            vid = (string)reply["video_id"];
        }

        /// <summary>
        /// 给上传的视频绑定封面
        /// </summary>
        public static void PostPhotoBind(string openId, string accessToken, string path, string vid, out string msg, out string photoId)
        {
            // Cleared first so the caller sees an empty photoId on every failure path.
            photoId = "";
            var reply = PlatformHttp.Post(PlatformHttp.DouYinUrl + "/photo/bind", new NameValueCollection { ["open_id"] = openId ?? "", ["access_token"] = accessToken ?? "", ["video_id"] = vid });
            if (reply == null || (int)reply["status_code"] != 0)
            {
                msg = reply == null ? "网络异常" : (string)reply["status_msg"];
                return;
            }
            msg = "";
            photoId = (string)reply["photo_id"];
        }

        /// <summary>
        /// 用上传的视频创建作品
        /// </summary>
        public static void PostVideoCreate(JObject extData, string accessToken, string openId, string vid, out string err, out string itemId, out string videoId)
        {
            itemId = "";
            videoId = "";
            // openId is sent as "uid". The cover id comes from extData.photo.id, and a missing
            // photo or text is sent as an empty string through the null-conditional and ??
            // operators.
            var reply = PlatformHttp.Post(PlatformHttp.DouYinUrl + "/publish", new NameValueCollection
            {
                ["uid"] = openId ?? "", ["access_token"] = accessToken ?? "", ["video_id"] = vid,
                ["text"] = (string)extData["text"] ?? "", ["cover_id"] = (string)extData["photo"]?["id"] ?? ""
            });
            if (reply == null || (int)reply["status_code"] != 0)
            {
                err = reply == null ? "网络异常" : (string)reply["status_msg"];
                return;
            }
            err = "";
            itemId = (string)reply["aweme_id"];
            // videoId is the vid passed in, not a value read from the reply.
            videoId = vid;
        }

        /// <summary>
        /// 素材任务详情
        /// </summary>
        public static void Syvario_DYMaterialDetail(string jobId, out string msg, out JToken data)
        {
            data = null;
            var reply = PlatformHttp.Post(Config.AppServerUrl + "/client/Douyin/materialDetail", new NameValueCollection { ["job_id"] = jobId ?? "" });
            // The app server marks success with code 0, unlike the platform's status_code.
            if (reply == null || (int)reply["code"] != 0)
            {
                msg = reply == null ? "网络异常" : (string)reply["msg"];
                return;
            }
            msg = "";
            // data is handed back as whatever JToken the server put there, without further
            // parsing.
            data = reply["data"];
        }

        /// <summary>
        /// 回写素材任务里一个账号的发布结果
        /// </summary>
        public static void Syvario_DYMaterialSetPushInfo(string sid, string jobId, string itemId, string videoId, string openId, out JToken data, out string res)
        {
            var reply = PlatformHttp.Post(Config.AppServerUrl + "/client/Douyin/materialSetPushInfo", new NameValueCollection
            {
                ["sid"] = sid ?? "", ["job_id"] = jobId ?? "", ["item_id"] = itemId ?? "", ["video_id"] = videoId ?? "", ["open_id"] = openId ?? ""
            });
            // There is no code check here: res holds the server's msg whether or not the write
            // succeeded, so callers must judge the result from res and data.
            res = reply == null ? "网络异常" : (string)reply["msg"];
            // data is null only when the request itself failed.
            data = reply?["data"];
        }
    }
}
