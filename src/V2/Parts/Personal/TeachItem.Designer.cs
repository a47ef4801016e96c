namespace TikTokHelper.V2.Parts.Personal
{
    partial class TeachItem
    {
        private MaterialSkin.Controls.MaterialLabel txtTitle;
        private MaterialSkin.Controls.MaterialLabel txtSummary;
        private MaterialSkin.Controls.MaterialButton btnView;

        private void InitializeComponent()
        {
            this.txtTitle = new MaterialSkin.Controls.MaterialLabel();
            this.txtSummary = new MaterialSkin.Controls.MaterialLabel();
            this.btnView = new MaterialSkin.Controls.MaterialButton();
            this.SuspendLayout();
            // 
            // txtTitle
            // 
            this.txtTitle.Location = new System.Drawing.Point(10, 10);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(260, 24);
            // 
            // txtSummary
            // 
            this.txtSummary.Location = new System.Drawing.Point(10, 40);
            this.txtSummary.Name = "txtSummary";
            this.txtSummary.Size = new System.Drawing.Size(260, 60);
            // 
            // btnView
            // 
            this.btnView.Location = new System.Drawing.Point(190, 105);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(80, 36);
            this.btnView.TabIndex = 0;
            this.btnView.Text = "查看";
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // TeachItem
            // 
            this.Controls.Add(this.txtTitle);
            this.Controls.Add(this.txtSummary);
            this.Controls.Add(this.btnView);
            this.Name = "TeachItem";
            this.Size = new System.Drawing.Size(280, 150);
            this.ResumeLayout(false);
        }
    }
}
