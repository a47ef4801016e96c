namespace TikTokHelper.V2.Parts.AI
{
    partial class ImageItem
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

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private MaterialSkin.Controls.MaterialLabel labNo;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.FlowLayoutPanel flowImageList;
        private MaterialSkin.Controls.MaterialLabel labPlayTime;
        private System.Windows.Forms.Panel panel2;
        private MaterialSkin.Controls.MaterialMultiLineTextBox txtContent;
        private System.Windows.Forms.Panel panel3;
        private MaterialSkin.Controls.MaterialMultiLineTextBox ScriptContent;
        private System.Windows.Forms.Panel panel4;
        private MaterialSkin.Controls.MaterialLabel materialLabel1;
        private MaterialSkin.Controls.MaterialButton btnCreateImage;
    }
}
