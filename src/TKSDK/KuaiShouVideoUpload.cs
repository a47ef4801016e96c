/*
 * Holds the upload settings as public fields. DouYinUpload only logs the two folder paths under a
 * randomly numbered log name, then reports success with an empty message.
 */
using Newtonsoft.Json.Linq;

using static TikTokHelper.Api.DouYinAPI;

namespace TikTokHelper.TKSDK
{
    public class KuaiShouVideoUpload
    {

        public string douYinUid;

        public string video_DefaultDir;   //视频文件夹路径

        public string video_IdeaDir;       //视频创意文件夹路径

        public string douYin_Nickname;

        /// <summary>
        /// Anchor mode number, set by the caller.
        /// </summary>
        public int anchorType;

        public JObject videoLink;

        public string poiId; //POIID
        public string poiName; //POI名称

        public string textTag;  //活动口令：#日常记录

        public string challengeId;//话题Challenge id


        public bool DouYinUpload(out string uploadMsg)
        {
            uploadMsg = "";
            // //===================上传视频==================
            var glIndex = CommonUtils.GenRadomInt(0, 10000);
            // The log name takes a random suffix from GenRadomInt(0, 10000), so separate calls
            // usually write to separate logs.
            var defaultUploadMsg = new LogUtil.LogMessage("", "原创视频上传日志_" + glIndex);
            bool isUploadSuccess = false;
            LogUtil.LogInfo("获取" + video_DefaultDir, defaultUploadMsg);
            LogUtil.LogInfo("获取" + video_IdeaDir, defaultUploadMsg);

            // Always returns true with an empty uploadMsg; isUploadSuccess is not read.
            return true;
        }
    }
}
