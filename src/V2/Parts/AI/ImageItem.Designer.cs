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

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labNo = new MaterialSkin.Controls.MaterialLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.flowImageList = new System.Windows.Forms.FlowLayoutPanel();
            this.labPlayTime = new MaterialSkin.Controls.MaterialLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtContent = new MaterialSkin.Controls.MaterialMultiLineTextBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.ScriptContent = new MaterialSkin.Controls.MaterialMultiLineTextBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.materialLabel1 = new MaterialSkin.Controls.MaterialLabel();
            this.btnCreateImage = new MaterialSkin.Controls.MaterialButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel1.Controls.Add(this.labNo, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel4, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel1.SetColumnSpan(this.panel1, 4);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // labNo
            // 
            this.labNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labNo.Name = "labNo";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.txtContent);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Name = "panel2";
            // 
            // txtContent
            // 
            this.txtContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtContent.Name = "txtContent";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.ScriptContent);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Name = "panel3";
            // 
            // ScriptContent
            // 
            this.ScriptContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ScriptContent.Name = "ScriptContent";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.labPlayTime);
            this.panel4.Controls.Add(this.materialLabel1);
            this.panel4.Controls.Add(this.btnCreateImage);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Name = "panel4";
            // 
            // materialLabel1
            // 
            this.materialLabel1.Location = new System.Drawing.Point(4, 4);
            this.materialLabel1.Name = "materialLabel1";
            this.materialLabel1.Size = new System.Drawing.Size(100, 20);
            this.materialLabel1.Text = "操作";
            // 
            // btnCreateImage
            // 
            this.btnCreateImage.Location = new System.Drawing.Point(4, 28);
            this.btnCreateImage.Name = "btnCreateImage";
            this.btnCreateImage.Size = new System.Drawing.Size(100, 32);
            this.btnCreateImage.Text = "创建";
            this.btnCreateImage.Click += new System.EventHandler(this.btnCreateImage_ClickAsync);
            // 
            // labPlayTime
            // 
            this.labPlayTime.Location = new System.Drawing.Point(4, 64);
            this.labPlayTime.Name = "labPlayTime";
            this.labPlayTime.Size = new System.Drawing.Size(100, 20);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.flowImageList);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Name = "panel1";
            // 
            // flowImageList
            // 
            this.flowImageList.AutoScroll = true;
            this.flowImageList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowImageList.Name = "flowImageList";
            this.flowImageList.Visible = false;
            // 
            // ImageItem
            // 
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ImageItem";
            this.Size = new System.Drawing.Size(900, 360);
            this.Load += new System.EventHandler(this.ImageItem_Load);
            this.VisibleChanged += new System.EventHandler(this.ImageItem_VisibleChanged);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);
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
