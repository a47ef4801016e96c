/*
 * 账号与作品页面用的小工具：时间戳/文件时间格式化、正则取值、多选文件夹、
 * 卡片包装、单例窗体与文件夹图标。
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace TikTokHelper.Utils
{
    public static partial class Utilities
    {
        /// <summary>
        /// Unix 秒时间戳转本地时间文本
        /// </summary>
        public static string GetTimeStampToConventional(long timeStamp) =>
            DateTimeOffset.FromUnixTimeSeconds(timeStamp).LocalDateTime.ToString("yyyy-MM-dd HH:mm:ss");

        /// <summary>
        /// 文件的最后修改时间
        /// </summary>
        public static string GetFileDateTime(string path) => File.GetLastWriteTime(path).ToString("yyyy-MM-dd HH:mm:ss");

        public static class RegularExpressionHelper
        {
            /// <summary>
            /// 第一个匹配的第一个分组（没有分组时为整个匹配），不匹配为空
            /// </summary>
            public static string MatchString(string input, string pattern)
            {
                var m = Regex.Match(input ?? "", pattern);
                if (!m.Success) return "";
                return m.Groups.Count > 1 && m.Groups[1].Success ? m.Groups[1].Value : m.Value;
            }
        }
    }

    public static class FolderPathPicker
    {
        /// <summary>
        /// 选择一个文件夹，取消时为空
        /// </summary>
        public static string OpenFolder_MultSelect()
        {
            using (var dialog = new FolderBrowserDialog { Description = "请选择文件夹" })
                return dialog.ShowDialog() == DialogResult.OK ? dialog.SelectedPath : "";
        }
    }

    public static class CUserInterface
    {
        /// <summary>
        /// 卡片加上外边距后放入面板
        /// </summary>
        public static Control Unit(Control item)
        {
            item.Margin = new Padding(6);
            return item;
        }
    }

    public static class SingleTonFormFactory
    {
        private static readonly Dictionary<Type, Form> forms = new Dictionary<Type, Form>();

        /// <summary>
        /// 同一类型只保留一个未释放的窗体
        /// </summary>
        public static T GetInstance<T>() where T : Form, new()
        {
            if (!forms.TryGetValue(typeof(T), out var form) || form.IsDisposed)
                forms[typeof(T)] = form = new T();
            return (T)form;
        }
    }

    public static class Resources
    {
        /// <summary>
        /// 文件夹图标（绘制）
        /// </summary>
        public static Bitmap MusicLibFolder
        {
            get
            {
                var bmp = new Bitmap(64, 64);
                using (var g = Graphics.FromImage(bmp))
                {
                    g.FillRectangle(Brushes.Goldenrod, 4, 10, 26, 10);
                    g.FillRectangle(Brushes.Gold, 4, 16, 56, 40);
                }
                return bmp;
            }
        }
    }
}
