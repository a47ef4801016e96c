/*
 * 文件选择：FileName 为所选文件，未选时为 请选择文本文件；改变时执行 FileNameChanged。
 */
using System;

namespace TikTokHelper.V2.Parts.Tools
{
    public partial class FileSelect
    {
        /// <summary>
        /// Placeholder text that the getter returns until a file is chosen, so FileName reads as
        /// this text rather than null before the first set.
        /// </summary>
        private string fileName = "请选择文本文件";

        public event Action FileNameChanged;

        /// <summary>
        /// 所选文件
        /// </summary>
        public string FileName
        {
            get { return fileName; }
            // Each set stores the value, passes it to FilePathValue, and then raises
            // FileNameChanged. Listeners therefore already see the new value, and the event fires
            // even when the value is unchanged.
            set
            {
                fileName = value;
                this.FilePathValue = value;
                FileNameChanged?.Invoke();
            }
        }
    }
}
