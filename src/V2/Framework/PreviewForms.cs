/*
 * 视频合成用到的窗口：结果预览（ffplay 播放，同 VideoPreview）、浏览器预览（同 CefWindow）、批量选择场景目录。
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TikTokHelper.V2.Forms.Video;

namespace TikTokHelper.V2.Framework
{
    /// <summary>
    /// 播放合成结果
    /// </summary>
    public class FrmPreviewVideo : VideoPreview
    {
        /// <summary>
        /// Windows for video composition. FrmPreviewVideo plays a result through VideoPreview with
        /// the path as title, and CefBrowsers opens a URL in CefWindow under a caption.
        /// FrmBatchView collects user-chosen folders and hands them to callback on OK.
        /// </summary>
        public FrmPreviewVideo(string url) : base(url)
        {
            this.Title = url;
        }
    }

    /// <summary>
    /// 在内置浏览器中打开预览地址
    /// </summary>
    public class CefBrowsers : CefWindow
    {
        public CefBrowsers(string title, string url, bool isVideo)
        {
            this.Text = title;
            this.webUrl = url;
        }
    }

    /// <summary>
    /// 批量选择场景目录，确定后把目录列表交给 callback
    /// </summary>
    public class FrmBatchView : Form
    {
        public Action<List<string>> callback;

        private readonly ListBox listFolders = new ListBox { Name = "listFolders", Dock = DockStyle.Fill };

        public FrmBatchView()
        {
            this.Text = "批量添加场景";
            this.Size = new System.Drawing.Size(500, 400);
            var bar = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40 };
            var btnAdd = new Button { Name = "btnAdd", Text = "添加目录", Width = 100 };
            var btnOk = new Button { Name = "btnOk", Text = "确定", Width = 100 };
            btnAdd.Click += (s, e) =>
            {
                using (var ofd = new FolderBrowserDialog())
                {
                    // A folder already in the list, by exact string match, is not added again.
                    if (ofd.ShowDialog() == DialogResult.OK && !listFolders.Items.Contains(ofd.SelectedPath))
                        listFolders.Items.Add(ofd.SelectedPath);
                }
            };
            btnOk.Click += (s, e) =>
            {
                // Folders are passed in the order they were added. With none added the callback
                // gets an empty list, and a null callback is skipped.
                callback?.Invoke(listFolders.Items.Cast<string>().ToList());
                this.DialogResult = DialogResult.OK;
            };
            bar.Controls.Add(btnAdd);
            bar.Controls.Add(btnOk);
            // The fill list is added before the bottom bar because docking is laid out from the
            // last-added control. The bar therefore takes its strip first and the list fills the
            // rest.
            this.Controls.Add(listFolders);
            this.Controls.Add(bar);
        }
    }
}
