/*
 * 页面共用的方法：设计器判断、界面线程调用、请求回调、错误提示、权限表格、明暗主题、打开链接、关闭页面。
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using TikTokHelper.Helpers;
using TikTokHelper.V2.V2Common;

namespace TikTokHelper.V2
{
    public partial class BaseControls
    {
        /// <summary>
        /// 是否处于设计器中
        /// </summary>
        public bool IsDesignMode { get; set; }

        /// <summary>
        /// 判断控件是否由设计器加载
        /// </summary>
        public bool InternalDesignMode(Type controlType)
        {
            // Returns true when LicenseManager reports design-time usage or when the current
            // process is named devenv; either signal alone is enough.
            return LicenseManager.UsageMode == LicenseUsageMode.Designtime || Process.GetCurrentProcess().ProcessName == "devenv";
        }

        /// <summary>
        /// 创建控件的界面线程
        /// </summary>
        private readonly SynchronizationContext uiContext = SynchronizationContext.Current;

        /// <summary>
        /// 在界面线程执行；控件句柄尚未创建时交给创建控件的线程
        /// </summary>
        public void InvokeFunc(Action action)
        {
            // A disposed control is skipped entirely, so queued UI work never touches a released
            // handle.
            if (this.IsDisposed) return;
            if (this.IsHandleCreated)
            {
                // Off the owning thread, BeginInvoke queues the action without waiting. On the
                // owning thread, the action runs inline at once.
                if (this.InvokeRequired) this.BeginInvoke(action); else action();
            }
            else if (uiContext != null && SynchronizationContext.Current != uiContext)
            {
                // Before a handle exists, BeginInvoke cannot be used, so the action is posted to
                // the context captured when the control was built. The disposal check is repeated
                // because the page may close before the posted callback runs.
                uiContext.Post(_ => { if (!this.IsDisposed) action(); }, null);
            }
            else
            {
                // Reached when no context was captured or the caller is already on it, so the
                // action runs synchronously.
                action();
            }
        }

        /// <summary>
        /// 包装请求回调：回调出错时记录日志并提示
        /// </summary>
        public Action<T, bool> GetSuccessHandler<T>(Action<T, bool> handler)
        {
            // The wrapper catches anything the handler throws, so a failing result callback is
            // logged and shown instead of escaping into the request code that calls it.
            return (result, success) =>
            {
                try
                {
                    handler(result, success);
                }
                catch (Exception ex)
                {
                    // The full exception text, stack trace included, goes to the log; only the
                    // short message is shown to the user.
                    AppLogHelper.ErrorWithNoWrite(ex.ToString());
                    ShowError(ex.Message);
                }
            };
        }

        public void ShowError(string msg)
        {
            // Routed through InvokeFunc so worker threads can call it; the box is owned by this
            // page.
            InvokeFunc(() => MessageBox.Show(this, msg, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error));
        }

        public void ErrorMessage(ApiResult result)
        {
            // A null result or an empty message falls back to the generic text 请求失败.
            ShowError(string.IsNullOrEmpty(result?.Message) ? "请求失败" : result.Message);
        }

        public void ErrorMessage(string msg)
        {
            ShowError(msg);
        }

        public void ErrorMessage(int code)
        {
            // For example, code 404 is shown as 错误代码：404.
            ShowError("错误代码：" + code);
        }

        public void ShowInfo(string info)
        {
            // Shows a dialog only; nothing is written to the page log.
            ShowInfo(info, true, false);
        }

        /// <summary>
        /// 以对话框打开采集窗口，getList 交给窗口（Tag）读取当前列表
        /// </summary>
        public DialogResult LoadCrawlerForm(Form form, Func<Enitys.XPageResponse> getList)
        {
            // Tag carries the delegate so the opened form can pull the current list whenever it
            // needs it. ShowDialog blocks until that form closes.
            form.Tag = getList;
            return form.ShowDialog(this.FindForm());
        }

        /// <summary>
        /// 把权限列表（对象数组或键值对象）填入表格，列按字段名自动添加
        /// </summary>
        public void CreateUserAuthority(DataGridView grid, JToken permissions)
        {
            if (permissions == null) return;
            // A single JObject is wrapped as a one-row array. Any other token that is not an
            // array, such as a plain string, ends the method without changes.
            var rows = permissions is JObject obj ? new JArray(obj) : permissions as JArray;
            if (rows == null) return;
            foreach (var item in rows)
            {
                // Non-object items become one-field objects under column 权限. For example,
                // ["a","b"] gives one column 权限 and two rows, a and b.
                var fields = item as JObject ?? new JObject { ["权限"] = item };
                foreach (var p in fields.Properties())
                {
                    // Columns are added as new field names appear, so a later row can widen the
                    // grid and earlier rows keep those cells empty.
                    if (!grid.Columns.Contains(p.Name)) grid.Columns.Add(p.Name, p.Name);
                }
                // Rows.Add() returns the new row's index, which is used to fetch the row itself.
                var row = grid.Rows[grid.Rows.Add()];
                foreach (var p in fields.Properties())
                {
                    // Cells are addressed by column name, which is always the same as the field
                    // name.
                    row.Cells[p.Name].Value = p.Value.ToString();
                }
            }
        }

        /// <summary>
        /// 切换明暗主题：0 深色，1 浅色
        /// </summary>
        public void DarkOrLight(int mode)
        {
            // Any mode other than 0 selects the light theme; the current color scheme index is
            // kept.
            Global.IsDark = mode == 0;
            ThemeHelper.UpdateColor(Global.IsDark, Global.ColorSchemeIndex);
        }

        /// <summary>
        /// 用系统浏览器打开链接，地址后接用户
        /// </summary>
        public void OpenLink(string url, object user)
        {
            // The user value is percent-escaped and appended as is, so url must end where the user
            // part belongs. For example, "...?id=" with "a b" opens "...?id=a%20b"; a null user
            // appends nothing.
            Process.Start(url + Uri.EscapeDataString(user?.ToString() ?? ""));
        }

        /// <summary>
        /// 关闭页面：从所在容器移除并释放
        /// </summary>
        public void Close()
        {
            // The page is detached from its container before disposal; a page without a parent is
            // simply disposed.
            this.Parent?.Controls.Remove(this);
            this.Dispose();
        }
    }
}
