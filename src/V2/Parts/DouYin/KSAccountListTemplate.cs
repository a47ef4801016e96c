/*
 * Builds one account row. The caller sets the account properties and then calls FillData. FillData
 * writes the nickname, status text, remark, avatar, and the counts of queued video files and
 * non-blank title lines into the controls built by InitializeComponent. Both counts are read from
 * disk on each FillData call, and any exception while reading shows as a zero count. Row buttons
 * either open a window for this account or hand work to TaskManager. The queued account check sets
 * AccountCheck, and the next FillData call reads it.
 */
using TikTokHelper.V2.Model;
using MaterialSkin.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.IO;
using System.Windows.Forms;

namespace TikTokHelper.V2.Parts.DouYin
{
    public partial class KSAccountListTemplate : BaseControls
    {
        public int Id { get; set; }
        public string AccGuid { get; set; }
        public string ImgUrl { get; set; }
        public string ckDouYinUID { get; set; }
        public string ckDouYinAccount { get; set; }
        public string DouYinUID { get; set; }
        public string VideoFolder { get; set; }
        public string TitleFile { get; set; }
        public int AccountCategory { get; set; }
        public string RemarkName { get; set; }
        public string DouYinAccount { get; set; } //账号名称
        /// <summary>
        /// Names longer than five characters are cut to four plus an ellipsis, and the full name
        /// goes into the tooltip. For example, "abcdefg" shows as "abcd…", while "abcde" shows
        /// unchanged.
        /// </summary>
        public string AccountNickName {
            get { return this.txtAccountNickName.Text; }
            set {
                if (value != null && value.Length > 5)
                {
                    toolTip1.SetToolTip(this.txtAccountNickName, value);
                    this.txtAccountNickName.Text = value.Substring(0, 4) + "…";
                }
                else
                {
                    this.txtAccountNickName.Text = value;
                }
             } 
        }

        /// <summary>
        /// Write-only. FillData appends status lines to this text, so set it before calling
        /// FillData.
        /// </summary>
        public string DisplayName { set { this.btnAccountView.Text = value; } }

        /// <summary>
        /// Write-only, and stored only in the button text. FillData reads it back from there, so
        /// set it before FillData.
        /// </summary>
        public string LastUploadTime
        {
            set
            {
                this.btnLastUploadTime.Text = value;
            }
        }

        /// <summary>
        /// Becomes true only inside the queued account-check task, so a row filled before that task
        /// runs shows the not-analysed line.
        /// </summary>
        public bool AccountCheck { get; private set; }

        public KSAccountListTemplate()
        {
            InitializeComponent();
        }

        private void KSAccountListTemplate_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Order matters: DisplayName and LastUploadTime must already be set, because this method
        /// reads the current button texts. If LastUploadTime was never set, the button's designer
        /// text is not empty and is appended as well. Each call appends to btnAccountView.Text
        /// again rather than replacing it.
        /// </summary>
        public void FillData()
        {
            AccountNickName = this.DouYinAccount;
            string detailMsg="";
            if (AccountCheck)  //账号是否已经检查
            {
                detailMsg += "\r\n "+CommonFunction.ToChineseString(this.AccountCategory);
            }
            else
            {
                detailMsg += "\r\n 账号未分析";
            }
            if (!string.IsNullOrEmpty(this.btnLastUploadTime.Text))
            {
                detailMsg += "\r\n" + this.btnLastUploadTime.Text + "";
            }
            this.btnAccountView.Text = this.btnAccountView.Text+" "+detailMsg;

            // An empty remark falls back to the account name, so the label is never left with its
            // designer placeholder when DouYinAccount is set.
            if (!string.IsNullOrEmpty(this.RemarkName))
            {
                this.labRemarkName.Text = this.RemarkName;
            }
            else
            {
                this.labRemarkName.Text = this.DouYinAccount;
            }

            this.pic_AccHeader.Image = GetImageFromUrl(this.ImgUrl);

            this.btnVideoFilesCount.Text = GetVideoFileCount();

            this.btnTitleFileCount.Text = GetTxtFileLines();

        }

        //获取视频数
        private string GetVideoFileCount()
        {
            // Returns display text, not a number. With no usable VideoFolder, only AccountCategory
            // 2 gets a count; every other category keeps "视频数 0".
            try
            {
                var strVideoCountResult = "视频数 0"; //默认为0条数据
                if (string.IsNullOrEmpty(this.VideoFolder) || !Directory.Exists(this.VideoFolder))  //默认视频
                {
                    if (this.AccountCategory==2)  //告诉用户是随机图片
                    {
                        // The default folder sits under the application base directory and is
                        // created on first use, so GetFiles below never sees a missing path.
                        var directory = AppDomain.CurrentDomain.BaseDirectory + "视频\\默认视频";
                        if (!Directory.Exists(directory))
                        {
                            Directory.CreateDirectory(directory);
                        }
                        DirectoryInfo _directory = new DirectoryInfo(directory);
                        FileInfo[] _files = _directory.GetFiles();
                        // Matches on the name containing ".jpg" or ".png" anywhere, not only at
                        // the end, and looks at the top folder only.
                        var numCount = _files.ToList().Count(x => x.Name.Contains(".jpg") || x.Name.Contains(".png"));
                        strVideoCountResult=  "视频数 "+numCount;
                    }
                }
                else
                {
                    // The counting rule for a configured folder is whatever
                    // CommonFunction.GetFileCounts applies.
                    var countTotal = CommonFunction.GetFileCounts(VideoFolder);
                    strVideoCountResult = "视频数 " + countTotal;
                }
                return strVideoCountResult;
            }
            catch (Exception ex)
            {
                // Any failure, such as a denied directory, shows as zero rather than reaching the
                // caller.
                return "视频数 0";
            }
        }

        //获取标题 
        private string GetTxtFileLines()
        {
            try
            {
                var strFileCountResult = "文件数 0"; //默认为0条数据
                if(string.IsNullOrEmpty(this.TitleFile))
                {
                    return strFileCountResult;
                }
                if (File.Exists(this.TitleFile))
                {
                    string fileContext = File.ReadAllText(this.TitleFile);
                    // Normalising CRLF to LF lets one Split handle both line endings. For example,
                    // "a\r\n\r\n b \n" becomes "a\n\n b \n", which splits into "a", "", " b ", "".
                    // That gives a count of 2.
                    string txtContext = fileContext.Replace("\r\n", "\n");//替换换行符 \n
                    var idx = 0;
                    if (!string.IsNullOrEmpty(txtContext))
                    {
                        var arrayTxt = txtContext.Split('\n');
                        for (int i = 0; i < arrayTxt.Length; i++)
                        {
                            var arrayTxtItem = arrayTxt[i];//文件中有文字时
                            // The IsNullOrWhiteSpace test alone already excludes empty and blank
                            // lines, so only lines with visible text are counted.
                            if (!string.IsNullOrEmpty(arrayTxtItem) && !string.IsNullOrWhiteSpace(arrayTxtItem))
                            {
                                idx++;
                            }
                        }
                    }
                    strFileCountResult = "文件数 " + idx;
                }
                return strFileCountResult;
            }
            catch (Exception ex)
            {
                return "文件数 0";
            }
        }
        //任务管理按钮
        private void materialButton1_Click(object sender, EventArgs e)
        {
            // Opened non-modally, so several task windows can be open at once.
            var userForm = new UserForm(this.AccountCategory, this.DouYinUID, this.DouYinAccount, this.Id, this.AccGuid);
            userForm.Show();
        }
        //刷新数据
        private void awemeQuery_Click(object sender, EventArgs e)
        {
            // The closure captures this, so Id is read when the task runs, not at click time.
            TaskManager.EnqueueImmediateTask($"刷新 抖音号 {this.DouYinUID}", async () =>
             {
                 await DownloadAccountInfo(this.Id);
             });
            Parts.MessageBox.ShowOk("添加到任务队列优先执行", "刷新数据");
        }
        //账号检测
        private void btnAccountCheck_Click(object sender, EventArgs e)
        {
            // Runs later from the queue. AccountCheck is set after UserAccountCheck returns, but
            // FillData is not called here, so the row text stays as it was until the caller
            // refills it.
            TaskManager.EnqueueImmediateTask($"检测账号 {this.DouYinUID}", () =>
             {
                 UserAccountCheck(this.DouYinUID);
                this.AccountCheck = true;
             });
            Parts.MessageBox.ShowOk("添加到任务队列优先执行", "账号检测");
        }
        //视频素材管理
        private void btnVideoFilesCount_Click(object sender, EventArgs e)
        {
            var frmVideoForm = new VideoForm(this.AccountCategory, this.DouYinUID, this.DouYinAccount);
            frmVideoForm.Show();
        }
        //标题素材管理
        private void materialButton2_Click(object sender, EventArgs e)
        {
            // The argument order differs from VideoForm: category comes last here.
            var frmTitleForm = new TitleForm(this.DouYinUID,this.DouYinAccount,AccountCategory);
            frmTitleForm.Show();
        }
        //切换账号
        private void btnAccountView_Click(object sender, EventArgs e)
        {
        }

        //账号管理
        private void btnManage_Click(object sender, EventArgs e)
        {
           
            var accountEditForm = new AccountEditForm(this.DouYinUID);
            // ShowDialog blocks this row's UI thread until the edit window closes.
            accountEditForm.ShowDialog();
            accountEditForm.Dispose();
        }

        /// <summary>
        /// Disposes the designer container along with the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// Lays out all controls at fixed pixel positions inside a docked 1182×68 card and wires
        /// the click handlers. The title-count button is wired to materialButton2_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KSAccountListTemplate));
            this.materialCard1 = new MaterialSkin.Controls.MaterialCard();
            this.labRemarkName = new MaterialSkin.Controls.MaterialLabel();
            this.btnDouYinUniqueId = new MaterialSkin.Controls.MaterialLabel();
            this.txtAccountId = new MaterialSkin.Controls.MaterialLabel();
            this.txtAccountNickName = new MaterialSkin.Controls.MaterialLabel();
            this.btnLastUploadTime = new MaterialSkin.Controls.MaterialButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pic_AccHeader = new System.Windows.Forms.PictureBox();
            this.btnVideoFilesCount = new MaterialSkin.Controls.MaterialButton();
            this.btnTitleFileCount = new MaterialSkin.Controls.MaterialButton();
            this.btnAccountView = new MaterialSkin.Controls.MaterialButton();
            this.materialButton1 = new MaterialSkin.Controls.MaterialButton();
            this.awemeQuery = new MaterialSkin.Controls.MaterialButton();
            this.btnAccountCheck = new MaterialSkin.Controls.MaterialButton();
            this.btnManage = new MaterialSkin.Controls.MaterialButton();
            this.materialCard1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_AccHeader)).BeginInit();
            this.SuspendLayout();
            //
            // materialCard1
            //
            this.materialCard1.AlwaysActive = true;
            this.materialCard1.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (66)))), ((int) (((byte) (139)))), ((int) (((byte) (202)))));
            this.materialCard1.Controls.Add(this.btnManage);
            this.materialCard1.Controls.Add(this.labRemarkName);
            this.materialCard1.Controls.Add(this.btnDouYinUniqueId);
            this.materialCard1.Controls.Add(this.txtAccountId);
            this.materialCard1.Controls.Add(this.txtAccountNickName);
            this.materialCard1.Controls.Add(this.btnLastUploadTime);
            this.materialCard1.Controls.Add(this.panel1);
            this.materialCard1.Controls.Add(this.btnVideoFilesCount);
            this.materialCard1.Controls.Add(this.btnTitleFileCount);
            this.materialCard1.Controls.Add(this.btnAccountView);
            this.materialCard1.Controls.Add(this.materialButton1);
            this.materialCard1.Controls.Add(this.awemeQuery);
            this.materialCard1.Controls.Add(this.btnAccountCheck);
            this.materialCard1.Depth = 0;
            this.materialCard1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialCard1.ForeColor = System.Drawing.Color.White;
            this.materialCard1.Location = new System.Drawing.Point(0, 0);
            this.materialCard1.Margin = new System.Windows.Forms.Padding(14);
            this.materialCard1.Name = "materialCard1";
            this.materialCard1.Padding = new System.Windows.Forms.Padding(14);
            this.materialCard1.Size = new System.Drawing.Size(1182, 68);
            this.materialCard1.TabIndex = 0;
            //
            // labRemarkName
            //
            this.labRemarkName.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labRemarkName.AutoSize = true;
            this.labRemarkName.Depth = 0;
            this.labRemarkName.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.labRemarkName.Location = new System.Drawing.Point(69, 6);
            this.labRemarkName.MouseState = MaterialSkin.MouseState.HOVER;
            this.labRemarkName.Name = "labRemarkName";
            this.labRemarkName.Size = new System.Drawing.Size(28, 22);
            this.labRemarkName.TabIndex = 20;
            this.labRemarkName.Text = "备注";
            //
            // btnDouYinUniqueId
            //
            this.btnDouYinUniqueId.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnDouYinUniqueId.AutoSize = true;
            this.btnDouYinUniqueId.Depth = 0;
            this.btnDouYinUniqueId.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnDouYinUniqueId.Location = new System.Drawing.Point(107, 6);
            this.btnDouYinUniqueId.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnDouYinUniqueId.Name = "btnDouYinUniqueId";
            this.btnDouYinUniqueId.Size = new System.Drawing.Size(28, 22);
            this.btnDouYinUniqueId.TabIndex = 16;
            this.btnDouYinUniqueId.Text = "备注";
            //
            // txtAccountId
            //
            this.txtAccountId.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtAccountId.AutoSize = true;
            this.txtAccountId.Depth = 0;
            this.txtAccountId.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtAccountId.Location = new System.Drawing.Point(30, 6);
            this.txtAccountId.MouseState = MaterialSkin.MouseState.HOVER;
            this.txtAccountId.Name = "txtAccountId";
            this.txtAccountId.Size = new System.Drawing.Size(28, 22);
            this.txtAccountId.TabIndex = 14;
            this.txtAccountId.Text = "备注";
            //
            // txtAccountNickName
            //
            this.txtAccountNickName.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtAccountNickName.AutoSize = true;
            this.txtAccountNickName.Depth = 0;
            this.txtAccountNickName.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtAccountNickName.ForeColor = System.Drawing.Color.Yellow;
            this.txtAccountNickName.Location = new System.Drawing.Point(30, 28);
            this.txtAccountNickName.MouseState = MaterialSkin.MouseState.HOVER;
            this.txtAccountNickName.Name = "txtAccountNickName";
            this.txtAccountNickName.Size = new System.Drawing.Size(28, 22);
            this.txtAccountNickName.TabIndex = 3;
            this.txtAccountNickName.Text = "备注";
            //
            // btnLastUploadTime
            //
            this.btnLastUploadTime.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnLastUploadTime.AutoSize = false;
            this.btnLastUploadTime.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnLastUploadTime.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (66)))), ((int) (((byte) (139)))), ((int) (((byte) (202)))));
            this.btnLastUploadTime.Depth = 0;
            this.btnLastUploadTime.Font = new System.Drawing.Font("微软雅黑", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnLastUploadTime.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (0)))), ((int) (((byte) (79)))), ((int) (((byte) (134)))));
            this.btnLastUploadTime.HighEmphasis = true;
            this.btnLastUploadTime.Icon = null;
            this.btnLastUploadTime.Location = new System.Drawing.Point(367, 29);
            this.btnLastUploadTime.Margin = new System.Windows.Forms.Padding(0);
            this.btnLastUploadTime.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnLastUploadTime.Name = "btnLastUploadTime";
            this.btnLastUploadTime.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnLastUploadTime.Size = new System.Drawing.Size(188, 30);
            this.btnLastUploadTime.TabIndex = 24;
            this.btnLastUploadTime.Text = "最后作品时间";
            this.btnLastUploadTime.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.btnLastUploadTime.UseAccentColor = false;
            this.btnLastUploadTime.UseVisualStyleBackColor = false;
            //
            // panel1
            //
            this.panel1.Controls.Add(this.pic_AccHeader);
            this.panel1.Location = new System.Drawing.Point(0, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(26, 56);
            this.panel1.TabIndex = 25;
            //
            // pic_AccHeader
            //
            this.pic_AccHeader.Image = ((System.Drawing.Image) (resources.GetObject("pic_AccHeader.Image")));
            this.pic_AccHeader.Location = new System.Drawing.Point(0, 0);
            this.pic_AccHeader.Name = "pic_AccHeader";
            this.pic_AccHeader.Size = new System.Drawing.Size(25, 25);
            this.pic_AccHeader.TabIndex = 13;
            this.pic_AccHeader.TabStop = false;
            //
            // btnVideoFilesCount
            //
            this.btnVideoFilesCount.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnVideoFilesCount.AutoSize = false;
            this.btnVideoFilesCount.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnVideoFilesCount.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (66)))), ((int) (((byte) (139)))), ((int) (((byte) (202)))));
            this.btnVideoFilesCount.Depth = 0;
            this.btnVideoFilesCount.Font = new System.Drawing.Font("微软雅黑", 8F, System.Drawing.FontStyle.Bold);
            this.btnVideoFilesCount.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (0)))), ((int) (((byte) (79)))), ((int) (((byte) (134)))));
            this.btnVideoFilesCount.HighEmphasis = true;
            this.btnVideoFilesCount.Icon = null;
            this.btnVideoFilesCount.Location = new System.Drawing.Point(563, 29);
            this.btnVideoFilesCount.Margin = new System.Windows.Forms.Padding(0);
            this.btnVideoFilesCount.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnVideoFilesCount.Name = "btnVideoFilesCount";
            this.btnVideoFilesCount.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnVideoFilesCount.Size = new System.Drawing.Size(120, 30);
            this.btnVideoFilesCount.TabIndex = 23;
            this.btnVideoFilesCount.Text = "待上传视频数";
            this.btnVideoFilesCount.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.btnVideoFilesCount.UseAccentColor = false;
            this.btnVideoFilesCount.UseVisualStyleBackColor = false;
            this.btnVideoFilesCount.Click += new System.EventHandler(this.btnVideoFilesCount_Click);
            //
            // btnTitleFileCount
            //
            this.btnTitleFileCount.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnTitleFileCount.AutoSize = false;
            this.btnTitleFileCount.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnTitleFileCount.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (66)))), ((int) (((byte) (139)))), ((int) (((byte) (202)))));
            this.btnTitleFileCount.Depth = 0;
            this.btnTitleFileCount.Font = new System.Drawing.Font("微软雅黑", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnTitleFileCount.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (0)))), ((int) (((byte) (79)))), ((int) (((byte) (134)))));
            this.btnTitleFileCount.HighEmphasis = true;
            this.btnTitleFileCount.Icon = null;
            this.btnTitleFileCount.Location = new System.Drawing.Point(726, 29);
            this.btnTitleFileCount.Margin = new System.Windows.Forms.Padding(0);
            this.btnTitleFileCount.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnTitleFileCount.Name = "btnTitleFileCount";
            this.btnTitleFileCount.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnTitleFileCount.Size = new System.Drawing.Size(120, 30);
            this.btnTitleFileCount.TabIndex = 22;
            this.btnTitleFileCount.Text = "待发标题数";
            this.btnTitleFileCount.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.btnTitleFileCount.UseAccentColor = false;
            this.btnTitleFileCount.UseVisualStyleBackColor = false;
            this.btnTitleFileCount.Click += new System.EventHandler(this.materialButton2_Click);
            //
            // btnAccountView
            //
            this.btnAccountView.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnAccountView.AutoSize = false;
            this.btnAccountView.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnAccountView.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (66)))), ((int) (((byte) (139)))), ((int) (((byte) (202)))));
            this.btnAccountView.Depth = 0;
            this.btnAccountView.Font = new System.Drawing.Font("微软雅黑", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnAccountView.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (0)))), ((int) (((byte) (79)))), ((int) (((byte) (134)))));
            this.btnAccountView.HighEmphasis = true;
            this.btnAccountView.Icon = ((System.Drawing.Image) (resources.GetObject("btnAccountView.Icon")));
            this.btnAccountView.Location = new System.Drawing.Point(151, 29);
            this.btnAccountView.Margin = new System.Windows.Forms.Padding(0);
            this.btnAccountView.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnAccountView.Name = "btnAccountView";
            this.btnAccountView.NoAccentTextColor = System.Drawing.Color.Gray;
            this.btnAccountView.Size = new System.Drawing.Size(200, 30);
            this.btnAccountView.TabIndex = 17;
            this.btnAccountView.Text = "抖音账号";
            this.btnAccountView.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.btnAccountView.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.btnAccountView.UseAccentColor = true;
            this.btnAccountView.UseVisualStyleBackColor = false;
            this.btnAccountView.Click += new System.EventHandler(this.btnAccountView_Click);
            //
            // materialButton1
            //
            this.materialButton1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.materialButton1.AutoSize = false;
            this.materialButton1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.materialButton1.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (66)))), ((int) (((byte) (139)))), ((int) (((byte) (202)))));
            this.materialButton1.Depth = 0;
            this.materialButton1.Font = new System.Drawing.Font("微软雅黑", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.materialButton1.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (0)))), ((int) (((byte) (79)))), ((int) (((byte) (134)))));
            this.materialButton1.HighEmphasis = true;
            this.materialButton1.Icon = null;
            this.materialButton1.Location = new System.Drawing.Point(1014, 29);
            this.materialButton1.Margin = new System.Windows.Forms.Padding(0);
            this.materialButton1.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialButton1.Name = "materialButton1";
            this.materialButton1.NoAccentTextColor = System.Drawing.Color.Empty;
            this.materialButton1.Size = new System.Drawing.Size(81, 30);
            this.materialButton1.TabIndex = 0;
            this.materialButton1.Text = "任务管理";
            this.materialButton1.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.materialButton1.UseAccentColor = false;
            this.materialButton1.UseVisualStyleBackColor = false;
            this.materialButton1.Click += new System.EventHandler(this.materialButton1_Click);
            //
            // awemeQuery
            //
            this.awemeQuery.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.awemeQuery.AutoSize = false;
            this.awemeQuery.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.awemeQuery.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (66)))), ((int) (((byte) (139)))), ((int) (((byte) (202)))));
            this.awemeQuery.Depth = 0;
            this.awemeQuery.Font = new System.Drawing.Font("微软雅黑", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.awemeQuery.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (0)))), ((int) (((byte) (79)))), ((int) (((byte) (134)))));
            this.awemeQuery.HighEmphasis = true;
            this.awemeQuery.Icon = null;
            this.awemeQuery.Location = new System.Drawing.Point(931, 29);
            this.awemeQuery.Margin = new System.Windows.Forms.Padding(0);
            this.awemeQuery.MouseState = MaterialSkin.MouseState.HOVER;
            this.awemeQuery.Name = "awemeQuery";
            this.awemeQuery.NoAccentTextColor = System.Drawing.Color.Empty;
            this.awemeQuery.Size = new System.Drawing.Size(81, 30);
            this.awemeQuery.TabIndex = 11;
            this.awemeQuery.Text = "刷新数据";
            this.awemeQuery.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.awemeQuery.UseAccentColor = false;
            this.awemeQuery.UseVisualStyleBackColor = false;
            this.awemeQuery.Click += new System.EventHandler(this.awemeQuery_Click);
            //
            // btnAccountCheck
            //
            this.btnAccountCheck.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnAccountCheck.AutoSize = false;
            this.btnAccountCheck.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnAccountCheck.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (66)))), ((int) (((byte) (139)))), ((int) (((byte) (202)))));
            this.btnAccountCheck.Depth = 0;
            this.btnAccountCheck.Font = new System.Drawing.Font("微软雅黑", 8F, System.Drawing.FontStyle.Bold);
            this.btnAccountCheck.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (0)))), ((int) (((byte) (79)))), ((int) (((byte) (134)))));
            this.btnAccountCheck.HighEmphasis = true;
            this.btnAccountCheck.Icon = null;
            this.btnAccountCheck.Location = new System.Drawing.Point(848, 29);
            this.btnAccountCheck.Margin = new System.Windows.Forms.Padding(0);
            this.btnAccountCheck.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnAccountCheck.Name = "btnAccountCheck";
            this.btnAccountCheck.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnAccountCheck.Size = new System.Drawing.Size(81, 30);
            this.btnAccountCheck.TabIndex = 10;
            this.btnAccountCheck.Text = "账号检测";
            this.btnAccountCheck.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.btnAccountCheck.UseAccentColor = false;
            this.btnAccountCheck.UseVisualStyleBackColor = false;
            this.btnAccountCheck.Click += new System.EventHandler(this.btnAccountCheck_Click);
            //
            // btnManage
            //
            this.btnManage.AutoSize = true;
            this.btnManage.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnManage.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (66)))), ((int) (((byte) (139)))), ((int) (((byte) (202)))));
            this.btnManage.Depth = 0;
            this.btnManage.Font = new System.Drawing.Font("微软雅黑", 8F, System.Drawing.FontStyle.Bold);
            this.btnManage.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (0)))), ((int) (((byte) (79)))), ((int) (((byte) (134)))));
            this.btnManage.HighEmphasis = true;
            this.btnManage.Icon = null;
            this.btnManage.Location = new System.Drawing.Point(0, 29);
            this.btnManage.Margin = new System.Windows.Forms.Padding(0);
            this.btnManage.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnManage.Name = "btnManage";
            this.btnManage.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnManage.Size = new System.Drawing.Size(81, 30);
            this.btnManage.TabIndex = 25;
            this.btnManage.Text = "账号管理";
            this.btnManage.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.btnManage.UseAccentColor = false;
            this.btnManage.UseVisualStyleBackColor = false;
            this.btnManage.Click += new System.EventHandler(this.btnManage_Click);
            //
            // KSAccountListTemplate
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 22F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Controls.Add(this.materialCard1);
            this.Font = new System.Drawing.Font("微软雅黑", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Location = new System.Drawing.Point(0, 0);
            this.Margin = new System.Windows.Forms.Padding(10);
            this.Name = "KSAccountListTemplate";
            this.Size = new System.Drawing.Size(1182, 68);
            this.Load += new System.EventHandler(this.KSAccountListTemplate_Load);
            this.materialCard1.ResumeLayout(false);
            this.materialCard1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_AccHeader)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
        private void OnDownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
        }

        /// <summary>
        /// Designer container released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private MaterialSkin.Controls.MaterialCard materialCard1;
        private System.Windows.Forms.Panel panel1;
        private MaterialSkin.Controls.MaterialLabel txtAccountId;
        private MaterialSkin.Controls.MaterialLabel txtAccountNickName;
        private System.Windows.Forms.PictureBox pic_AccHeader;
        private MaterialSkin.Controls.MaterialButton btnVideoFilesCount;
        private MaterialSkin.Controls.MaterialButton btnTitleFileCount;
        private MaterialSkin.Controls.MaterialButton materialButton1;
        private MaterialSkin.Controls.MaterialButton awemeQuery;
        private MaterialSkin.Controls.MaterialButton btnAccountCheck;
        private MaterialSkin.Controls.MaterialLabel btnDouYinUniqueId;
        private MaterialSkin.Controls.MaterialButton btnLastUploadTime;
        private MaterialSkin.Controls.MaterialButton btnAccountView;
        private MaterialSkin.Controls.MaterialLabel labRemarkName;
        private MaterialSkin.Controls.MaterialButton btnManage;
    }
}
