/*
 * 目录选择：按 FolderPath 读写所选目录，Description 为提示中的目录名称。
 */
namespace TikTokHelper.V2.Parts.Tools
{
    public partial class FolderSelect
    {
        /// <summary>
        /// 所选目录
        /// </summary>
        public string FolderPath
        {
            get { return this.SelectePath; }
            set { this.SetPath(value); }
        }

        /// <summary>
        /// 目录名称（如 输出目录）
        /// </summary>
        public string Description { get; set; } = "目录";
    }
}
