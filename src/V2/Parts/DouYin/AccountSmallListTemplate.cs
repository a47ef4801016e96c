/*
 * Builds a compact account row that shows the nickname and the work, like and fan counts. The
 * caller sets these values as strings before calling FillData, which copies them into buttons
 * without formatting. Buttons open the task window or a login window, or queue a data refresh or
 * an account check through TaskManager. AccountCheck is set only by the queued check.
 */
using MaterialSkin.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using TikTokHelper.V2.Model;
using System.Windows.Forms;

namespace TikTokHelper.V2.Parts.DouYin
{
    public partial class AccountSmallListTemplate : BaseControls
    {
        private string _douYinUID;
        private string _douYinAccount;

        public int Id { get; set; }
        public string ImgUrl { get; set; }
        public string AccGuid { get; set; }
        public string ckDouYinUID { get; set; }
        public string ckDouYinAccount { get; set; }
        /// <summary>
        /// Plain wrapper over _douYinUID; the queued tasks read it when they run.
        /// </summary>
        public string DouYinUID
        {
            get { return _douYinUID; }
            set { _douYinUID = value; }
        }
        public string VideoFolder { get; set; }
        public string TitleFile { get; set; }
        public int AccountCategory { get; set; }
        public string DouYinAccount //账号名称
        {
            get { return _douYinAccount; }
            set { _douYinAccount = value; }
        }
        /// <summary>
        /// Cuts names over five characters to four plus an ellipsis, with the full name in the
        /// tooltip. For example, "abcdefg" shows as "abcd…".
        /// </summary>
        public string AccountNickName {
            get { return this.txtAccountNickName.Text; }
            set
            {
                if(value != null && value.Length > 5)
                {
                    this.txtAccountNickName.Text = value.Substring(0,4) + "…";
                    toolTip1.SetToolTip(this.txtAccountNickName, value);
                }
                else
                {
                    this.txtAccountNickName.Text = value;
                    toolTip1.SetToolTip(this.txtAccountNickName, null);
                }
            }
        }
        public string RemarkName { get; set; }
        public string DisplayName { set { this.btnAccountView.Text = value; } }
        /// <summary>
        /// Shown as given, so the caller formats the number.
        /// </summary>
        public string AwemeCount { get; set; }//稿件总数量
        public string FansCount { get; set; } //粉丝数量
        public string SupportCount { get; set; }//点赞数量
        /// <summary>
        /// Stored only; nothing in this row displays it.
        /// </summary>
        public string LastUploadTime { get; set; }
        public bool AccountCheck { get; private set; }
        public AccountSmallListTemplate()
        {
            InitializeComponent();
        }

        private void AccountListTemplate_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shows the three counts verbatim. A null count leaves its button with empty text.
        /// </summary>
        public void FillData()
        {
            AccountNickName = this.DouYinAccount;
            this.btnWorks.Text = this.AwemeCount;
            this.btnZan.Text = this.SupportCount;
            this.btnFans.Text = this.FansCount;

        }
        //任务管理按钮
        private void materialButton1_Click(object sender, EventArgs e)
        {
            var userForm = new UserForm(this.AccountCategory, this.DouYinUID, this.DouYinAccount, this.Id,this.AccGuid);
            userForm.Show();
        }
        //刷新数据
        private void updateAccountInfo_Click(object sender, EventArgs e)
        {
            // Captures this, so Id is read when the task runs.
            TaskManager.EnqueueImmediateTask($"立即刷新用户", async () =>
            {
                await DownloadAccountInfo(this.Id);
            });
        }
        //刷新数据
        private void awemeQuery_Click(object sender, EventArgs e)
        {
            // Unlike the account check, this queues without showing a confirmation message.
            TaskManager.EnqueueImmediateTask($"刷新 抖音号 {this.DouYinUID}", async () =>
             {
                 await DownloadAccountInfo(this.Id);
             });
        }
        //账号检测
        private void btnAccountCheck_Click(object sender, EventArgs e)
        {
            // AccountCheck turns true only after UserAccountCheck returns inside the queued task.
            TaskManager.EnqueueImmediateTask($"检测账号 {this.DouYinUID}", () =>
             {
                 UserAccountCheck(this.DouYinUID);
                 this.AccountCheck = true;
             });
            Parts.MessageBox.ShowOk("添加到任务队列优先执行", "账号检测");
        }
        //切换账号
        private void btnAccountView_Click(object sender, EventArgs e)
        {
            // Opens a new non-modal login window on each click.
            var login = new Accounts.frm_AccountLogin();
            login.Show();
        }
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
        /// Places an 1928×144 card in a one-column table and positions buttons at fixed
        /// coordinates. awemeQuery and btnAccountCheck share x 987, stacked at y 21 and 80.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccountSmallListTemplate));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.materialCard1 = new MaterialSkin.Controls.MaterialCard();
            this.btnAccountView = new MaterialSkin.Controls.MaterialButton();
            this.btnFans = new MaterialSkin.Controls.MaterialButton();
            this.btnZan = new MaterialSkin.Controls.MaterialButton();
            this.btnWorks = new MaterialSkin.Controls.MaterialButton();
            this.txtAccountNickName = new MaterialSkin.Controls.MaterialLabel();
            this.materialButton1 = new MaterialSkin.Controls.MaterialButton();
            this.awemeQuery = new MaterialSkin.Controls.MaterialButton();
            this.btnAccountCheck = new MaterialSkin.Controls.MaterialButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.materialCard1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.materialCard1, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1924, 201);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // materialCard1
            // 
            this.materialCard1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.materialCard1.Controls.Add(this.btnAccountView);
            this.materialCard1.Controls.Add(this.btnFans);
            this.materialCard1.Controls.Add(this.btnZan);
            this.materialCard1.Controls.Add(this.btnWorks);
            this.materialCard1.Controls.Add(this.txtAccountNickName);
            this.materialCard1.Controls.Add(this.materialButton1);
            this.materialCard1.Controls.Add(this.awemeQuery);
            this.materialCard1.Controls.Add(this.btnAccountCheck);
            this.materialCard1.Depth = 0;
            this.materialCard1.Location = new System.Drawing.Point(-4, 0);
            this.materialCard1.Margin = new System.Windows.Forms.Padding(14);
            this.materialCard1.MouseState = MaterialSkin.MouseState.OUT;
            this.materialCard1.Name = "materialCard1";
            this.materialCard1.Padding = new System.Windows.Forms.Padding(13);
            this.materialCard1.Size = new System.Drawing.Size(1928, 144);
            this.materialCard1.TabIndex = 9;
            // 
            // btnAccountView
            // 
            this.btnAccountView.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnAccountView.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnAccountView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(139)))), ((int)(((byte)(202)))));
            this.btnAccountView.Depth = 0;
            this.btnAccountView.Font = new System.Drawing.Font("微软雅黑", 8F, System.Drawing.FontStyle.Bold);
            this.btnAccountView.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(79)))), ((int)(((byte)(134)))));
            this.btnAccountView.Icon = ((System.Drawing.Image)(resources.GetObject("btnAccountView.Icon")));
            this.btnAccountView.Location = new System.Drawing.Point(1241, 29);
            this.btnAccountView.Margin = new System.Windows.Forms.Padding(5);
            this.btnAccountView.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnAccountView.Name = "btnAccountView";
            this.btnAccountView.NoAccentTextColor = System.Drawing.Color.Gray;
            this.btnAccountView.Size = new System.Drawing.Size(247, 38);
            this.btnAccountView.TabIndex = 21;
            this.btnAccountView.Text = "请切换其他账号";
            this.btnAccountView.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.btnAccountView.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.btnAccountView.UseAccentColor = true;
            this.btnAccountView.UseVisualStyleBackColor = false;
            this.btnAccountView.Click += new System.EventHandler(this.btnAccountView_Click);
            // 
            // btnFans
            // 
            this.btnFans.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnFans.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnFans.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(139)))), ((int)(((byte)(202)))));
            this.btnFans.Depth = 0;
            this.btnFans.Font = new System.Drawing.Font("微软雅黑", 8F, System.Drawing.FontStyle.Bold);
            this.btnFans.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(79)))), ((int)(((byte)(134)))));
            this.btnFans.Location = new System.Drawing.Point(603, 30);
            this.btnFans.Margin = new System.Windows.Forms.Padding(5);
            this.btnFans.Name = "btnFans";
            this.btnFans.Size = new System.Drawing.Size(264, 38);
            this.btnFans.TabIndex = 20;
            this.btnFans.Text = "粉丝";
            this.btnFans.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.btnFans.UseAccentColor = true;
            this.btnFans.UseVisualStyleBackColor = false;
            // 
            // btnZan
            // 
            this.btnZan.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnZan.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnZan.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(139)))), ((int)(((byte)(202)))));
            this.btnZan.Depth = 0;
            this.btnZan.Font = new System.Drawing.Font("微软雅黑", 8F, System.Drawing.FontStyle.Bold);
            this.btnZan.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(79)))), ((int)(((byte)(134)))));
            this.btnZan.Location = new System.Drawing.Point(350, 30);
            this.btnZan.Margin = new System.Windows.Forms.Padding(5);
            this.btnZan.Name = "btnZan";
            this.btnZan.Size = new System.Drawing.Size(248, 38);
            this.btnZan.TabIndex = 19;
            this.btnZan.Text = "赞";
            this.btnZan.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.btnZan.UseAccentColor = true;
            this.btnZan.UseVisualStyleBackColor = false;
            // 
            // btnWorks
            // 
            this.btnWorks.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnWorks.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnWorks.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(139)))), ((int)(((byte)(202)))));
            this.btnWorks.Depth = 0;
            this.btnWorks.Font = new System.Drawing.Font("微软雅黑", 8F, System.Drawing.FontStyle.Bold);
            this.btnWorks.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(79)))), ((int)(((byte)(134)))));
            this.btnWorks.Location = new System.Drawing.Point(76, 30);
            this.btnWorks.Margin = new System.Windows.Forms.Padding(5);
            this.btnWorks.Name = "btnWorks";
            this.btnWorks.Size = new System.Drawing.Size(275, 38);
            this.btnWorks.TabIndex = 18;
            this.btnWorks.Text = "作品";
            this.btnWorks.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.btnWorks.UseAccentColor = true;
            this.btnWorks.UseVisualStyleBackColor = false;
            // 
            // txtAccountNickName
            // 
            this.txtAccountNickName.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtAccountNickName.AutoSize = true;
            this.txtAccountNickName.Depth = 0;
            this.txtAccountNickName.Font = new System.Drawing.Font("微软雅黑", 8F, System.Drawing.FontStyle.Regular);
            this.txtAccountNickName.ForeColor = System.Drawing.Color.Yellow;
            this.txtAccountNickName.Location = new System.Drawing.Point(15, 7);
            this.txtAccountNickName.Margin = new System.Windows.Forms.Padding(60, 10, 4, 13);
            this.txtAccountNickName.MouseState = MaterialSkin.MouseState.HOVER;
            this.txtAccountNickName.Name = "txtAccountNickName";
            this.txtAccountNickName.Size = new System.Drawing.Size(53, 41);
            this.txtAccountNickName.TabIndex = 2;
            this.txtAccountNickName.Text = "备注";
            // 
            // materialButton1
            // 
            this.materialButton1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.materialButton1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.materialButton1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(139)))), ((int)(((byte)(202)))));
            this.materialButton1.Depth = 0;
            this.materialButton1.Font = new System.Drawing.Font("微软雅黑", 8F, System.Drawing.FontStyle.Bold);
            this.materialButton1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(79)))), ((int)(((byte)(134)))));
            this.materialButton1.Icon = null;
            this.materialButton1.Location = new System.Drawing.Point(1501, 21);
            this.materialButton1.Margin = new System.Windows.Forms.Padding(5);
            this.materialButton1.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialButton1.Name = "materialButton1";
            this.materialButton1.NoAccentTextColor = System.Drawing.Color.Empty;
            this.materialButton1.Size = new System.Drawing.Size(201, 38);
            this.materialButton1.TabIndex = 14;
            this.materialButton1.Text = "上架任务管理";
            this.materialButton1.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.materialButton1.UseAccentColor = false;
            this.materialButton1.UseVisualStyleBackColor = false;
            this.materialButton1.Click += new System.EventHandler(this.materialButton1_Click);
            // 
            // awemeQuery
            // 
            this.awemeQuery.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.awemeQuery.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.awemeQuery.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(139)))), ((int)(((byte)(202)))));
            this.awemeQuery.Depth = 0;
            this.awemeQuery.Font = new System.Drawing.Font("微软雅黑", 8F, System.Drawing.FontStyle.Bold);
            this.awemeQuery.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(79)))), ((int)(((byte)(134)))));
            this.awemeQuery.Icon = null;
            this.awemeQuery.Location = new System.Drawing.Point(987, 80);
            this.awemeQuery.Margin = new System.Windows.Forms.Padding(5);
            this.awemeQuery.MouseState = MaterialSkin.MouseState.HOVER;
            this.awemeQuery.Name = "awemeQuery";
            this.awemeQuery.NoAccentTextColor = System.Drawing.Color.Empty;
            this.awemeQuery.Size = new System.Drawing.Size(238, 38);
            this.awemeQuery.TabIndex = 11;
            this.awemeQuery.Text = "刷新账号稿件数据";
            this.awemeQuery.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.awemeQuery.UseAccentColor = false;
            this.awemeQuery.UseVisualStyleBackColor = false;
            this.awemeQuery.Click += new System.EventHandler(this.awemeQuery_Click);
            // 
            // btnAccountCheck
            // 
            this.btnAccountCheck.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnAccountCheck.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnAccountCheck.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(139)))), ((int)(((byte)(202)))));
            this.btnAccountCheck.Depth = 0;
            this.btnAccountCheck.Font = new System.Drawing.Font("微软雅黑", 8F, System.Drawing.FontStyle.Bold);
            this.btnAccountCheck.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(79)))), ((int)(((byte)(134)))));
            this.btnAccountCheck.Icon = null;
            this.btnAccountCheck.Location = new System.Drawing.Point(987, 21);
            this.btnAccountCheck.Margin = new System.Windows.Forms.Padding(5);
            this.btnAccountCheck.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnAccountCheck.Name = "btnAccountCheck";
            this.btnAccountCheck.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnAccountCheck.Size = new System.Drawing.Size(238, 38);
            this.btnAccountCheck.TabIndex = 10;
            this.btnAccountCheck.Text = "账号检测";
            this.btnAccountCheck.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.btnAccountCheck.UseAccentColor = false;
            this.btnAccountCheck.UseVisualStyleBackColor = false;
            this.btnAccountCheck.Click += new System.EventHandler(this.btnAccountCheck_Click);
            // 
            // AccountListTemplate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 22F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.Name = "AccountListTemplate";
            this.Size = new System.Drawing.Size(1924, 201);
            this.Load += new System.EventHandler(this.AccountListTemplate_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.materialCard1.ResumeLayout(false);
            this.materialCard1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private MaterialSkin.Controls.MaterialLabel txtAccountNickName;
        private MaterialSkin.Controls.MaterialButton btnWorks;
        private MaterialSkin.Controls.MaterialButton btnZan;
        private MaterialSkin.Controls.MaterialButton btnFans;
        private MaterialSkin.Controls.MaterialButton materialButton1;
        private MaterialSkin.Controls.MaterialButton awemeQuery;
        private MaterialSkin.Controls.MaterialButton btnAccountCheck;
        private MaterialSkin.Controls.MaterialButton btnAccountView;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private MaterialSkin.Controls.MaterialCard materialCard1;
    }
}
