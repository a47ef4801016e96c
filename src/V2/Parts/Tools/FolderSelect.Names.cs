/*
 * 目录选择：目录、说明文字与目录改变事件（工具页使用的名字）。
 */
using System;

namespace TikTokHelper.V2.Parts.Tools
{
    public partial class FolderSelect
    {
        /// <summary>
        /// 目录改变后触发
        /// </summary>
        public event Action FolderPathChanged
        {
            // The event forwards to the _SelectPathChange property, so handlers added here share
            // one delegate with cmbPath.Change. Assigning Change replaces every handler added
            // through this event.
            add { this._SelectPathChange += value; }
            remove { this._SelectPathChange -= value; }
        }

        /// <summary>
        /// 当前所选目录
        /// </summary>
        public string FolderPath
        {
            // Folder, FolderPath, SeletedPath and Path all return the same trimmed text-box value.
            get { return this.SelectePath; }
            set { this.SetPath(value); }
        }

        /// <summary>
        /// 当前所选目录（批量合成页使用的名字）
        /// </summary>
        public string SeletedPath => this.SelectePath;

        /// <summary>
        /// 目录的说明（如“视频文件夹”），用于提示
        /// </summary>
        public string Description { get; set; } = "文件夹";

        /// <summary>
        /// 当前所选目录（同 FolderPath）
        /// </summary>
        public string Path => this.SelectePath;

        /// <summary>
        /// 目录框：Change 为目录改变后执行的动作（同 _SelectPathChange）
        /// </summary>
        public PathBox cmbPath => new PathBox(this);

        /// <summary>
        /// Holds only its owner. Each read of cmbPath builds a new PathBox, but every one of them
        /// reads and writes the same owner delegate.
        /// </summary>
        public class PathBox
        {
            private readonly FolderSelect owner;

            public PathBox(FolderSelect owner)
            {
                this.owner = owner;
            }

            public Action Change
            {
                get { return owner._SelectPathChange; }
                // This is a plain assignment, not +=, so it drops any handlers already attached.
                set { owner._SelectPathChange = value; }
            }
        }
    }
}
