namespace TikTokHelper.V2.Parts.Video
{
    partial class VideoHotTemplate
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
            this.panel_templateList = new System.Windows.Forms.FlowLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panel_templateType = new System.Windows.Forms.FlowLayoutPanel();
            this.btnAddTemplate = new MaterialSkin.Controls.MaterialButton();
            this.btnMyTemplate = new MaterialSkin.Controls.MaterialButton();
            this.btnEclusiveTemplate = new MaterialSkin.Controls.MaterialButton();
            this.btnBack = new MaterialSkin.Controls.MaterialButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel_templateList, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 5;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.btnBack, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnAddTemplate, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnMyTemplate, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnEclusiveTemplate, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.panel_templateType, 4, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // btnBack
            // 
            this.btnBack.Depth = 0;
            this.btnBack.HighEmphasis = true;
            this.btnBack.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnBack.Name = "btnBack";
            this.btnBack.TabIndex = 0;
            this.btnBack.Text = "返回";
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnAddTemplate
            // 
            this.btnAddTemplate.Depth = 0;
            this.btnAddTemplate.HighEmphasis = true;
            this.btnAddTemplate.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnAddTemplate.Name = "btnAddTemplate";
            this.btnAddTemplate.TabIndex = 1;
            this.btnAddTemplate.Text = "官方模板";
            this.btnAddTemplate.Click += new System.EventHandler(this.btnAddTemplate_Click);
            // 
            // btnMyTemplate
            // 
            this.btnMyTemplate.Depth = 0;
            this.btnMyTemplate.HighEmphasis = true;
            this.btnMyTemplate.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnMyTemplate.Name = "btnMyTemplate";
            this.btnMyTemplate.TabIndex = 2;
            this.btnMyTemplate.Text = "我的模板";
            this.btnMyTemplate.Click += new System.EventHandler(this.btnMyTemplate_Click);
            // 
            // btnEclusiveTemplate
            // 
            this.btnEclusiveTemplate.Depth = 0;
            this.btnEclusiveTemplate.HighEmphasis = true;
            this.btnEclusiveTemplate.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnEclusiveTemplate.Name = "btnEclusiveTemplate";
            this.btnEclusiveTemplate.TabIndex = 3;
            this.btnEclusiveTemplate.Text = "专属模板";
            this.btnEclusiveTemplate.Click += new System.EventHandler(this.btnEclusiveTemplate_Click);
            // 
            // panel_templateType
            // 
            this.panel_templateType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_templateType.Name = "panel_templateType";
            this.panel_templateType.TabIndex = 4;
            // 
            // panel_templateList
            // 
            this.panel_templateList.AutoScroll = true;
            this.panel_templateList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_templateList.Name = "panel_templateList";
            this.panel_templateList.TabIndex = 1;
            // 
            // VideoHotTemplate
            // 
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "VideoHotTemplate";
            this.Size = new System.Drawing.Size(1000, 650);
            this.Load += new System.EventHandler(this.VideoHotTemplate_Load);
            this.VisibleChanged += new System.EventHandler(this.VideoHotTemplate_VisibleChanged);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.VideoHotTemplate_Paint);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel panel_templateList;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.FlowLayoutPanel panel_templateType;
        private MaterialSkin.Controls.MaterialButton btnAddTemplate;
        private MaterialSkin.Controls.MaterialButton btnMyTemplate;
        private MaterialSkin.Controls.MaterialButton btnEclusiveTemplate;
        private MaterialSkin.Controls.MaterialButton btnBack;
    }
}
