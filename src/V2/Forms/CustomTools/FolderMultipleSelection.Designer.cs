namespace TikTokHelper.V2.Forms.CustomTools
{
    partial class FolderMultipleSelection
    {
        private TikTokHelper.Common.TreeViewMS.TreeViewMS treeViewMS1;
        private System.Windows.Forms.FlowLayoutPanel dirPanel;
        private System.Windows.Forms.Panel panelButtons;
        private MaterialSkin.Controls.MaterialButton btnAdd;
        private MaterialSkin.Controls.MaterialButton btnRemove;
        private MaterialSkin.Controls.MaterialButton btnConfirm;

        private void InitializeComponent()
        {
            this.treeViewMS1 = new TikTokHelper.Common.TreeViewMS.TreeViewMS();
            this.dirPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.btnAdd = new MaterialSkin.Controls.MaterialButton();
            this.btnRemove = new MaterialSkin.Controls.MaterialButton();
            this.btnConfirm = new MaterialSkin.Controls.MaterialButton();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // dirPanel
            // 
            this.dirPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.dirPanel.Name = "dirPanel";
            this.dirPanel.Size = new System.Drawing.Size(150, 400);
            // 
            // treeViewMS1
            // 
            this.treeViewMS1.CheckBoxes = true;
            this.treeViewMS1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewMS1.Name = "treeViewMS1";
            this.treeViewMS1.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.TreeViewMS1_AfterExpand);
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.btnAdd);
            this.panelButtons.Controls.Add(this.btnRemove);
            this.panelButtons.Controls.Add(this.btnConfirm);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(600, 50);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(160, 7);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(100, 36);
            this.btnAdd.Text = "添加目录";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(270, 7);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(100, 36);
            this.btnRemove.Text = "移除目录";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnConfirm
            // 
            this.btnConfirm.Location = new System.Drawing.Point(480, 7);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(100, 36);
            this.btnConfirm.Text = "确定";
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // FolderMultipleSelection
            // 
            this.ClientSize = new System.Drawing.Size(600, 450);
            this.Controls.Add(this.treeViewMS1);
            this.Controls.Add(this.dirPanel);
            this.Controls.Add(this.panelButtons);
            this.Name = "FolderMultipleSelection";
            this.Text = "选择文件夹";
            this.Load += new System.EventHandler(this.FolderMultipleSelection_Load);
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
