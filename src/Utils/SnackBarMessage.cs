/*
 * 在当前窗口底部显示一条短提示（MaterialSnackBar），可在任意线程调用；带回调时提示显示完后执行。
 */
using MaterialSkin.Controls;
using System;
using System.Linq;
using System.Windows.Forms;

namespace TikTokHelper.Utils
{
    /// <summary>
    /// Shows a short message at the bottom of the active form, or else the last visible open form.
    /// Calls from another thread are marshalled to that form's thread. The overload with a callback
    /// runs the callback at about the time its short message ends.
    /// </summary>
    public static class SnackBarMessage
    {
        public const int LENGTH_SHORT = 2000;
        public const int LENGTH_LONG = 3500;

        public static void Show(string msg)
        {
            Show(msg, LENGTH_LONG);
        }

        public static void Show(string msg, Action action)
        {
            Show(msg, LENGTH_SHORT);
            var owner = Form.ActiveForm ?? Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && !f.IsDisposed);
            if (owner == null) { action?.Invoke(); return; }
            // The WinForms timer is created inside BeginInvoke so that it ticks on the form's
            // message loop. It disposes itself in its first tick, so it fires once, 2000 ms after
            // being posted. When no form is found, the callback runs at once.
            owner.BeginInvoke(new Action(() =>
            {
                var timer = new Timer { Interval = LENGTH_SHORT };
                timer.Tick += (s, e) => { timer.Dispose(); action?.Invoke(); };
                timer.Start();
            }));
        }

        public static void Show(string msg, int duration)
        {
            var owner = Form.ActiveForm ?? Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && !f.IsDisposed);
            if (owner == null) return;
            if (owner.InvokeRequired)
            {
                owner.BeginInvoke(new Action(() => new MaterialSnackBar(msg, duration).Show(owner)));
                return;
            }
            new MaterialSnackBar(msg, duration).Show(owner);
        }
    }
}
