/*
 * 工具箱页面共用的方法：输出提示、记住的输入输出目录、并发数、按通配符读取目录文件、在界面线程执行。
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TikTokHelper.V2.Parts.CommonPart;

namespace TikTokHelper.V2
{
    public partial class BaseControls
    {
        /// <summary>
        /// Backing field for the lazily created spinner.
        /// </summary>
        private NumericUpDown _numWorkCount;

        /// <summary>
        /// 同时处理的任务数（默认1）
        /// </summary>
        public NumericUpDown numWorkCount
        {
            get
            {
                // Created on first access with range 1–10 and value 1. Later reads return the same
                // instance, so changes made to it persist.
                return _numWorkCount ?? (_numWorkCount = new NumericUpDown { Name = "numWorkCount", Minimum = 1, Maximum = 10, Value = 1 });
            }
        }

        /// <summary>
        /// 工具之间共用的记住的目录
        /// </summary>
        public ToolboxComm Comm
        {
            // Every page gets the one shared instance, so a folder remembered in one tool is seen
            // by all the others.
            get { return ToolboxComm.Instance; }
        }

        /// <summary>
        /// 输出提示：showDialog 弹出消息框，writeLog 写入页面上的日志框
        /// </summary>
        public void ShowInfo(string info, bool showDialog, bool writeLog)
        {
            if (writeLog)
            {
                // The log box is found by searching this page's child tree. When none exists, the
                // log write is skipped.
                FindLogoBox(this)?.WriteLog(info);
            }
            if (showDialog)
            {
                // Goes through InvokeFunc so worker threads can call it.
                InvokeFunc(() => MessageBox.Show(this, info, "提示"));
            }
        }

        /// <summary>
        /// Depth-first search: each child is tested before its descendants, and the first LogoBox
        /// found is returned.
        /// </summary>
        private static LogoBox FindLogoBox(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                var box = child as LogoBox ?? FindLogoBox(child);
                if (box != null) return box;
            }
            return null;
        }

        /// <summary>
        /// 读取目录下符合通配符（多个用 | 分隔，如 "*.mov|*.MOV"）的文件，按路径记下文件大小（字节）
        /// </summary>
        public void GetFolderFiles(string folder, string patterns, Dictionary<string, long> files)
        {
            if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder))
            {
                return;
            }
            // Each |-separated pattern is searched separately. On Windows, "*.mov" and "*.MOV"
            // match the same files, but those files are still stored once because the path is the
            // key.
            foreach (string pattern in patterns.Split('|'))
            {
                foreach (string file in Directory.GetFiles(folder, pattern))
                {
                    // Indexer assignment updates an existing entry, so a pre-filled dictionary
                    // never gets duplicates.
                    files[file] = new FileInfo(file).Length;
                }
            }
        }

        /// <summary>
        /// 交给界面线程执行，不等待完成
        /// </summary>
        public void Invoke(Action action)
        {
            // Does not wait: InvokeFunc queues the action with BeginInvoke or Post when called off
            // the UI thread.
            InvokeFunc(action);
        }
    }

    /// <summary>
    /// 记住的输入、输出、背景音乐目录
    /// </summary>
    public class ToolboxComm
    {
        /// <summary>
        /// The single shared instance returned by BaseControls.Comm.
        /// </summary>
        public static readonly ToolboxComm Instance = new ToolboxComm();

        public string user_out_video_folder { get; set; } = "";

        public string user_in_video_folder { get; set; } = "";

        public string bgm_video_folder { get; set; } = "";

        /// <summary>
        /// 记住目录：第 i 个参数记到从第 i 个位置起（输出、输入、背景音乐）第一个还空着的位置，已记住的不覆盖
        /// </summary>
        public void SetFirstEmpty(params string[] paths)
        {
            // Working copy of the three slots in a fixed order (out, in, bgm); the results are
            // written back after the loop.
            string[] slots = { user_out_video_folder, user_in_video_folder, bgm_video_folder };
            for (int i = 0; i < paths.Length && i < slots.Length; i++)
            {
                // Empty paths, and paths already held by any slot, are skipped, so one folder is
                // never remembered twice.
                if (string.IsNullOrEmpty(paths[i]) || slots.Contains(paths[i])) continue;
                // The search starts at slot i, so the i-th path never lands in an earlier slot.
                // For example, with in already set and out and bgm empty, SetFirstEmpty("A","B")
                // stores A in out and B in bgm. Only slots equal to "" count as free.
                int slot = Array.FindIndex(slots, i, s => s == "");
                // When no free slot remains at or after i, the path is dropped.
                if (slot >= 0) slots[slot] = paths[i];
            }
            user_out_video_folder = slots[0];
            user_in_video_folder = slots[1];
            bgm_video_folder = slots[2];
        }
    }
}
