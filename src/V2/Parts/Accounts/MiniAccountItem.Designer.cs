namespace TikTokHelper.V2.Parts.Accounts
{
    partial class MiniAccountItem
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.materialLabel1 = new MaterialSkin.Controls.MaterialLabel();
            this.btnRemoveSelf = new MaterialSkin.Controls.MaterialButton();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.materialLabel1);
            this.panel1.Controls.Add(this.btnRemoveSelf);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Name = "panel1";
            this.panel1.TabIndex = 0;
            // 
            // materialLabel1
            // 
            this.materialLabel1.Location = new System.Drawing.Point(3, 6);
            this.materialLabel1.Name = "materialLabel1";
            this.materialLabel1.Size = new System.Drawing.Size(90, 20);
            this.materialLabel1.TabIndex = 0;
            // 
            // btnRemoveSelf
            // 
            this.btnRemoveSelf.Location = new System.Drawing.Point(96, 3);
            this.btnRemoveSelf.Name = "btnRemoveSelf";
            this.btnRemoveSelf.Size = new System.Drawing.Size(26, 26);
            this.btnRemoveSelf.TabIndex = 1;
            this.btnRemoveSelf.Text = "×";
            this.btnRemoveSelf.Click += new System.EventHandler(this.btnRemoveSelf_Click);
            // 
            // MiniAccountItem
            // 
            this.Controls.Add(this.panel1);
            this.Name = "MiniAccountItem";
            this.Size = new System.Drawing.Size(125, 32);
            this.Load += new System.EventHandler(this.MiniAccountItem_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
