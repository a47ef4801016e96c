namespace TikTokHelper.V2.Parts.CommonPart
{
    partial class LogoBox
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.logBox = new MaterialSkin.Controls.MaterialListBox();
            this.SuspendLayout();
            // 
            // logBox
            // 
            this.logBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.logBox.Name = "logBox";
            this.logBox.TabIndex = 0;
            this.logBox.SelectedIndexChanged += new MaterialSkin.Controls.MaterialListBox.SelectedIndexChangedEventHandler(this.logBox_SelectedIndexChanged);
            // 
            // LogoBox
            // 
            this.Controls.Add(this.logBox);
            this.Name = "LogoBox";
            this.Size = new System.Drawing.Size(400, 120);
            this.ResumeLayout(false);
        }
    }
}
