/*
 * Bundles the settings for one short-video upload in public fields, then hands them to
 * DouYinHelper.DouYinVideoHelper for a DouYin or a KuaiShou upload. Callers set the fields first
 * and then call one of the two upload methods. Each method returns the helper's success flag and
 * passes back its message. Before a DouYin upload, mentionsUidArr turns the mentions text into a
 * JSON-like array, building it in the two private fields, which each call resets.
 */
using System;
using System.Linq;

namespace TikTokHelper.TKSDK
{
    public class DouYinVideoUpload
    {
        /// <summary>
        /// UID
        /// </summary>
        public string douYinUid;
        /// <summary>
        /// 默认视频文件夹
        /// </summary>
        public string video_DefaultDir;
        /// <summary>
        /// 创意视频文件夹
        /// </summary>
        public string video_IdeaDir;
        /// <summary>
        /// 抖音昵称
        /// </summary>
        public string douYin_Nickname;
        /// <summary>
        /// 视频类型
        /// </summary>
        public int anchorType;
        /// <summary>
        /// 商品链接
        /// </summary>
        public string videoLink;
        /// <summary>
        /// 推广地址
        /// </summary>
        public string poiId;
        /// <summary>
        /// 推广地址名称
        /// </summary>
        public string poiName;

        /// <summary>
        /// 话题
        /// </summary>
        public string textTag;

        /// <summary>
        /// 话题ID
        /// </summary>
        public string challengeId;

        /// <summary>
        /// 提及
        /// </summary>
        public string mentions;

        /// <summary>
        /// Hold the output of the latest mentionsUidArr call; a failed parse can leave them partly
        /// filled with the entries that came before the bad one.
        /// </summary>
        private string _mentionName = "";
        private string _mentionId = "";

        /// <summary>
        /// 抖音视频上传
        /// </summary>
        /// <param name="uploadMsg">发布成功的抖音视频链接</param>
        /// <returns>成功true</returns>
        public bool DouYinUpload(out string uploadMsg)
        {
            // A null mentions value becomes an empty string, which mentionsUidArr reports as the
            // format-error array, so the helper receives that array whenever there are no
            // mentions.
            return DouYinHelper.DouYinVideoHelper.DouYinUpload(douYinUid, video_DefaultDir, video_IdeaDir, douYin_Nickname, anchorType, videoLink, poiId, poiName, textTag, challengeId, mentionsUidArr(mentions ?? ""), out uploadMsg);
        }

        /// <summary>
        /// 处理提及到的@对象信息
        /// 格式:抖音号名称,抖音号ID|抖音号名称,抖音号ID
        /// </summary>
        /// <param name="mentionsUid">对象信息</param>
        /// <returns>Json格式String[-1,"格式错误"]</returns>
        private string mentionsUidArr(string mentionsUid)
        {
            string result = "";
            // Resetting here keeps entries from an earlier call out of this result.
            _mentionName = _mentionId = "";
            string[] uidArr, item;
            // Any '|' selects the multi-entry path; without one the whole text must be a single
            // name,id pair.
            if (mentionsUid.Contains("|"))
            {
                uidArr = mentionsUid.Split('|');
                // Example: "Alice,12|Bob,34" yields "@Alice @Bob " and two span/link fragments,
                // while "Alice,12|" fails on its empty last segment.
                for (var i = 0; i < uidArr.Length; i++)
                {
                    item = uidArr[i].Split(',');
                    // An entry must split into exactly two parts, so a name containing a comma
                    // fails here.
                    if (item.Length == 2)
                    {
                        // An id that does not parse leaves href at 0, so the check below rejects
                        // it along with zero and negative ids; the markup uses the original id
                        // text, not the parsed value.
                        float.TryParse(item[1], out var href);
                        if (!string.IsNullOrEmpty(item[0]) && href > 0)
                        {
                            _mentionName = _mentionName + "@" + item[0] + " ";
                            _mentionId = _mentionId + "<span><a href='#/search?recType=1&keyword=" + item[1] + "' title='" + item[0] + "'>@" + item[0] + "</a></span>";
                        }
                        else
                        {
                            // The first bad entry stops the loop; entries already appended stay in
                            // the fields but are not returned.
                            result = "0";
                            break;
                        }
                    }
                    else
                    {
                        result = "0";
                        break;
                    }
                }
            }
            else
            {
                // An empty string splits into one element and so is rejected below.
                uidArr = mentionsUid.Split(',');
                if (uidArr.Length == 2)
                {
                    float.TryParse(uidArr[1], out var href);
                    if (!string.IsNullOrEmpty(uidArr[0]) && href > 0)
                    {
                        _mentionName = _mentionName + "@" + uidArr[0] + " ";
                        _mentionId = _mentionId + "<span><a href='#/search?recType=1&keyword=" + uidArr[1] + "' title='" + uidArr[0] + "'>@" + uidArr[0] + "</a></span>";
                    }
                    else
                    {
                        result = "0";
                    }
                }
                else
                {
                    result = "0";
                }
            }
            // Success returns [names, markup, {}]; any failure returns [-1, "格式错误"] instead.
            if (result == "0")
            {
                result = "[-1, \"格式错误\"]";
            }
            else
            {
                result = "[\"" + _mentionName + "\",\"" + _mentionId + "\",{}]";
            }
            return result;
        }

        #region 快手视频上传

        /// <summary>
        /// 快手视频上传
        /// </summary>
        /// <param name="uploadMsg">发布成功的快手视频链接</param>
        /// <returns>成功true</returns>
        public bool KuaiShouUpload(out string uploadMsg)
        {
            // Only the UID, default folder and nickname are forwarded; the idea folder, link,
            // location, topic and mention fields play no part in this upload.
            return DouYinHelper.DouYinVideoHelper.KuaiShouUpload(douYinUid, video_DefaultDir, douYin_Nickname, out uploadMsg);
        }
        #endregion
    }
}
