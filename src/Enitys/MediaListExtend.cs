/*
 * 发布任务视频列表中的一项。
 */
namespace TikTokHelper.Enitys
{
    public class MediaListExtend
    {
        /// <summary>
        /// VIDEO 视频文件
        /// </summary>
        public string type { get; set; }
        public string file_path { get; set; }
        /// <summary>
        /// 生成方式：CROP、CROPZOOM 为裁剪
        /// </summary>
        public string genType { get; set; }
    }
}
