namespace TikTokHelper.V2.Parts.Video
{
    partial class VideoHotTemplate_Index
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
            this.materialCard2 = new MaterialSkin.Controls.MaterialCard();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.btnMyTemplate = new MaterialSkin.Controls.MaterialButton();
            this.materialLabel1 = new MaterialSkin.Controls.MaterialLabel();
            this.btnContactUs = new MaterialSkin.Controls.MaterialButton();
            this.panel_Body = new System.Windows.Forms.Panel();
            this.btnAddTemplate = new MaterialSkin.Controls.MaterialButton();
            this.btnDesignTemplateList = new MaterialSkin.Controls.MaterialButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.materialCard2.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.materialCard2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel_Body, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // materialCard2
            // 
            this.materialCard2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.materialCard2.Controls.Add(this.tableLayoutPanel2);
            this.materialCard2.Depth = 0;
            this.materialCard2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialCard2.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialCard2.Name = "materialCard2";
            this.materialCard2.Padding = new System.Windows.Forms.Padding(6);
            this.materialCard2.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 5;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel2.Controls.Add(this.materialLabel1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnAddTemplate, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnMyTemplate, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnDesignTemplateList, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnContactUs, 4, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // materialLabel1
            // 
            this.materialLabel1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.materialLabel1.AutoSize = true;
            this.materialLabel1.Depth = 0;
            this.materialLabel1.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialLabel1.Name = "materialLabel1";
            this.materialLabel1.Text = "视频模板";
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
            // btnDesignTemplateList
            // 
            this.btnDesignTemplateList.Depth = 0;
            this.btnDesignTemplateList.HighEmphasis = true;
            this.btnDesignTemplateList.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnDesignTemplateList.Name = "btnDesignTemplateList";
            this.btnDesignTemplateList.TabIndex = 3;
            this.btnDesignTemplateList.Text = "模板分类";
            this.btnDesignTemplateList.Click += new System.EventHandler(this.btnDesignTemplateList_Click);
            // 
            // btnContactUs
            // 
            this.btnContactUs.Depth = 0;
            this.btnContactUs.HighEmphasis = true;
            this.btnContactUs.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnContactUs.Name = "btnContactUs";
            this.btnContactUs.TabIndex = 4;
            this.btnContactUs.Text = "联系我们";
            this.btnContactUs.Click += new System.EventHandler(this.btnContactUs_Click);
            // 
            // panel_Body
            // 
            this.panel_Body.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Body.Name = "panel_Body";
            this.panel_Body.TabIndex = 1;
            // 
            // VideoHotTemplate_Index
            // 
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "VideoHotTemplate_Index";
            this.Size = new System.Drawing.Size(1000, 720);
            this.Load += new System.EventHandler(this.VideoHotTemplate_Index_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.VideoHotTemplate_Index_Paint);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.materialCard2.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private MaterialSkin.Controls.MaterialCard materialCard2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private MaterialSkin.Controls.MaterialButton btnMyTemplate;
        private MaterialSkin.Controls.MaterialLabel materialLabel1;
        private MaterialSkin.Controls.MaterialButton btnContactUs;
        private System.Windows.Forms.Panel panel_Body;
        private MaterialSkin.Controls.MaterialButton btnAddTemplate;
        private MaterialSkin.Controls.MaterialButton btnDesignTemplateList;
    }
}
