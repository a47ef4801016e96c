/*
 * Composes a source video into a template video, either one file at a time on the UI thread or as
 * a BackgroundWorker batch over a source folder. Chosen source and template files are first copied
 * into a temp directory, which several steps wipe with DeleteFiles, so paths kept in fields only
 * point at live files until the next wipe. The pictureBox_Template box marks the placement area:
 * the arrow buttons nudge it 2 pixels at a time inside this control's bounds. mergeRectangle is
 * taken once at load from that box grown by one pixel per side, and its width and height are what
 * MediaCommand receives. CheckParams gates both run modes, and the stop button cancels the batch
 * worker.
 */
using MaterialSkin;
using MetroFramework;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TikTokHelper.Enitys;
using TikTokHelper.Utils;

namespace TikTokHelper.MyForms.ClipForm
{
    /// <summary>
    /// 合成视频使用视频模版
    /// </summary>
    public partial class TemplateSynthesis : UserControl
	{
		/// <summary>
		/// Original path of the picked source file; it stays empty until one is chosen, and
		/// CheckParams requires it in single mode.
		/// </summary>
		private string souceMedia = "";
		private double duration = 0.0;
		/// <summary>
		/// Temp-directory copy of the source, used for metadata reads and frame grabs so the
		/// original is never opened by them.
		/// </summary>
		private string copyFile = "";
        private string mediaPic;
        /// <summary>
        /// Original template path; CheckParams only checks that it is set, while the composing
        /// calls use templateVideo.
        /// </summary>
        private string templateSource;
        private bool isStaticTemplate = false;
		/// <summary>
		/// Temp copy of the template, passed to MediaCommand as its last argument.
		/// </summary>
		private string templateVideo = "";
        /// <summary>
        /// Runs frame extraction off the UI thread; its DoWork handler is attached in Load, so it
        /// must not be started before the control has loaded.
        /// </summary>
        private BackgroundWorker workerCutPic = new BackgroundWorker();
        private PictureBox viewPicbox;
        /// <summary>
        /// Follows radioButton1; when true, btnDoWork_Click starts the batch and CheckParams asks
        /// for a source folder instead of a source file.
        /// </summary>
        private bool isBetchMedia;
        /// <summary>
        /// 批量任务
        /// </summary>
        private BackgroundWorker work_BetchMedia = new BackgroundWorker();

        /// <summary>
        /// A zero width means no area has been set yet, and btnGetCutPic_Click refuses to crop
        /// while it is zero.
        /// </summary>
        private Rectangle mediaRect = new Rectangle(0,0,0,0);
        /// <summary>
        /// Placement size for composing, computed once in Load, so later nudges move the box
        /// without changing this size.
        /// </summary>
        private Rectangle mergeRectangle;

        private IContainer components = null;
        private MetroFramework.Controls.MetroPanel metroPanel1;
        private MetroFramework.Controls.MetroPanel metroPanel2;
        private MetroFramework.Controls.MetroPanel metroPanel3;
        private MetroFramework.Controls.MetroTile btnDoWork;
        private MetroFramework.Controls.MetroLabel metroLabel1;
        private MetroFramework.Controls.MetroButton btnSelectMediaFile;
        private MetroFramework.Controls.MetroTrackBar metroTrackBar1;
        private MetroFramework.Controls.MetroPanel metroPanel4;
        private MetroFramework.Controls.MetroPanel metroPanel5;
        private MetroFramework.Controls.MetroLabel metroLabel5;
        private MetroFramework.Controls.MetroButton btnSelectTemplate;
        private TikTokHelper.MyForms.UC.CutImageBox pictureBox1;
        private MetroFramework.Controls.MetroLabel metroLabel6;
        private MetroFramework.Controls.MetroButton btnGetCutPic;
        private MetroFramework.Controls.MetroLabel metroLabel3;
        private MetroFramework.Controls.MetroLabel metroLabel7;
        private MetroFramework.Controls.MetroTextBox txtSourceDir;
        private MetroFramework.Controls.MetroTextBox txtOutpuDir;
        private MetroFramework.Controls.MetroButton btnSelectSource;
        private MetroFramework.Controls.MetroButton btnSelectOutputDir;
        private MetroFramework.Controls.MetroTile btnTestCompose;
        private MetroFramework.Controls.MetroLabel metroLabel8;
        private MetroFramework.Controls.MetroButton btnMoveUp;
        private MetroFramework.Controls.MetroButton btnMoveRight;
        private MetroFramework.Controls.MetroButton btnMoveLeft;
        private MetroFramework.Controls.MetroButton btnMoveDown;
        private MetroFramework.Controls.MetroLabel metroLabel10;
        private MetroFramework.Controls.MetroLabel metroLabel2;
        private MetroFramework.Controls.MetroProgressBar metroProgressBar_All;
        private MetroFramework.Controls.MetroTile btnStop;
        private ListBox listBox_Log;
        private MetroFramework.Controls.MetroRadioButton vMirrorFlip;
        private MetroFramework.Controls.MetroRadioButton hMirrorFlip;
        private MetroFramework.Controls.MetroRadioButton NoneMirrorFlip;
        private MetroFramework.Controls.MetroLabel metroLabel9;
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private MetroFramework.Controls.MetroLabel labVague;
        private MetroFramework.Controls.MetroComboBox comVague;
        private MetroFramework.Controls.MetroPanel metroPanel6;
        private MetroFramework.Controls.MetroCheckBox chkTemplateMute;
        private MetroFramework.Controls.MetroCheckBox chkVideoMute;
        private MetroFramework.Controls.MetroLabel metroLabel11;
        private MetroFramework.Controls.MetroTextBox txtMusicPath;
        private Button btnSelectMuiscPath;
        private PictureBox pictureBox_Template;

        public TemplateSynthesis()
		{
			this.InitializeComponent();
		}

		private void TemplateSynthesis_Load(object sender, EventArgs e)
		{
            // The blur choice starts hidden; picking or switching a template hides it again.
            this.labVague.Visible = false;
            this.comVague.Visible = false;
            // The handler is attached once here, because attaching it again would run extraction
            // twice per job.
            this.workerCutPic.DoWork += this.WorkerCutPic_DoWork;
            // Leftovers from an earlier session are cleared before any file is copied into the
            // temp directory.
            DirectoryUtils.DeleteFiles(GetTempDirectory());
            // For example, a 200x300 box at (10,20) gives a rectangle at (9,19) sized 202x302, and
            // 202 and 302 are the width and height later sent to the composer.
            this.mergeRectangle = new Rectangle(new System.Drawing.Point(pictureBox_Template.Left -1, pictureBox_Template.Top-1), new System.Drawing.Size(pictureBox_Template.Width + 2, pictureBox_Template.Height + 2));
        }

		private void btnSelectTemplate_Click(object sender, EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			if (openFileDialog.ShowDialog(this) == DialogResult.OK)
			{
                try
                {
                    this.templateSource = openFileDialog.FileName;
                    // templateVideo points at the temp copy, not the picked file.
                    this.templateVideo = MyUtils.CopyFileToDir(this.templateSource, GetTempDirectory());

                    this.labVague.Visible = false;
                    this.comVague.Visible = false;
                    // Resets the blur choice to its first entry. Any exception from the copy, the
                    // metadata read or this reset lands in the catch below, which clears the
                    // template fields and shows the error instead of rethrowing.
                    this.comVague.SelectedIndex = 0;

                    VideoData val = MediaHelper.CreateNewFfmpeg().GetVideoData(this.templateVideo);
                    // A duration of zero or less is treated as broken metadata and reported, but
                    // templateSource and templateVideo stay set.
                    double num = Convert.ToDouble(val.Duration);
                    if (num <= 0.0)
                    {
                        MessageBox.Show(this, "视频文件元数据信息错误请检查，文件是否已损坏");
                    }
                }
                catch (Exception ex)
                {
                    this.templateSource = null;
                    this.templateVideo = "";
                    MessageBox.Show(this, ex.Message);
                }
			}
		}

        /// <summary>
        /// Maps the blur combo text to a strength for VideoTools.BlurVideo: light blur is 20,
        /// medium 24 and heavy 26. Any other text leaves the files untouched.
        /// </summary>
        private void BlurVideo()
        {
            string sourceVideo = @"G:\Sample\视频发布\20220506_1\20220405的副本-2.mp4";
            string outputVideo = @"G:\Sample\视频发布\20220506_1\20220405的副本-1.mp4";
            if (comVague.Text == "轻度模糊")
            {
                VideoTools.CreateNewFfmpeg().BlurVideo(sourceVideo, outputVideo, 20);
            }
            else if(comVague.Text == "中度模糊")
            {
                VideoTools.CreateNewFfmpeg().BlurVideo(sourceVideo, outputVideo, 24);
            }
            else if (comVague.Text == "重度模糊")
            {
                VideoTools.CreateNewFfmpeg().BlurVideo(sourceVideo,outputVideo, 26);
            }
        }

        private void comVague_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void btnSelectMediaFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                this.souceMedia = openFileDialog.FileName;

                // The copy, not the original, is what frame grabs and metadata reads use, so this
                // must run before the track bar or CutPic are used.
                this.copyFile = MyUtils.CopyFileToDir(this.souceMedia, GetTempDirectory());
                VideoData val = MediaHelper.CreateNewFfmpeg().GetVideoData(this.copyFile);
                double num = Convert.ToDouble(val.Duration);
            }
        }
        /// <summary>
        /// 截取视频
        /// </summary>
        private void CutPic()
        {
            string text = this.mediaPic;
            // Swaps the file name for the same name with a .bmp extension; for example, temp\a.jpg
            // becomes temp\a.bmp.
            string text2 = text.Replace(Path.GetFileName(text), Path.GetFileNameWithoutExtension(text) + ".bmp");
            // The worker gets the source copy and the bitmap path. RunWorkerAsync throws
            // InvalidOperationException if an earlier extraction is still running.
            this.workerCutPic.RunWorkerAsync(new string[]
            {
                this.copyFile,
                text2
            });
        }

		private void metroTrackBar1_MouseUp(object sender, MouseEventArgs e)
		{
            // If mediaPic is still null or the worker is busy, the exception is swallowed and
            // releasing the track bar does nothing.
            try
            {
                string text = this.mediaPic;
                string text2 = text.Replace(Path.GetFileName(text), Path.GetFileNameWithoutExtension(text) + ".bmp");
                string[] args = new MediaCommand().getpicsDecode(this.copyFile, text2);
                this.workerCutPic.RunWorkerAsync(args);
            }
            catch(Exception)
            {

            }
        }
		private void btnSelectSource_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            // The dialog opens at the current folder only when that folder exists; otherwise it
            // uses its own default.
            if (Directory.Exists(this.txtSourceDir.Text))
            {
                folderBrowserDialog.SelectedPath = this.txtSourceDir.Text;
            }
			if (folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
			{
				this.txtSourceDir.Text = folderBrowserDialog.SelectedPath;
			}
		}

        private void btnSelectOutputDir_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            if (Directory.Exists(this.txtOutpuDir.Text))
            {
                folderBrowserDialog.SelectedPath = this.txtOutpuDir.Text;
            }
            if (folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
			{
				this.txtOutpuDir.Text = folderBrowserDialog.SelectedPath;
			}
        }
        /// <summary>
        /// 截取封面图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void btnGetCutPic_Click(object sender, EventArgs e)
		{
            // A zero-width mediaRect means no area is set, so nothing is cropped.
            if (this.mediaRect.Width == 0)
            {
                MessageBox.Show(this, "请先设置要合成视频区域");
            }
            else
            {
                this.btnGetCutPic.Enabled = false;
                var cut = this.pictureBox1.CutImage();
                // Tick count in the name keeps each crop distinct, giving names such as
                // cutpic_<ticks>.jpg in the temp directory.
                var path = GetTempDirectory() + "\\cutpic_" + DateTime.Now.Ticks + ".jpg";
                cut.Save(path);
                this.CutPicView(path);
            }
            // The button is re-enabled on both branches.
            this.btnGetCutPic.Enabled = true;
        }

        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            this.MovePicView(MoveLocation.Up);
        }

        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            this.MovePicView(MoveLocation.Down);
        }

        private void btnMoveLeft_Click(object sender, EventArgs e)
        {
            this.MovePicView(MoveLocation.Left);
        }

        private void btnMoveRight_Click(object sender, EventArgs e)
        {
            this.MovePicView(MoveLocation.Right);
        }

        private void MovePicView(MoveLocation location)
        {
            // Bounds are checked before moving, and each step is 2 pixels.
            if (!this.CanMove(location)) return;
            var picBox = this.pictureBox_Template;
            switch (location)
			{
				case MoveLocation.Up:
                    {
                        picBox.Top -= 2;
                        break;
                    }
				case MoveLocation.Down:
					{
						picBox.Top += 2;
                        break;
                    }
				case MoveLocation.Left:
					{
						picBox.Left -= 2;
                        break;
                    }
				case MoveLocation.Right:
					{
						picBox.Left += 2;
                        break;
                    }
            }
        }

        private bool CanMove(MoveLocation location)
        {
            // With both margins at 0, the allowed area is 0..Width across and 0..Height down of
            // this control. For example, with Width 400 a box whose Right is 398 may step to 400,
            // and the next step is refused because 400 >= 400.
            var marginLeft = 0;
            var marginTop = 0;
            var maginRight = this.Width - marginLeft;
            var maginBottom = this.Height - marginTop;
            var picBox = this.pictureBox_Template;
            switch (location)
            {
                case MoveLocation.Up:
                    {
                        if (picBox.Top <= marginTop)
                        {
                            return false;
                        }
                        break;
                    }
                case MoveLocation.Down:
                    {
                        if (picBox.Bottom >= maginBottom)
                        {
                            return false;
                        }
                        break;
                    }
                case MoveLocation.Left:
                    {
                        if (picBox.Left <= marginLeft)
                        {
                            return false;
                        }
                        break;
                    }
                case MoveLocation.Right:
                    {
                        if (picBox.Right >= maginRight)
                        {
                            return false;
                        }
                        break;
                    }
            }
            return true;
        }

        private void btnTestCompose_Click(object sender, EventArgs e)
		{
            var source = @"G:\测试视频\四个角\合成\20220404.mp4";
            var tempPath = this.GetTempDirectory();
            // Empties the temp directory before the test output is written there, then copies
            // the chosen template back into it.
            DirectoryUtils.DeleteFiles(tempPath);
            if (!this.templateSource.IsNullOrEmpty())
            {
                this.templateVideo = MyUtils.CopyFileToDir(this.templateSource, tempPath);
            }
            VideoData val = MediaHelper.CreateNewFfmpeg().GetVideoData(source);
            // Output name carries the merge size; for example, 202x302 gives out202x302.mp4 in the
            // temp directory.
            var outpath = this.mergeRectangle.Width + "x" + this.mergeRectangle.Height;
            outpath = tempPath + "\\out" + outpath + ".mp4";            
            MediaCommand mediaCommand = new MediaCommand();
            var msg = String.Format("合成完成,视频：{0}, 剪切视频尺寸：{1}:{2}", this.souceMedia, this.mergeRectangle.Width, this.mergeRectangle.Height);
            // radioButton1 selects IsolationWH, and every other state falls back to IsolationWidth
            // with the same arguments.
            if (radioButton1.Checked)
            {
                //隔离宽高
                mediaCommand.IsolationWH(source, outpath, this.mergeRectangle.Width, this.mergeRectangle.Height, this.templateVideo);
            }
            else if (radioButton2.Checked)
            {
                //隔离宽度
                mediaCommand.IsolationWidth(source, outpath, this.mergeRectangle.Width, this.mergeRectangle.Height, this.templateVideo);
            }
            else
            {
                //隔离宽度
                mediaCommand.IsolationWidth(source, outpath, this.mergeRectangle.Width, this.mergeRectangle.Height, this.templateVideo);
            }
            // The compose calls run synchronously on the UI thread, so this message appears only
            // after they return.
            MessageBox.Show(msg);
        }

		/// <summary>
		/// Always composes with IsolationWH using the merge size and the template copy, then
		/// returns the same outpath it was given.
		/// </summary>
		private string MergeVideo(string source, string outpath)
		{
			VideoData val = MediaHelper.CreateNewFfmpeg().GetVideoData(source);
			new MediaCommand().IsolationWH(source, outpath, this.mergeRectangle.Width, this.mergeRectangle.Height, this.templateVideo);
			return outpath;
        }

        public string GetMusicFile()
        {
            // An empty music path gives an empty string, and no folder is copied.
            if (this.txtMusicPath.Text.IsNullOrEmpty()) return "";

            var root = this.txtMusicPath.Text;

            var dirName = new DirectoryInfo(root).Name;

            var copyFile = GetTempDirectory();
            var dir = System.IO.Path.Combine(copyFile, dirName);
            // The whole music folder is copied into the temp directory under its own name; for
            // example, D:\bgm becomes <temp>\bgm.
            DirectoryUtils.CopyDirectory(root, dir);

            // Returns the first file in the copied folder, with no subfolders searched, or null
            // when there is none.
            return Directory.EnumerateFiles(dir,"*") .FirstOrDefault();
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            // Only workers built by BetchMedia support cancellation, so before any batch the
            // initial worker is skipped. CancelAsync only sets CancellationPending, and the
            // buttons are reset without waiting for the worker to stop.
            if (this.work_BetchMedia.WorkerSupportsCancellation)
            {
                this.work_BetchMedia.CancelAsync();
            }
            this.btnDoWork.Enabled = true;
            this.btnStop.Enabled = false;
            MessageBox.Show(this, "任务已停止");
        }

        private bool CheckParams()
        {
            // Messages are collected so every missing input is reported in one box; for example,
            // with no output folder and no music folder both lines appear together.
            var msg = "";
            if (this.txtOutpuDir.Text.IsNullOrEmpty()) msg += "请输入输出目录,";
            if (this.isBetchMedia)
            {
                if (this.txtSourceDir.Text.IsNullOrEmpty()) msg += "请输入视频源目录，";
            }
            else
            {
                if (this.souceMedia.IsNullOrEmpty()) msg += "请先选择要合成的原视频，";
            }
            if (this.templateSource.IsNullOrEmpty()) msg += "请先导入模版视频，";
            if (txtMusicPath.Text.IsNullOrEmpty()) msg += "请指定音乐文件夹";
            if (msg.Length > 0)
            {
                MessageBox.Show(msg);
                return false;
            }
            return true;
        }

        private void btnDoWork_Click(object sender, EventArgs e)
		{
            if (!this.CheckParams()) return;
            if (!this.CheckParams()) return;
            this.listBox_Log.Items.Clear();
            this.btnStop.Enabled = true;
            this.btnDoWork.Enabled = false;
            // In batch mode this returns at once while the worker runs, leaving DoWork disabled
            // and Stop enabled.
            if (this.isBetchMedia)
            {
                this.BetchMedia();
            }
            else
            {
                string copyFile = GetTempDirectory();
                // The temp directory is wiped first because File.Copy without overwrite throws
                // IOException when the target already exists.
                DirectoryUtils.DeleteFiles(copyFile);
                string text = Path.Combine(copyFile, this.souceMedia.HexEncode());
                File.Copy(this.souceMedia, text);

                VideoData val = MediaHelper.CreateNewFfmpeg().GetVideoData(text);
                // PostProcess runs synchronously on the UI thread with the temp copy and output
                // folder, and its returned path is reported.
                var outpath = this.PostProcess(text, txtOutpuDir.Text);
                this.MessageInfo("合成视频成功,输出目录：" + outpath);
                this.btnDoWork.Enabled = true;
            }
        }
        /// <summary>
        /// 批量处理
        /// </summary>
        private void BetchMedia()
        {
            // A new worker per run means handlers are never attached twice and a finished worker's
            // state is not reused.
            this.work_BetchMedia = new BackgroundWorker
            {
                WorkerSupportsCancellation = true,
                WorkerReportsProgress = true
            };
            this.work_BetchMedia.DoWork += this.WorkBetchMedia_DoWork;
            this.work_BetchMedia.RunWorkerCompleted += this.Work_BetchMedia_RunWorkerCompleted;
            this.work_BetchMedia.RunWorkerAsync();
        }

        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            // Batch mode follows this button alone, so any uncheck of radioButton1 switches back
            // to single-file mode.
            this.isBetchMedia = this.radioButton1.Checked;
        }

        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 记录日志
        /// </summary>
        /// <param name="log"></param>
		private void WriteLog(string log)
        {
            // Calls from a worker thread use Invoke, which blocks the worker until the UI thread
            // has inserted the line.
            if (listBox_Log.InvokeRequired)
            {
                listBox_Log.Invoke(new Action<string>(WriteLog), new object[] { log });
                return;
            }
            // Inserting at index 0 keeps the newest entry at the top.
            listBox_Log.Items.Insert(0, DateTime.Now.ToStandardTimeString() + "：" + log);
        }

        /// <summary>
        /// 设置为静音模版
        /// </summary>
        /// <param name="isStatic"></param>
        private void SetStaticTemplate(bool isStatic)
        {
            // Chooses between the two fixed template files, then wipes the temp directory before
            // copying the chosen one there.
            this.templateSource = isStatic ? @"C:\Users\demo\Desktop\Videos\tvideos\template_Static.mp4" : @"C:\Users\demo\Desktop\Videos\tvideos\template_First.mp4";
            var temVideoPath = this.GetTempDirectory();
            DirectoryUtils.DeleteFiles(temVideoPath);
            this.templateVideo = MyUtils.CopyFileToDir(this.templateSource, temVideoPath);
             var bmp = this.templateVideo.Replace(Path.GetFileName(this.templateVideo), Path.GetFileNameWithoutExtension(this.templateVideo) + ".bmp");

            // getpicsDecode is called with the template copy and the .bmp path next to it, and
            // that bitmap is then loaded as the crop source.
            new MediaCommand().getpicsDecode(this.templateVideo, bmp);
            // Image.FromFile keeps the .bmp file locked while the loaded image is in use.
            pictureBox1.SourceBitmap = System.Drawing.Bitmap.FromFile(bmp);

            this.labVague.Visible = false;
            this.comVague.Visible = false;
            this.comVague.SelectedIndex = 0;
        }

        private void btnSelectMuiscPath_Click(object sender, EventArgs e)
        {
            var folder = new FolderBrowserDialog();           
            if (folder.ShowDialog(this) == DialogResult.OK)
            {
                this.txtMusicPath.Text = folder.SelectedPath;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Directions for the nudge buttons; MovePicView and CanMove switch on them.
        /// </summary>
        private enum MoveLocation
        {
            Up = 0,
            Down = 1,
            Left = 2,
            Right = 3,
        }
    }
}
