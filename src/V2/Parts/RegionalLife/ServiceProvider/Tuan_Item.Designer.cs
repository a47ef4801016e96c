namespace TikTokHelper.V2.Parts.RegionalLife.ServiceProvider
{
    partial class Tuan_Item
    {
        private System.ComponentModel.IContainer components = null;
        private MaterialSkin.Controls.MaterialLabel txtTeam;
        private MaterialSkin.Controls.MaterialLabel txtPrice;
        private MaterialSkin.Controls.MaterialLabel txtOrigin_price;
        private MaterialSkin.Controls.MaterialLabel txtDiscount_info;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.txtTeam = new MaterialSkin.Controls.MaterialLabel();
            this.txtPrice = new MaterialSkin.Controls.MaterialLabel();
            this.txtOrigin_price = new MaterialSkin.Controls.MaterialLabel();
            this.txtDiscount_info = new MaterialSkin.Controls.MaterialLabel();
            this.SuspendLayout();
            // 
            // txtTeam
            // 
            this.txtTeam.Location = new System.Drawing.Point(8, 8);
            this.txtTeam.Name = "txtTeam";
            this.txtTeam.Size = new System.Drawing.Size(200, 20);
            // 
            // txtPrice
            // 
            this.txtPrice.Location = new System.Drawing.Point(8, 32);
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new System.Drawing.Size(90, 20);
            // 
            // txtOrigin_price
            // 
            this.txtOrigin_price.Location = new System.Drawing.Point(104, 32);
            this.txtOrigin_price.Name = "txtOrigin_price";
            this.txtOrigin_price.Size = new System.Drawing.Size(90, 20);
            // 
            // txtDiscount_info
            // 
            this.txtDiscount_info.Location = new System.Drawing.Point(8, 56);
            this.txtDiscount_info.Name = "txtDiscount_info";
            this.txtDiscount_info.Size = new System.Drawing.Size(200, 20);
            // 
            // Tuan_Item
            // 
            this.Controls.Add(this.txtTeam);
            this.Controls.Add(this.txtPrice);
            this.Controls.Add(this.txtOrigin_price);
            this.Controls.Add(this.txtDiscount_info);
            this.Name = "Tuan_Item";
            this.Size = new System.Drawing.Size(220, 84);
            this.Load += new System.EventHandler(this.Tuan_Item_Load);
            this.ResumeLayout(false);
        }
    }
}
