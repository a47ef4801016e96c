namespace TikTokHelper.V2.Forms.Accounts
{
    partial class EnterpriseMatrixPush
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.logoBox1 = new TikTokHelper.V2.Parts.CommonPart.LogoBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.materialCard1 = new MaterialSkin.Controls.MaterialCard();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.pic_Jobpic = new System.Windows.Forms.PictureBox();
            this.lab_jobName = new MaterialSkin.Controls.MaterialLabel();
            this.labAccountNums = new MaterialSkin.Controls.MaterialLabel();
            this.cardAccList = new MaterialSkin.Controls.MaterialCard();
            this.panel_accList = new System.Windows.Forms.FlowLayoutPanel();
            this.materialCard3 = new MaterialSkin.Controls.MaterialCard();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lab_taskStatus = new MaterialSkin.Controls.MaterialLabel();
            this.bar_push = new MaterialSkin.Controls.MaterialProgressBar();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnPause = new MaterialSkin.Controls.MaterialButton();
            this.btnContinue = new MaterialSkin.Controls.MaterialButton();
            this.btnStop = new MaterialSkin.Controls.MaterialButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.materialCard1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Jobpic)).BeginInit();
            this.cardAccList.SuspendLayout();
            this.materialCard3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // logoBox1
            // 
            this.logoBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.logoBox1.Location = new System.Drawing.Point(3, 64);
            this.logoBox1.Name = "logoBox1";
            this.logoBox1.Size = new System.Drawing.Size(694, 40);
            this.logoBox1.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.materialCard1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cardAccList, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.materialCard3, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 104);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(694, 453);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // materialCard1
            // 
            this.materialCard1.BackColor = System.Drawing.Color.White;
            this.materialCard1.Controls.Add(this.tableLayoutPanel2);
            this.materialCard1.Depth = 0;
            this.materialCard1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialCard1.Location = new System.Drawing.Point(3, 3);
            this.materialCard1.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialCard1.Name = "materialCard1";
            this.materialCard1.Padding = new System.Windows.Forms.Padding(10);
            this.materialCard1.Size = new System.Drawing.Size(688, 104);
            this.materialCard1.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.pic_Jobpic, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.lab_jobName, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.labAccountNums, 1, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(10, 10);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(668, 84);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // pic_Jobpic
            // 
            this.pic_Jobpic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pic_Jobpic.Location = new System.Drawing.Point(3, 3);
            this.pic_Jobpic.Name = "pic_Jobpic";
            this.tableLayoutPanel2.SetRowSpan(this.pic_Jobpic, 2);
            this.pic_Jobpic.Size = new System.Drawing.Size(84, 78);
            this.pic_Jobpic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic_Jobpic.TabIndex = 0;
            this.pic_Jobpic.TabStop = false;
            // 
            // lab_jobName
            // 
            this.lab_jobName.AutoSize = true;
            this.lab_jobName.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lab_jobName.Depth = 0;
            this.lab_jobName.Location = new System.Drawing.Point(93, 0);
            this.lab_jobName.MouseState = MaterialSkin.MouseState.HOVER;
            this.lab_jobName.Name = "lab_jobName";
            this.lab_jobName.Size = new System.Drawing.Size(64, 19);
            this.lab_jobName.TabIndex = 1;
            this.lab_jobName.Text = "任务名称";
            this.lab_jobName.Click += new System.EventHandler(this.lab_jobName_Click);
            // 
            // labAccountNums
            // 
            this.labAccountNums.AutoSize = true;
            this.labAccountNums.Depth = 0;
            this.labAccountNums.Location = new System.Drawing.Point(93, 42);
            this.labAccountNums.MouseState = MaterialSkin.MouseState.HOVER;
            this.labAccountNums.Name = "labAccountNums";
            this.labAccountNums.Size = new System.Drawing.Size(72, 19);
            this.labAccountNums.TabIndex = 2;
            this.labAccountNums.Text = "账号数：0";
            // 
            // cardAccList
            // 
            this.cardAccList.BackColor = System.Drawing.Color.White;
            this.cardAccList.Controls.Add(this.panel_accList);
            this.cardAccList.Depth = 0;
            this.cardAccList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cardAccList.Location = new System.Drawing.Point(3, 113);
            this.cardAccList.MouseState = MaterialSkin.MouseState.HOVER;
            this.cardAccList.Name = "cardAccList";
            this.cardAccList.Padding = new System.Windows.Forms.Padding(10);
            this.cardAccList.Size = new System.Drawing.Size(688, 207);
            this.cardAccList.TabIndex = 1;
            // 
            // panel_accList
            // 
            this.panel_accList.AutoScroll = true;
            this.panel_accList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_accList.Location = new System.Drawing.Point(10, 10);
            this.panel_accList.Name = "panel_accList";
            this.panel_accList.Size = new System.Drawing.Size(668, 187);
            this.panel_accList.TabIndex = 0;
            // 
            // materialCard3
            // 
            this.materialCard3.BackColor = System.Drawing.Color.White;
            this.materialCard3.Controls.Add(this.panel1);
            this.materialCard3.Depth = 0;
            this.materialCard3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialCard3.Location = new System.Drawing.Point(3, 326);
            this.materialCard3.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialCard3.Name = "materialCard3";
            this.materialCard3.Padding = new System.Windows.Forms.Padding(10);
            this.materialCard3.Size = new System.Drawing.Size(688, 124);
            this.materialCard3.TabIndex = 2;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lab_taskStatus);
            this.panel1.Controls.Add(this.bar_push);
            this.panel1.Controls.Add(this.flowLayoutPanel1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(10, 10);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(668, 104);
            this.panel1.TabIndex = 0;
            // 
            // lab_taskStatus
            // 
            this.lab_taskStatus.AutoSize = true;
            this.lab_taskStatus.Depth = 0;
            this.lab_taskStatus.Location = new System.Drawing.Point(3, 5);
            this.lab_taskStatus.MouseState = MaterialSkin.MouseState.HOVER;
            this.lab_taskStatus.Name = "lab_taskStatus";
            this.lab_taskStatus.Size = new System.Drawing.Size(72, 19);
            this.lab_taskStatus.TabIndex = 0;
            this.lab_taskStatus.Text = "等待执行...";
            // 
            // bar_push
            // 
            this.bar_push.Depth = 0;
            this.bar_push.Location = new System.Drawing.Point(3, 32);
            this.bar_push.MouseState = MaterialSkin.MouseState.HOVER;
            this.bar_push.Name = "bar_push";
            this.bar_push.Size = new System.Drawing.Size(660, 5);
            this.bar_push.TabIndex = 1;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.btnPause);
            this.flowLayoutPanel1.Controls.Add(this.btnContinue);
            this.flowLayoutPanel1.Controls.Add(this.btnStop);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 48);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(660, 50);
            this.flowLayoutPanel1.TabIndex = 2;
            // 
            // btnPause
            // 
            this.btnPause.AutoSize = false;
            this.btnPause.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPause.Depth = 0;
            this.btnPause.Location = new System.Drawing.Point(4, 6);
            this.btnPause.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnPause.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnPause.Name = "btnPause";
            this.btnPause.Size = new System.Drawing.Size(120, 36);
            this.btnPause.TabIndex = 0;
            this.btnPause.Text = "暂停";
            this.btnPause.UseVisualStyleBackColor = true;
            this.btnPause.Click += new System.EventHandler(this.btnPause_Click);
            // 
            // btnContinue
            // 
            this.btnContinue.AutoSize = false;
            this.btnContinue.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnContinue.Depth = 0;
            this.btnContinue.Enabled = false;
            this.btnContinue.Location = new System.Drawing.Point(132, 6);
            this.btnContinue.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnContinue.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.Size = new System.Drawing.Size(120, 36);
            this.btnContinue.TabIndex = 1;
            this.btnContinue.Text = "继续";
            this.btnContinue.UseVisualStyleBackColor = true;
            this.btnContinue.Click += new System.EventHandler(this.btnContinue_Click);
            // 
            // btnStop
            // 
            this.btnStop.AutoSize = false;
            this.btnStop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStop.Depth = 0;
            this.btnStop.Location = new System.Drawing.Point(260, 6);
            this.btnStop.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnStop.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(120, 36);
            this.btnStop.TabIndex = 2;
            this.btnStop.Text = "停止";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // EnterpriseMatrixPush
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(700, 560);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.logoBox1);
            this.Font = new System.Drawing.Font("宋体", 9F);
            this.Name = "EnterpriseMatrixPush";
            this.Padding = new System.Windows.Forms.Padding(3, 64, 3, 3);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "企业矩阵发布";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EnterpriseMatrixPush_FormClosing);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.materialCard1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Jobpic)).EndInit();
            this.cardAccList.ResumeLayout(false);
            this.materialCard3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private TikTokHelper.V2.Parts.CommonPart.LogoBox logoBox1;
        private MaterialSkin.Controls.MaterialButton btnPause;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private MaterialSkin.Controls.MaterialButton btnContinue;
        private MaterialSkin.Controls.MaterialButton btnStop;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private MaterialSkin.Controls.MaterialCard materialCard1;
        private MaterialSkin.Controls.MaterialCard cardAccList;
        private MaterialSkin.Controls.MaterialCard materialCard3;
        private System.Windows.Forms.PictureBox pic_Jobpic;
        private MaterialSkin.Controls.MaterialLabel lab_jobName;
        private MaterialSkin.Controls.MaterialLabel labAccountNums;
        private System.Windows.Forms.Panel panel1;
        private MaterialSkin.Controls.MaterialProgressBar bar_push;
        private System.Windows.Forms.FlowLayoutPanel panel_accList;
        private MaterialSkin.Controls.MaterialLabel lab_taskStatus;
    }
}
