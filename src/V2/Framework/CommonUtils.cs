/*
 * 通用方法：时间戳、提示框、字符串判断。
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace TikTokHelper.V2.Framework
{
    /// <summary>
    /// Small shared helpers for Unix seconds from a DateTime, a wrap-to-int cast, null-tolerant
    /// case-insensitive string equality and path existence checks. CommonMessageBox is a thin
    /// wrapper whose two-argument Show adds OK and Cancel buttons.
    /// </summary>
    public static class CommonUtils
    {
        /// <summary>
        /// 时间转 Unix 时间戳（秒）
        /// </summary>
        public static long DateTimeToStamp(DateTime time)
        {
            // The time is converted to UTC first, so a Local or Unspecified time is treated as
            // local. The cast truncates, so 00:01:30.9 UTC on 1970-01-01 gives 90.
            return (long)(time.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
        }

        /// <summary>
        /// 时间戳转 int（超出范围时取低位）
        /// </summary>
        public static int ToInt(this long value)
        {
            // Keeps the low 32 bits: 4294967301 becomes 5, and 2147483648 becomes -2147483648.
            return unchecked((int)value);
        }

        /// <summary>
        /// 忽略大小写比较
        /// </summary>
        public static bool E(this string value, string other)
        {
            // Null is mapped to empty, so null and "" compare equal.
            return string.Equals(value ?? "", other ?? "", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// 路径是已存在的文件或目录
        /// </summary>
        public static bool Exist(this string path)
        {
            return path.ExistFile() || path.ExistDirectory();
        }

        public static bool ExistFile(this string path)
        {
            // Null or empty paths return false without touching the file system.
            return !string.IsNullOrEmpty(path) && File.Exists(path);
        }

        public static bool ExistDirectory(this string path)
        {
            return !string.IsNullOrEmpty(path) && Directory.Exists(path);
        }
    }

    /// <summary>
    /// 提示框：有标题时为确认框（确定/取消）
    /// </summary>
    public static class CommonMessageBox
    {
        public static DialogResult Show(string text)
        {
            return MessageBox.Show(text);
        }

        public static DialogResult Show(string text, string title)
        {
            return MessageBox.Show(text, title, MessageBoxButtons.OKCancel);
        }
    }
}
