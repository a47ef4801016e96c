/*
 * 发布任务（TaskSet）中视频链接部分的账号和视频列表。
 */
using System.Collections.Generic;
using TikTokHelper.Enitys;

namespace TikTokHelper.V2.Parts.AutoTask
{
    public partial class VideoLinks
    {
        private List<MediaListExtend> mediaList = new List<MediaListExtend>();

        /// <summary>
        /// 选中的抖音账号（与 selDouYinAccountUid 为同一个值）
        /// </summary>
        public string selDouyinAccountUid
        {
            get { return selDouYinAccountUid; }
            set { selDouYinAccountUid = value; }
        }

        public void SetMediaList(List<MediaListExtend> list)
        {
            mediaList = list ?? new List<MediaListExtend>();
        }

        public List<MediaListExtend> GetMediaList()
        {
            return mediaList;
        }
    }
}
