// Stand-in for XFramework (a WinForms helper library), which NuGet does not serve here.
// Only the members the program calls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace XFramework.Controls
{
    public static partial class MessageBoxEx
    {
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons) => MessageBox.Show(owner, text, caption, buttons);
    }
}

namespace XFramework.Helpers
{
    public static partial class EFHelps
    {
        public enum StartLoadingPosition { CenterParent, CenterScreen }

        /// <summary>Shows a small "loading" window over the form (or the screen centre) until CloseLoading.</summary>
        public static void StartLoading(Form form, string text = "加载中...", StartLoadingPosition position = StartLoadingPosition.CenterParent)
        {
            CloseLoading(form);
            var loading = new Form
            {
                Name = "EFHelps_Loading",
                Text = text,
                FormBorderStyle = FormBorderStyle.FixedToolWindow,
                ShowInTaskbar = false,
                Size = new Size(220, 80),
                StartPosition = position == StartLoadingPosition.CenterScreen ? FormStartPosition.CenterScreen : FormStartPosition.CenterParent,
                Tag = form,
            };
            loading.Controls.Add(new Label { Text = text, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
            loading.Show(form);
        }

        /// <summary>Waits the given milliseconds while the window keeps handling its messages.</summary>
        public static void Sleep(int milliseconds)
        {
            var end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        public static void CloseLoading(Form form)
        {
            foreach (Form open in Application.OpenForms)
            {
                if (open.Name == "EFHelps_Loading" && open.Tag == form)
                {
                    open.Close();
                    return;
                }
            }
        }
    }

    public static partial class FormExtensions
    {
        /// <summary>Runs the action on the control's own thread.</summary>
        public static void InvokeIfRequired<T>(this T control, Action<T> action) where T : Control
        {
            if (control.InvokeRequired) control.Invoke(new Action(() => action(control)));
            else action(control);
        }

        /// <summary>Limits the form size to the working area of the form's screen.</summary>
        public static void ResetMaxSize(this Form form)
        {
            form.MaximumSize = Screen.FromControl(form).WorkingArea.Size;
        }

        /// <summary>Whether the whole form lies inside the primary screen.</summary>
        public static bool VisibleInScreen(this Form form)
        {
            return Screen.PrimaryScreen.Bounds.Contains(form.Bounds);
        }
    }
}
