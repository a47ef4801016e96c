/*
 * 目录选择：图片转视频使用的名字（Folder、Check）。
 */
using System.IO;

namespace TikTokHelper.V2.Parts.Tools
{
    public partial class FolderSelect
    {
        /// <summary>
        /// 当前所选目录
        /// </summary>
        public string Folder
        {
            get { return this.SelectePath; }
            set { this.SetPath(value); }
        }

        /// <summary>
        /// 检查目录，不存在时抛出“说明+不存在”
        /// </summary>
        public void Check()
        {
            // The null-or-empty test runs before Directory.Exists. Text of only spaces is trimmed
            // to "" by SelectePath and fails here. With the default Description, the message is
            // "文件夹不存在".
            if (string.IsNullOrEmpty(this.Folder) || !Directory.Exists(this.Folder))
            {
                throw new DirectoryNotFoundException(this.Description + "不存在");
            }
        }
    }
}
