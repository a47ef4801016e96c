/*
 * 发布任务（TaskSet）中视频链接部分的账号和视频列表；视频文件夹选择后，列表为文件夹中的视频。
 */
using System.Collections.Generic;
using System.Windows.Forms;
using TikTokHelper.Enitys;
using TikTokHelper.V2.Parts.Tasks;
using TikTokHelper.V2.Parts.Tools;

namespace TikTokHelper.V2.Parts.AutoTask
{
    public partial class VideoLinks
    {
        /// <summary>
        /// Starts empty and is never null, because SetMediaList turns a null list into an empty
        /// one.
        /// </summary>
        private List<MediaListExtend> mediaList = new List<MediaListExtend>();
        private FolderSelect videoFolder;

        /// <summary>
        /// 选中的抖音账号（与 selDouYinAccountUid 为同一个值）
        /// </summary>
        public string selDouyinAccountUid
        {
            // Reads and writes the same backing member as selDouYinAccountUid; the two names
            // differ only in letter case.
            get { return selDouYinAccountUid; }
            set { selDouYinAccountUid = value; }
        }

        public void SetMediaList(List<MediaListExtend> list)
        {
            mediaList = list ?? new List<MediaListExtend>();
        }

        public List<MediaListExtend> GetMediaList()
        {
            // Returns the held list itself, not a copy, so a caller's changes show up in this
            // control's list.
            return mediaList;
        }

        /// <summary>
        /// 视频选择：选定文件夹后，文件夹中的视频（mp4、mov、flv）成为视频列表
        /// </summary>
        private void InitVideoPicker()
        {
            videoFolder = new FolderSelect { Name = "videoFolder", Description = "视频文件夹", Dock = DockStyle.Top, Height = 48 };
            // Each folder change replaces the whole media list with Db.FolderVideos for the new
            // path; nothing is merged with the earlier list.
            videoFolder.FolderPathChanged += () =>
            {
                SetMediaList(Db.FolderVideos(videoFolder.FolderPath));
            };
            // 放在地点与链接之上
            this.Controls.Add(videoFolder);
        }
    }
}
