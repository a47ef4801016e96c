/*
 * Prepares music for the clip editor and extracts audio from media files. Choosing a source folder
 * scans its mp3 files for names containing "side20" and pairs each with the same path carrying
 * "side0". The side20 file's text and the side0 path go into musics, and the side0 name goes into
 * the grid. Double-clicking a row fills the lyrics and music boxes of an open ClipAddEdit, and the
 * preview tile starts or stops playback through BassUtils. The extract tile runs a worker that
 * calls ffmpeg on every file in the source folder, logging through WriteLog, which marshals to the
 * UI thread.
 */
namespace TikTokHelper.MyForms.DOUYIN
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Security.Cryptography;
    using System.Text;
    using System.Web;
    using System.Windows.Forms;
    using AxWMPLib;
    using global::MetroFramework;
    using global::MetroFramework.Forms;
    using TikTokHelper.Enitys;
    using TikTokHelper.Module;
    using TikTokHelper.Properties;

    public class MusicExtract : MetroControlBase
    {
        private readonly AxWindowsMediaPlayer player = new AxWindowsMediaPlayer();
        /// <summary>
        /// Created in InitializeComponent. DoWork runs the extraction and the completion handler
        /// clears workRun.
        /// </summary>
        private BackgroundWorker worker;
        /// <summary>
        /// Guards against a second extraction; set just before the worker starts and cleared in its
        /// completion handler.
        /// </summary>
        bool workRun = false;
        /// <summary>
        /// For each pair: Item1 is the side20 file's text, Item2 the side0 path, Item3 always 0 and
        /// Item4 a single tag. Lookups match the grid text against Item2's name without extension.
        /// </summary>
        private List<Tuple<string, string, int, List<string>>> musics = new List<Tuple<string, string, int, List<string>>>();
        private System.ComponentModel.IContainer components;
        private MetroFramework.Controls.MetroPanel metroPanel1;
        private MetroFramework.Controls.MetroPanel metroPanel3;
        private MetroFramework.Controls.MetroLabel metroLabel1;
        private MetroFramework.Controls.MetroTextBox txtSourcePath;
        private MetroFramework.Controls.MetroButton btnSourceDirSelect;
        private MetroFramework.Controls.MetroButton btnOutputDirSelect;
        private MetroFramework.Controls.MetroLabel metroLabel2;
        private MetroFramework.Controls.MetroTextBox txtTargetPath;
        private MetroFramework.Controls.MetroPanel metroPanel4;
        private MetroFramework.Controls.MetroGrid metroGrid_Source;
        private MetroFramework.Controls.MetroTile btnExtractMusic;
        private MetroFramework.Controls.MetroTile btnStopWork;
        private MetroFramework.Controls.MetroPanel metroPanel5;
        private System.Windows.Forms.ListBox listBox_Log;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private MetroFramework.Controls.MetroButton metroButton1;

        public MusicExtract()
        {
            InitializeComponent();
        }

        private void fileSystemWatcher_EventHandle(object sender, FileSystemEventArgs e)
        {

        }


        /// <summary>
        /// 加载表格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MusicExtract_Load(object sender, EventArgs e)
        {
        }

        private void btnSourceDirSelect_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                if (!string.IsNullOrEmpty(dialog.SelectedPath))
                {
                    txtSourcePath.Text = dialog.SelectedPath;

                    this.GetMediaFiles(dialog.SelectedPath);
                }
            }
        }

        private void GetMediaFiles(string folder)
        {
            // The grid and the list are cleared together, so rows and entries stay in step.
            this.metroGrid_Source.Rows.Clear();
            this.musics.Clear();
            var directoryInfo = new DirectoryInfo(folder);
            // Only the folder's top level is searched.
            var fileInfos = directoryInfo.EnumerateFileSystemInfos("*.mp3");
            List<string> files = new List<string>();
            foreach (var fileInfo in fileInfos)
            {
                files.Add(fileInfo.FullName);
            }

            //side20
            foreach (var f1 in files.Where(f => f.Contains("side20")))
            {
                // Replace changes every "side20" in the full path, folder names included. For
                // example, "C:\m\song_side20.mp3" becomes "C:\m\song_side0.mp3", shown as
                // "song_side0".
                var f2 = f1.Replace("side20", "side0");
                if (!File.Exists(f2))
                {
                    // A side20 file with no side0 partner is skipped without a log entry.
                    continue;
                }
                var name = Path.GetFileNameWithoutExtension(f2);
                var tags = new List<string> { "#搞笑配乐" };

                // Item1 is the whole side20 file read as UTF-8 text.
                musics.Add(Tuple.Create(File.ReadAllText(f1, Encoding.UTF8), f2, 0, tags));
                metroGrid_Source.Rows.Add(name);
            }

        }

        private void btnOutputDirSelect_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                if (!string.IsNullOrEmpty(dialog.SelectedPath))
                {
                    txtTargetPath.Text = dialog.SelectedPath;
                }
            }
        }

        /// <summary>
        /// 往菜单点击中填入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void metroGrid_Source_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {

            DataGridView dataGridView = (DataGridView)sender;
            // A double-click on the header row gives RowIndex -1.
            if (e.RowIndex < 0)
            {
                return;
            }

            // Looks through Form_Main's direct children for one that directly holds
            // main_view_container, then for ClipAddEdit directly inside that panel. When no
            // ClipAddEdit is open, nothing changes.
            foreach (Control item in ((Form_Main)this.ParentForm).Controls)
            {
                if (item.Controls.ContainsKey("main_view_container"))
                {
                    var controlItems = item.Controls.Find("main_view_container", false);
                    var panel = (MetroFramework.Controls.MetroPanel)controlItems[0];

                    foreach (var p in panel.Controls.Find("ClipAddEdit", false))
                    {
                        DataGridViewRow selectedRow = dataGridView.Rows[e.RowIndex];

                        var name = selectedRow.Cells[0].Value.ToString().Trim();
                        // FirstOrDefault means the first pair with this name wins.
                        var music = musics.FirstOrDefault(m => Path.GetFileNameWithoutExtension(m.Item2) == name);
                        if (music == null)
                        {
                            continue;
                        }

                        ((ClipAddEdit)p).txtLrc.Text = music.Item1;

                        ((ClipAddEdit)p).txtMusic.Text = music.Item2;
                    }
                    // The search stops after the first container found, whether or not a
                    // ClipAddEdit was filled.
                    break;
                }
            }
        }

        private void btnExtractMusic_Click(object sender, EventArgs e)
        {
            if (workRun)
            {
                WriteLog("正在执行操作");
                return;
            }

            if (string.IsNullOrWhiteSpace(txtSourcePath.Text))
            {
                MessageBox.Show("请选择音频目录！");
                return;
            }
            if (string.IsNullOrWhiteSpace(txtTargetPath.Text))
            {
                MessageBox.Show("请选输出目录！");
                return;
            }

            if (!worker.IsBusy)
            {
                // workRun is raised only when the worker actually starts.
                workRun = true;
                worker.RunWorkerAsync();
            }
        }

        private void ExtractMuiscHandle()
        {
            // Every file at the top level of the source folder is processed in turn, not just the
            // mp3 files listed in the grid.
            foreach (var file in Directory.GetFiles(txtSourcePath.Text))
            {
                ExecWork(file, txtTargetPath.Text);
            }
            ExtractMuiscHandleComplated();
        }

        private void ExecWork(string file, string outpath)
        {
            //ffmpeg 去掉画面，只写出音频
            var target = Path.Combine(outpath, Path.GetFileNameWithoutExtension(file) + ".mp3");
            this.WriteLog("正在提取：" + Path.GetFileName(file));
            // -y overwrites and -vn drops the video stream, so "clip.mp4" becomes "clip.mp3" in
            // the target folder. Inputs sharing a base name, such as a.mp4 and a.wav, write the
            // same target, and the later one wins.
            TikTokHelper.Utils.FFmpegHelper.Run($"-y -i \"{file}\" -vn \"{target}\"");
            // Success is judged only by the target file existing after the run.
            this.WriteLog(File.Exists(target) ? "提取完成：" + target : "提取失败：" + Path.GetFileName(file));
        }

        private void ExtractMuiscHandleComplated()
        {
            this.WriteLog("数据加载完成!");
        }

        /// <summary>
        /// Acts as a toggle: while BassUtils reports playback it stops and restores the caption.
        /// Otherwise exactly one selected row is required, and the caption changes before the
        /// lookup whether or not a pair matches.
        /// </summary>
        private void metroTile1_Click(object sender, EventArgs e)
        {
            if (BassUtils.IsPlaying())
            {
                ((MetroFramework.Controls.MetroTile)sender).Text = " 试听";
                BassUtils.Stop();
            }
            else
            {
                if (metroGrid_Source.SelectedRows.Count == 1)
                {
                    DataGridViewCell selectedCell = metroGrid_Source.SelectedRows[0].Cells[0];

                    ((MetroFramework.Controls.MetroTile)sender).Text = " 暂停";

                    var name = selectedCell.Value.ToString().Trim();
                    var music = musics.FirstOrDefault(a => Path.GetFileNameWithoutExtension(a.Item2) == name);
                    if (music != null)
                    {
                        // Plays the side0 path of the matched pair.
                        BassUtils.Play(music.Item2);
                    }
                }
                else
                {
                    MetroMessageBox.Show(this, "您选择数据过多或者没有选择数据呢！");
                }
            }
        }

        private void WriteLog(string log)
        {
            if (this.listBox_Log.InvokeRequired)//如果调用控件的线程和创建创建控件的线程不是同一个则为True

            {
                // Waits until the list box has a handle, giving up once it is disposing or
                // disposed. Invoke then blocks the calling thread until the item has been added.
                while (!this.listBox_Log.IsHandleCreated)
                {
                    //解决窗体关闭时出现“访问已释放句柄“的异常
                    if (this.listBox_Log.Disposing || this.listBox_Log.IsDisposed)
                        return;
                }
                listBox_Log.Invoke(new MethodInvoker(delegate () { this.listBox_Log.Items.Add(log); }));

            }

            else

            {
                this.listBox_Log.Items.Add(log);
            }

        }

        private void metroButton1_Click(object sender, EventArgs e)
        {
        }

        #region VS生成代码
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.metroPanel1 = new MetroFramework.Controls.MetroPanel();
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.btnOutputDirSelect = new MetroFramework.Controls.MetroButton();
            this.btnSourceDirSelect = new MetroFramework.Controls.MetroButton();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.txtSourcePath = new MetroFramework.Controls.MetroTextBox();
            this.metroPanel3 = new MetroFramework.Controls.MetroPanel();
            this.metroPanel4 = new MetroFramework.Controls.MetroPanel();
            this.btnStopWork = new MetroFramework.Controls.MetroTile();
            this.btnExtractMusic = new MetroFramework.Controls.MetroTile();
            this.txtTargetPath = new MetroFramework.Controls.MetroTextBox();
            this.metroGrid_Source = new MetroFramework.Controls.MetroGrid();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.metroPanel5 = new MetroFramework.Controls.MetroPanel();
            this.listBox_Log = new System.Windows.Forms.ListBox();
            this.worker = new System.ComponentModel.BackgroundWorker();
            this.metroButton1 = new MetroFramework.Controls.MetroButton();
            this.metroPanel1.SuspendLayout();
            this.metroPanel3.SuspendLayout();
            this.metroPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.metroGrid_Source)).BeginInit();
            this.metroPanel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // metroPanel1
            // 
            this.metroPanel1.Controls.Add(this.metroButton1);
            this.metroPanel1.Controls.Add(this.metroLabel2);
            this.metroPanel1.Controls.Add(this.btnOutputDirSelect);
            this.metroPanel1.Controls.Add(this.btnSourceDirSelect);
            this.metroPanel1.Controls.Add(this.metroLabel1);
            this.metroPanel1.Controls.Add(this.txtSourcePath);
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new System.Drawing.Point(14, 65);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Size = new System.Drawing.Size(1051, 45);
            this.metroPanel1.TabIndex = 1;
            this.metroPanel1.VerticalScrollbarBarColor = true;
            this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel1.VerticalScrollbarSize = 10;
            // 
            // metroLabel2
            // 
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.Location = new System.Drawing.Point(557, 15);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(81, 15);
            this.metroLabel2.TabIndex = 6;
            this.metroLabel2.Text = "输出文件目录";
            // 
            // btnOutputDirSelect
            // 
            this.btnOutputDirSelect.Location = new System.Drawing.Point(975, 10);
            this.btnOutputDirSelect.Name = "btnOutputDirSelect";
            this.btnOutputDirSelect.Size = new System.Drawing.Size(75, 23);
            this.btnOutputDirSelect.TabIndex = 5;
            this.btnOutputDirSelect.Text = "浏览";
            this.btnOutputDirSelect.Click += new System.EventHandler(this.btnOutputDirSelect_Click);
            // 
            // btnSourceDirSelect
            // 
            this.btnSourceDirSelect.Location = new System.Drawing.Point(472, 10);
            this.btnSourceDirSelect.Name = "btnSourceDirSelect";
            this.btnSourceDirSelect.Size = new System.Drawing.Size(75, 23);
            this.btnSourceDirSelect.TabIndex = 2;
            this.btnSourceDirSelect.Text = "浏览";
            this.btnSourceDirSelect.Click += new System.EventHandler(this.btnSourceDirSelect_Click);
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.Location = new System.Drawing.Point(41, 15);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(81, 15);
            this.metroLabel1.TabIndex = 1;
            this.metroLabel1.Text = "音频文件目录";
            // 
            // txtSourcePath
            // 
            this.txtSourcePath.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtSourcePath.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.txtSourcePath.FontWeight = MetroFramework.MetroTextBoxWeight.Bold;
            this.txtSourcePath.ForeColor = System.Drawing.Color.White;
            this.txtSourcePath.Location = new System.Drawing.Point(128, 10);
            this.txtSourcePath.Name = "txtSourcePath";
            this.txtSourcePath.Size = new System.Drawing.Size(338, 23);
            this.txtSourcePath.TabIndex = 3;
            this.txtSourcePath.UseCustomBackColor = true;
            // 
            // metroPanel3
            // 
            this.metroPanel3.Controls.Add(this.metroPanel4);
            this.metroPanel3.Controls.Add(this.metroPanel5);
            this.metroPanel3.HorizontalScrollbarBarColor = true;
            this.metroPanel3.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel3.HorizontalScrollbarSize = 10;
            this.metroPanel3.Location = new System.Drawing.Point(14, 116);
            this.metroPanel3.Name = "metroPanel3";
            this.metroPanel3.Size = new System.Drawing.Size(1051, 251);
            this.metroPanel3.TabIndex = 3;
            this.metroPanel3.VerticalScrollbarBarColor = true;
            this.metroPanel3.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel3.VerticalScrollbarSize = 10;
            // 
            // metroPanel4
            // 
            this.metroPanel4.Controls.Add(this.btnStopWork);
            this.metroPanel4.Controls.Add(this.btnExtractMusic);
            this.metroPanel4.Controls.Add(this.txtTargetPath);
            this.metroPanel4.Controls.Add(this.metroGrid_Source);
            this.metroPanel4.HorizontalScrollbarBarColor = true;
            this.metroPanel4.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel4.HorizontalScrollbarSize = 10;
            this.metroPanel4.Location = new System.Drawing.Point(507, 0);
            this.metroPanel4.Name = "metroPanel4";
            this.metroPanel4.Size = new System.Drawing.Size(541, 249);
            this.metroPanel4.TabIndex = 1;
            this.metroPanel4.VerticalScrollbarBarColor = true;
            this.metroPanel4.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel4.VerticalScrollbarSize = 10;
            // 
            // btnStopWork
            // 
            this.btnStopWork.ActiveControl = null;
            this.btnStopWork.ContextMenuStrip = null;
            this.btnStopWork.Location = new System.Drawing.Point(206, 224);
            this.btnStopWork.Name = "btnStopWork";
            this.btnStopWork.Size = new System.Drawing.Size(120, 23);
            this.btnStopWork.TabIndex = 3;
            this.btnStopWork.Text = "试听";
            this.btnStopWork.Click += new System.EventHandler(this.metroTile1_Click);
            // 
            // btnExtractMusic
            // 
            this.btnExtractMusic.ActiveControl = null;
            this.btnExtractMusic.ContextMenuStrip = null;
            this.btnExtractMusic.Location = new System.Drawing.Point(6, 224);
            this.btnExtractMusic.Name = "btnExtractMusic";
            this.btnExtractMusic.Size = new System.Drawing.Size(195, 23);
            this.btnExtractMusic.TabIndex = 2;
            this.btnExtractMusic.Text = "选择音频并拉起动作";
            this.btnExtractMusic.Click += new System.EventHandler(this.btnExtractMusic_Click);
            // 
            // txtTargetPath
            // 
            this.txtTargetPath.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtTargetPath.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.txtTargetPath.FontWeight = MetroFramework.MetroTextBoxWeight.Bold;
            this.txtTargetPath.ForeColor = System.Drawing.Color.White;
            this.txtTargetPath.Location = new System.Drawing.Point(5, 173);
            this.txtTargetPath.Name = "txtTargetPath";
            this.txtTargetPath.Size = new System.Drawing.Size(513, 30);
            this.txtTargetPath.TabIndex = 1;
            this.txtTargetPath.UseCustomBackColor = true;
            // 
            // metroGrid_Source
            // 
            this.metroGrid_Source.AllowUserToAddRows = false;
            this.metroGrid_Source.AllowUserToResizeColumns = false;
            this.metroGrid_Source.AllowUserToResizeRows = false;
            this.metroGrid_Source.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.metroGrid_Source.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Single;
            this.metroGrid_Source.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.metroGrid_Source.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.metroGrid_Source.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2});
            this.metroGrid_Source.Location = new System.Drawing.Point(5, 6);
            this.metroGrid_Source.Margin = new System.Windows.Forms.Padding(5, 25, 5, 25);
            this.metroGrid_Source.Name = "metroGrid_Source";
            this.metroGrid_Source.ReadOnly = true;
            this.metroGrid_Source.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.metroGrid_Source.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.metroGrid_Source.RowTemplate.Height = 23;
            this.metroGrid_Source.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.metroGrid_Source.Size = new System.Drawing.Size(314, 137);
            this.metroGrid_Source.TabIndex = 0;
            this.metroGrid_Source.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.metroGrid_Source_CellContentDoubleClick);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "标准配乐";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "标准歌词";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // metroPanel5
            // 
            this.metroPanel5.Controls.Add(this.listBox_Log);
            this.metroPanel5.HorizontalScrollbarBarColor = true;
            this.metroPanel5.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel5.HorizontalScrollbarSize = 10;
            this.metroPanel5.Location = new System.Drawing.Point(0, 1);
            this.metroPanel5.Name = "metroPanel5";
            this.metroPanel5.Size = new System.Drawing.Size(507, 249);
            this.metroPanel5.TabIndex = 0;
            this.metroPanel5.VerticalScrollbarBarColor = true;
            this.metroPanel5.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel5.VerticalScrollbarSize = 10;
            // 
            // listBox_Log
            // 
            this.listBox_Log.BackColor = System.Drawing.Color.WhiteSmoke;
            this.listBox_Log.DisplayMember = "name";
            this.listBox_Log.FormattingEnabled = true;
            this.listBox_Log.HorizontalScrollbar = true;
            this.listBox_Log.ItemHeight = 18;
            this.listBox_Log.Location = new System.Drawing.Point(8, 6);
            this.listBox_Log.Margin = new System.Windows.Forms.Padding(5, 25, 5, 25);
            this.listBox_Log.Name = "listBox_Log";
            this.listBox_Log.ScrollAlwaysVisible = true;
            this.listBox_Log.Size = new System.Drawing.Size(494, 238);
            this.listBox_Log.TabIndex = 0;
            // 
            // worker
            // 
            this.worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.worker_DoWork);
            this.worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.worker_RunWorkerCompleted);
            // 
            // metroButton1
            // 
            this.metroButton1.Location = new System.Drawing.Point(935, 556);
            this.metroButton1.Name = "metroButton1";
            this.metroButton1.Size = new System.Drawing.Size(75, 23);
            this.metroButton1.TabIndex = 6;
            this.metroButton1.Text = "尝试移调";
            this.metroButton1.Click += new System.EventHandler(this.metroButton1_Click);
            // 
            // MusicExtract
            // 
            this.Controls.Add(this.metroPanel3);
            this.Controls.Add(this.metroPanel1);
            this.Size = new System.Drawing.Size(400, 300);
            this.metroPanel1.ResumeLayout(false);
            this.metroPanel1.PerformLayout();
            this.metroPanel3.ResumeLayout(false);
            this.metroPanel4.ResumeLayout(false);
            this.metroPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.metroGrid_Source)).EndInit();
            this.metroPanel5.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Runs on a thread-pool thread through BackgroundWorker.
        /// </summary>
        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            ExtractMuiscHandle();
        }

        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // RunWorkerCompleted fires even when DoWork throws, so the guard is always cleared and
            // extraction can start again.
            workRun = false;
        }
        #endregion
    }
}
