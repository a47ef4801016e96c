namespace TikTokHelper.V2.Forms.Accounts
{
    partial class AccountAweme
    {
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel panelTop;
        private MaterialSkin.Controls.MaterialLabel materialLabel1;
        private MaterialSkin.Controls.MaterialRadioButton RadioDel;
        private MaterialSkin.Controls.MaterialRadioButton RadioVisibility;
        private MaterialSkin.Controls.MaterialButton btnMore;
        private MaterialSkin.Controls.MaterialButton btnDelSeeSelf;
        private MaterialSkin.Controls.MaterialButton btnExeAweme;
        private MaterialSkin.Controls.MaterialTextBox2 txtPlayCount;
        private System.ComponentModel.Component materialDarkSkinManager;

        private void InitializeComponent()
        {
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panelTop = new System.Windows.Forms.Panel();
            this.materialLabel1 = new MaterialSkin.Controls.MaterialLabel();
            this.RadioDel = new MaterialSkin.Controls.MaterialRadioButton();
            this.RadioVisibility = new MaterialSkin.Controls.MaterialRadioButton();
            this.btnMore = new MaterialSkin.Controls.MaterialButton();
            this.btnDelSeeSelf = new MaterialSkin.Controls.MaterialButton();
            this.btnExeAweme = new MaterialSkin.Controls.MaterialButton();
            this.txtPlayCount = new MaterialSkin.Controls.MaterialTextBox2();
            this.materialDarkSkinManager = new System.ComponentModel.Component();
            this.panelTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // RadioDel
            // 
            this.RadioDel.Checked = true;
            this.RadioDel.Location = new System.Drawing.Point(6, 6);
            this.RadioDel.Name = "RadioDel";
            this.RadioDel.Size = new System.Drawing.Size(110, 30);
            this.RadioDel.Text = "未删除作品";
            // 
            // RadioVisibility
            // 
            this.RadioVisibility.Location = new System.Drawing.Point(120, 6);
            this.RadioVisibility.Name = "RadioVisibility";
            this.RadioVisibility.Size = new System.Drawing.Size(110, 30);
            this.RadioVisibility.Text = "全部作品";
            // 
            // btnMore
            // 
            this.btnMore.Location = new System.Drawing.Point(240, 4);
            this.btnMore.Name = "btnMore";
            this.btnMore.Size = new System.Drawing.Size(100, 36);
            this.btnMore.Text = "加载更多";
            this.btnMore.Click += new System.EventHandler(this.btnMore_Click);
            // 
            // btnDelSeeSelf
            // 
            this.btnDelSeeSelf.Location = new System.Drawing.Point(350, 4);
            this.btnDelSeeSelf.Name = "btnDelSeeSelf";
            this.btnDelSeeSelf.Size = new System.Drawing.Size(100, 36);
            this.btnDelSeeSelf.Text = "刷新";
            this.btnDelSeeSelf.Click += new System.EventHandler(this.btnDelSeeSelf_Click);
            // 
            // txtPlayCount
            // 
            this.txtPlayCount.Location = new System.Drawing.Point(460, 0);
            this.txtPlayCount.Name = "txtPlayCount";
            this.txtPlayCount.ReadOnly = true;
            this.txtPlayCount.Size = new System.Drawing.Size(100, 48);
            // 
            // btnExeAweme
            // 
            this.btnExeAweme.Location = new System.Drawing.Point(570, 4);
            this.btnExeAweme.Name = "btnExeAweme";
            this.btnExeAweme.Size = new System.Drawing.Size(330, 36);
            this.btnExeAweme.Text = "立即执行（先按播放量升序 后按点赞量降序）";
            this.btnExeAweme.Click += new System.EventHandler(this.btnExeAweme_Click_1);
            // 
            // materialLabel1
            // 
            this.materialLabel1.Location = new System.Drawing.Point(6, 50);
            this.materialLabel1.Name = "materialLabel1";
            this.materialLabel1.Size = new System.Drawing.Size(890, 24);
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.RadioDel);
            this.panelTop.Controls.Add(this.RadioVisibility);
            this.panelTop.Controls.Add(this.btnMore);
            this.panelTop.Controls.Add(this.btnDelSeeSelf);
            this.panelTop.Controls.Add(this.txtPlayCount);
            this.panelTop.Controls.Add(this.btnExeAweme);
            this.panelTop.Controls.Add(this.materialLabel1);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(920, 80);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // AccountAweme
            // 
            this.ClientSize = new System.Drawing.Size(920, 600);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.panelTop);
            this.Name = "AccountAweme";
            this.Text = "作品查询";
            this.Load += new System.EventHandler(this.AccountAweme_Load);
            this.Shown += new System.EventHandler(this.AccountAweme_Shown);
            this.panelTop.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
