/*
 * Keeps a corner list of running background jobs. At load it fills rows from stored running tasks
 * and item records, then subscribes to event-helper events that add, update or remove rows for
 * video publishing, downloading, cutting and back tasks. Every row carries a key in its Tag.
 * InsertLog adds keyed rows, and SetLog finds rows by string key, rewrites the state column and
 * drops the row when the state is "-". Both move onto the list's UI thread, so events may arrive
 * from any thread, and hiding the form keeps its rows and listeners alive.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using TikTokHelper.V2.Parts.NotificationPanel;

namespace TikTokHelper.V2.Forms.NotificationPanel
{
    public partial class LowerRightCorner : BaseForm
    {
        private System.ComponentModel.IContainer components;
        private MaterialSkin.Controls.MaterialListView lv1;
        private System.Windows.Forms.ColumnHeader col_Time;
        private System.Windows.Forms.ColumnHeader col_Name;
        private System.Windows.Forms.ColumnHeader col_State;

        public LowerRightCorner()
        {
            // Read before InitializeComponent; the setting's Top flag decides whether the panel
            // stays above other windows.
            this.TopMost = Setting.Load().Top;
            InitializeComponent();
        }

        /// <summary>
        /// Win32 call that shows or hides a window with an animation; the AW_ constants below are
        /// its flag bits and are combined with bitwise OR.
        /// </summary>
        [DllImport("user32", EntryPoint = "AnimateWindow")]
        private static extern bool AnimateWindow(IntPtr hwnd, int dwTime, int dwFlags);

        private const int AW_HOR_POSITIVE = 0x00000001;
        private const int AW_HOR_NEGATIVE = 0x00000002;
        private const int AW_VER_POSITIVE = 0x00000004;
        private const int AW_VER_NEGATIVE = 0x00000008;
        private const int AW_CENTER = 0x00000010;
        private const int AW_HIDE = 0x00010000;
        private const int AW_ACTIVE = 0x00020000;
        private const int AW_SLIDE = 0x00040000;
        private const int AW_BLEND = 0x00080000;

        private void LowerRightCorner_Load(object sender, EventArgs e)
        {
            ResizeViewWidth();
            // Puts the panel 5 pixels in from the right edge of the working area, with its bottom
            // on the working area's bottom.
            this.Location = new Point(SystemInformation.WorkingArea.Size.Width - this.Size.Width - 5, SystemInformation.WorkingArea.Size.Height - this.Height);

            // Restored rows are keyed as the events key them, "v" for publishing or "d" for
            // downloads followed by the Id, so Id 23 gives "v23" or "d23". Successful publish
            // rows show an empty state, other successful types show a fixed view-work label, and
            // failed rows show the stored message.
            var faillogss = TikTokHelper.Models.LogstTaskUserLogic.GetRuningTask();
            foreach (var item in faillogss)
            {
                if(item.LogType == Enum.LogTypeEnums.PublishVideo)
                {
                    InsertLog("v" + item.Id, item.Name + "(" + item.Nickname + ")", item.State? "" : item.Msg);
                }
                else
                {
                    InsertLog("d" + item.Id, item.Name + "(" + item.Nickname + ")", item.State ? "查看作品" : item.Msg);
                }
            }

            // Item records use their Id as Tag and show "-" as state when State is 3, otherwise
            // their message.
            int rowIndex = 0;
            foreach (var item in Models.ItemSetModel.GetList())
            {
                var l = new ListViewItem(new string[] { " " + DateTime.Now.ToShortTimeString() + "[" + (++rowIndex).ToString() + "]", item.Title, item.State == 3 ? "-" : item.Msg });
                l.Tag = item.Id;
                this.lv1.Items.Add(l);
            }

            // Four parameters mean a new row: [0] key, [2] title, [3] state. Any other count
            // carries a WindowLogstFacade in [1] that updates an existing row, keyed "v"+BizId for
            // publishing or "d"+Id for downloads; other log types are ignored.
            Utils.EventHelper.AddListener(Enum.EventType.PublishVideo, (kk) =>
            {
                if (kk.Parms.Length == 4)
                {
                    InsertLog((string)kk.Parms[0], (string)kk.Parms[2], (string)kk.Parms[3]);
                }
                else
                {
                    var s = (WindowLogstFacade)kk.Parms[1];
                    if (s.LogType == Enum.LogTypeEnums.PublishVideo)
                    {
                        SetLog("v" + s.BizId, s.Name + " (" + s.Nickname + ")", "开始发作品");

                    }
                    else if (s.LogType == Enum.LogTypeEnums.DownVideo)
                    {
                        SetLog("d" + s.Id, s.Name + " (" + s.Nickname + ")", "开始下载");
                    }
                }
            });

            // Download rows always get the fixed view-work text and publish rows get Parms[0]; a
            // "-" there makes SetLog remove the row.
            Utils.EventHelper.AddListener(Enum.EventType.PublishVideoComplate, (kk) =>
            {
                var s = (WindowLogstFacade)kk.Parms[1];
                var th = s.LogType == Enum.LogTypeEnums.DownVideo? "查看作品": (string)kk.Parms[0];
                if (s.LogType == Enum.LogTypeEnums.PublishVideo)
                {
                    SetLog("v" + s.BizId, s.Name + " (" + s.Nickname + ")", th);
                }
                else if (s.LogType == Enum.LogTypeEnums.DownVideo)
                {
                    SetLog("d" + s.Id, s.Name + " (" + s.Nickname + ")", th);
                }
            });


            // Uses the same four-parameter rule; otherwise the row keyed "c"+Id gets the
            // in-progress text, and VideoCutEnd later writes Parms[0] into that same row.
            Utils.EventHelper.AddListener(Enum.EventType.VideoCutEvent, (kk) =>
            {
                if (kk.Parms.Length == 4)
                {
                    InsertLog((string)kk.Parms[0], (string)kk.Parms[2], (string)kk.Parms[3]);
                }
                else
                {
                    var s = (WindowLogstFacade)kk.Parms[1];
                    SetLog("c" + s.Id, s.Name + " (" + s.Nickname + ")", "剪辑中");
                }
            });

            Utils.EventHelper.AddListener(Enum.EventType.VideoCutEnd, (kk) =>
            {
                var s = (WindowLogstFacade)kk.Parms[1];
                SetLog("c" + s.Id, s.Name + " (" + s.Nickname + ")", (string)kk.Parms[0]);
            });

            Utils.EventHelper.AddListener(Enum.EventType.StartBackTask, (kk) =>
            {
                this.lv1.InvokeAction(() =>
                {
                    int myIndex = 0;
                    var l = new ListViewItem(new string[] { " " + DateTime.Now.ToShortTimeString() + "[" + (++myIndex).ToString() + "]", (string)kk.Parms[1], "-" });
                    l.Tag = kk.Parms[0];
                    this.lv1.Items.Add(l);
                });
            });

            // Removes only the first row whose Tag is an int equal to Parms[0]; break stops the
            // loop right after removal so the changed collection is not enumerated further.
            Utils.EventHelper.AddListener(Enum.EventType.FinishBackTask, (kk) =>
            {
                this.lv1.InvokeAction(() =>
                {
                    foreach (ListViewItem item in this.lv1.Items)
                    {
                        if (item.Tag is int && (int)item.Tag == (int)kk.Parms[0])
                        {
                            item.Remove();
                            break;
                        }
                    }
                });
            });
        }

        /// <summary>
        /// Splits the width in whole hundredths: a 450-pixel form gives w = 4, so name 176, state
        /// 160 and time 60, which is 396 pixels in all.
        /// </summary>
        private void ResizeViewWidth()
        {
            var w = this.Width / 100;
            col_Name.Width = w * 44;
            col_State.Width = w * 40;
            col_Time.Width = w * 15;
        }

        private void LowerRightCorner_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a non-empty list prompts; No cancels the close, while Yes leaves e.Cancel false
            // so closing goes ahead.
            if(lv1.Items.Count > 0)
            {
                if (MessageBox.Show("托盘还有任务正在运行，确定关闭吗？", "短视频助手", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                {

                }
                else
                {
                    e.Cancel = true;
                }
            }
        }
        
        /// <summary>
        /// Invoke re-enters this method on the list's UI thread and blocks the calling thread until
        /// the row is added; column widths are recomputed after every insert.
        /// </summary>
        public void InsertLog(string key, string title, string state)
        {
            if (this.lv1.InvokeRequired)
            {
                this.lv1.Invoke(new Action(() =>
                {
                    InsertLog(key, title, state);
                }));
            }
            else
            {
                int myIndex = 0;
                var l = new ListViewItem(new string[] { " " + DateTime.Now.ToShortTimeString() + "[" + (++myIndex).ToString() + "]", title, state });
                l.Tag = key;
                this.lv1.Items.Add(l);
                this.ResizeViewWidth();
                this.lv1.Columns[2].AutoResize(ColumnHeaderAutoResizeStyle.None);//设置宽度
            }
        }

        private void SetLog(string key, string title, string state)
        {
            if (this.lv1.InvokeRequired)
            {
                this.lv1.Invoke(new Action(() =>
                {
                    SetLog(key, title, state);
                }));
            }
            else
            {
                foreach (ListViewItem item in this.lv1.Items)
                {
                    // Rows whose Tag is not a string never match. All matching rows are updated,
                    // except that a "-" state removes the row, and the loop must then stop because
                    // the collection has just changed.
                    if ((item.Tag as string) == key)
                    {
                        item.SubItems[2].Text = state;

                        //发作品完成
                        if(state == "-")
                        {
                            item.Remove();
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Hides instead of closing, so rows and listeners stay and the close prompt is not raised.
        /// </summary>
        private void materialButton3_Click(object sender, EventArgs e)
        {
            this.Hide();
        }
    }
}
