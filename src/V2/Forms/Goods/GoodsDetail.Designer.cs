namespace TikTokHelper.V2.Forms.Goods
{
    partial class GoodsDetail
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // GoodsDetail
            // 
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Name = "GoodsDetail";
            this.Text = "GoodsDetail";
            this.Load += new System.EventHandler(this.GoodsDetail_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GoodsDetail_FormClosing);
            this.ResumeLayout(false);
        }
    }
}
