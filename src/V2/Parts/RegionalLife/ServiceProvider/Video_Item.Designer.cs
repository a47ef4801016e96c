namespace TikTokHelper.V2.Parts.RegionalLife.ServiceProvider
{
    partial class Video_Item
    {
        private void InitializeComponent()
        {
            this.materialCard1 = new MaterialSkin.Controls.MaterialCard();
            this.txtVideoName = new MaterialSkin.Controls.MaterialLabel();
            this.txtShopName = new MaterialSkin.Controls.MaterialLabel();
            this.btnPreview = new MaterialSkin.Controls.MaterialButton();
            this.btnSucai = new MaterialSkin.Controls.MaterialButton();
            this.btnDeleteVideo = new MaterialSkin.Controls.MaterialButton();
            this.materialCard1.SuspendLayout();
            this.SuspendLayout();
            // 
            // materialCard1
            // 
            this.materialCard1.Controls.Add(this.txtVideoName);
            this.materialCard1.Controls.Add(this.txtShopName);
            this.materialCard1.Controls.Add(this.btnPreview);
            this.materialCard1.Controls.Add(this.btnSucai);
            this.materialCard1.Controls.Add(this.btnDeleteVideo);
            this.materialCard1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialCard1.Name = "materialCard1";
            // 
            // txtVideoName
            // 
            this.txtVideoName.Location = new System.Drawing.Point(10, 10);
            this.txtVideoName.Name = "txtVideoName";
            this.txtVideoName.Size = new System.Drawing.Size(260, 20);
            // 
            // txtShopName
            // 
            this.txtShopName.Location = new System.Drawing.Point(10, 36);
            this.txtShopName.Name = "txtShopName";
            this.txtShopName.Size = new System.Drawing.Size(260, 20);
            // 
            // btnPreview
            // 
            this.btnPreview.Location = new System.Drawing.Point(10, 64);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(80, 32);
            this.btnPreview.Text = "预览";
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // btnSucai
            // 
            this.btnSucai.Location = new System.Drawing.Point(100, 64);
            this.btnSucai.Name = "btnSucai";
            this.btnSucai.Size = new System.Drawing.Size(80, 32);
            this.btnSucai.Text = "素材";
            // 
            // btnDeleteVideo
            // 
            this.btnDeleteVideo.Location = new System.Drawing.Point(190, 64);
            this.btnDeleteVideo.Name = "btnDeleteVideo";
            this.btnDeleteVideo.Size = new System.Drawing.Size(80, 32);
            this.btnDeleteVideo.Text = "删除";
            this.btnDeleteVideo.Click += new System.EventHandler(this.btnDeleteVideo_Click);
            // 
            // Video_Item
            // 
            this.Controls.Add(this.materialCard1);
            this.Name = "Video_Item";
            this.Size = new System.Drawing.Size(280, 106);
            this.materialCard1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
