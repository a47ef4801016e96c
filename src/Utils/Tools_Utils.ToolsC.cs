/*
 * 输出文件名：不带扩展名的文件名加上输出格式扩展名。
 */
namespace TikTokHelper.Utils
{
    public static partial class Tools_Utils
    {
        /// <summary>
        /// 输出文件名（.mp4）
        /// </summary>
        public static string GetOutputPathExt(string name)
        {
            return name + ".mp4";
        }
    }
}
