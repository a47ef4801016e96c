/*
 * Recursive searches of a control tree and a button state setter that works from any thread. The
 * find helpers walk Controls depth-first and include the starting control. SetButtonStatus shows a
 * wait text while disabled and resets the label when enabled, moving the change to the UI thread
 * when needed.
 */
using System;
using System.Windows.Forms;

namespace TikTokHelper.TKSDK
{
    public class ControlsHelper
    {
        /// <summary>
        /// Returns the first match in depth-first order, checking ctl itself before its children,
        /// or null if nothing matches.
        /// </summary>
        public static T FindCtlNotFound<T>(Control ctl) where T : System.Windows.Forms.Control
        {
            if (ctl is T)
                return ctl as T;
            foreach (Control el in ctl.Controls)
            {
                var found = FindCtlNotFound<T>(el);
                if (found != null)
                    return found;
            }
            return null;
        }
        /// <summary>
        /// Calls act for every match, including ctl and matches nested inside other matches.
        /// </summary>
        public static void FindCtl<T>(Control ctl, Action<T> act) where T : System.Windows.Forms.Control
        {
            if (ctl is T)
                act(ctl as T);

            foreach (Control el in ctl.Controls)
                FindCtl(el, act);
        }



        public static void SetButtonStatus(System.Windows.Forms.Button btn, bool enable, string txt = "请稍后")
        {
            // BeginInvoke needs a window handle, so the call returns silently when neither the
            // button nor its form has one.
            if (btn.InvokeRequired && !btn.IsHandleCreated)
            {
                if (btn.FindForm()?.IsHandleCreated != true)
                {
                    return;
                }
            }

            // Enabling always sets the text to 开始, whatever it was before; disabling shows txt.
            if (btn.InvokeRequired)
            {
                btn.BeginInvoke(
                new Action(() =>
                {
                    if (!enable)
                        btn.Text = txt;
                    else
                    {
                        btn.Text = "开始";
                    }
                    btn.Enabled = enable;
                }));
            }
            else
            {
                if (!enable)
                    btn.Text = txt;
                else
                {
                    btn.Text = "开始";
                }
                btn.Enabled = enable;
            }
        }
    }
}
