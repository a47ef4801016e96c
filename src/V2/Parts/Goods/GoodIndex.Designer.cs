namespace TikTokHelper.V2.Parts.Goods
{
    partial class GoodIndex
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.materialCard1 = new MaterialSkin.Controls.MaterialCard();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.materialLabel1 = new MaterialSkin.Controls.MaterialLabel();
            this.materialLabel2 = new MaterialSkin.Controls.MaterialLabel();
            this.panel_Cat = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.sort_New = new MaterialSkin.Controls.MaterialRadioButton();
            this.combox__Sort_SalesVolume = new MaterialSkin.Controls.MaterialComboBox();
            this.sort_Rate = new MaterialSkin.Controls.MaterialRadioButton();
            this.combox_Sort_Price = new MaterialSkin.Controls.MaterialComboBox();
            this.materialLabel3 = new MaterialSkin.Controls.MaterialLabel();
            this.txtBeginPrice = new MaterialSkin.Controls.MaterialTextBox2();
            this.txtEndPrice = new MaterialSkin.Controls.MaterialTextBox2();
            this.btnSort = new MaterialSkin.Controls.MaterialButton();
            this.xPages1 = new TikTokHelper.V2.Parts.CommonPart.XPages();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel_Goods = new System.Windows.Forms.FlowLayoutPanel();
            this.tableLayoutPanel1.SuspendLayout();
            this.materialCard1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top; this.tableLayoutPanel1.Height = 130;
            this.tableLayoutPanel1.Controls.Add(this.materialCard1, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // materialCard1
            // 
            this.materialCard1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialCard1.AnimateShadow = false;
            this.materialCard1.Controls.Add(this.tableLayoutPanel2);
            this.materialCard1.Depth = 0;
            this.materialCard1.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialCard1.Name = "materialCard1";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill; this.tableLayoutPanel2.ColumnCount = 2; this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.Controls.Add(this.materialLabel1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.materialLabel2, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.panel_Cat, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.flowLayoutPanel1, 1, 1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // materialLabel1
            // 
            this.materialLabel1.Text = "类目";
            this.materialLabel1.Depth = 0;
            this.materialLabel1.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialLabel1.Name = "materialLabel1";
            // 
            // materialLabel2
            // 
            this.materialLabel2.Text = "排序";
            this.materialLabel2.Depth = 0;
            this.materialLabel2.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialLabel2.Name = "materialLabel2";
            // 
            // panel_Cat
            // 
            this.panel_Cat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Cat.Name = "panel_Cat";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Controls.Add(this.tableLayoutPanel3);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.Controls.Add(this.panel1, 1, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // panel1
            // 
            this.panel1.Size = new System.Drawing.Size(820, 40);
            this.panel1.Controls.Add(this.sort_New);
            this.panel1.Controls.Add(this.combox__Sort_SalesVolume);
            this.panel1.Controls.Add(this.sort_Rate);
            this.panel1.Controls.Add(this.combox_Sort_Price);
            this.panel1.Controls.Add(this.materialLabel3);
            this.panel1.Controls.Add(this.txtBeginPrice);
            this.panel1.Controls.Add(this.txtEndPrice);
            this.panel1.Controls.Add(this.btnSort);
            this.panel1.Name = "panel1";
            // 
            // sort_New
            // 
            this.sort_New.Text = "最新"; this.sort_New.Location = new System.Drawing.Point(0, 5);
            this.sort_New.Depth = 0;
            this.sort_New.MouseLocation = new System.Drawing.Point(-1, -1);
            this.sort_New.MouseState = MaterialSkin.MouseState.HOVER;
            this.sort_New.Name = "sort_New";
            this.sort_New.Ripple = true;
            this.sort_New.UseVisualStyleBackColor = true;
            // 
            // combox__Sort_SalesVolume
            // 
            this.combox__Sort_SalesVolume.Location = new System.Drawing.Point(140, 5);
            this.combox__Sort_SalesVolume.AutoResize = false;
            this.combox__Sort_SalesVolume.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.combox__Sort_SalesVolume.Depth = 0;
            this.combox__Sort_SalesVolume.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.combox__Sort_SalesVolume.DropDownHeight = 174;
            this.combox__Sort_SalesVolume.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combox__Sort_SalesVolume.DropDownWidth = 121;
            this.combox__Sort_SalesVolume.Items.AddRange(new object[] {
            "日销量",
            "周销量",
            "月销量"});
            this.combox__Sort_SalesVolume.MaxDropDownItems = 4;
            this.combox__Sort_SalesVolume.MouseState = MaterialSkin.MouseState.OUT;
            this.combox__Sort_SalesVolume.Name = "combox__Sort_SalesVolume";
            this.combox__Sort_SalesVolume.StartIndex = 0;
            // 
            // sort_Rate
            // 
            this.sort_Rate.Text = "销量"; this.sort_Rate.Location = new System.Drawing.Point(70, 5);
            this.sort_Rate.Depth = 0;
            this.sort_Rate.MouseLocation = new System.Drawing.Point(-1, -1);
            this.sort_Rate.MouseState = MaterialSkin.MouseState.HOVER;
            this.sort_Rate.Name = "sort_Rate";
            this.sort_Rate.Ripple = true;
            this.sort_Rate.UseVisualStyleBackColor = true;
            // 
            // combox_Sort_Price
            // 
            this.combox_Sort_Price.Location = new System.Drawing.Point(270, 5);
            this.combox_Sort_Price.AutoResize = false;
            this.combox_Sort_Price.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.combox_Sort_Price.Depth = 0;
            this.combox_Sort_Price.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.combox_Sort_Price.DropDownHeight = 174;
            this.combox_Sort_Price.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combox_Sort_Price.DropDownWidth = 121;
            this.combox_Sort_Price.Items.AddRange(new object[] {
            "价格不限",
            "按价格区间",
            "按佣金区间"});
            this.combox_Sort_Price.MaxDropDownItems = 4;
            this.combox_Sort_Price.MouseState = MaterialSkin.MouseState.OUT;
            this.combox_Sort_Price.Name = "combox_Sort_Price";
            this.combox_Sort_Price.StartIndex = 0;
            // 
            // materialLabel3
            // 
            this.materialLabel3.Text = "价格"; this.materialLabel3.Location = new System.Drawing.Point(400, 10);
            this.materialLabel3.Depth = 0;
            this.materialLabel3.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialLabel3.Name = "materialLabel3";
            // 
            // txtBeginPrice
            // 
            this.txtBeginPrice.Location = new System.Drawing.Point(450, 5);
            this.txtBeginPrice.AnimateReadOnly = false;
            this.txtBeginPrice.BackColor = System.Drawing.Color.Transparent;
            this.txtBeginPrice.Depth = 0;
            this.txtBeginPrice.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.txtBeginPrice.HideSelection = true;
            this.txtBeginPrice.LeadingIcon = null;
            this.txtBeginPrice.Name = "txtBeginPrice";
            this.txtBeginPrice.PasswordChar = '\0';
            this.txtBeginPrice.SelectedText = "";
            this.txtBeginPrice.SelectionLength = 0;
            this.txtBeginPrice.SelectionStart = 0;
            this.txtBeginPrice.TrailingIcon = null;
            this.txtBeginPrice.UseSystemPasswordChar = false;
            // 
            // txtEndPrice
            // 
            this.txtEndPrice.Location = new System.Drawing.Point(560, 5);
            this.txtEndPrice.AnimateReadOnly = false;
            this.txtEndPrice.BackColor = System.Drawing.Color.Transparent;
            this.txtEndPrice.Depth = 0;
            this.txtEndPrice.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.txtEndPrice.HideSelection = true;
            this.txtEndPrice.LeadingIcon = null;
            this.txtEndPrice.Name = "txtEndPrice";
            this.txtEndPrice.PasswordChar = '\0';
            this.txtEndPrice.SelectedText = "";
            this.txtEndPrice.SelectionLength = 0;
            this.txtEndPrice.SelectionStart = 0;
            this.txtEndPrice.TrailingIcon = null;
            this.txtEndPrice.UseSystemPasswordChar = false;
            // 
            // btnSort
            // 
            this.btnSort.Text = "筛选"; this.btnSort.Location = new System.Drawing.Point(670, 5);
            this.btnSort.AutoSize = false;
            this.btnSort.Depth = 0;
            this.btnSort.Icon = null;
            this.btnSort.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnSort.Name = "btnSort";
            this.btnSort.Primary = false;
            this.btnSort.UseVisualStyleBackColor = true;
            this.btnSort.Click += new System.EventHandler(this.btnSort_Click);
            // 
            // xPages1
            // 
            this.xPages1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.xPages1.PageIndex = 1;
            this.xPages1.PageSize = 10;
            this.xPages1.Name = "xPages1";
            this.xPages1.EventPaging += new TikTokHelper.V2.Parts.CommonPart.XPages.EventPagingHandler(this.XPages1_EventPaging);
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Controls.Add(this.xPages1);
            this.panel2.Controls.Add(this.panel_Goods);
            this.panel2.Name = "panel2";
            // 
            // panel_Goods
            // 
            this.panel_Goods.Dock = System.Windows.Forms.DockStyle.Fill; this.panel_Goods.AutoScroll = true;
            this.panel_Goods.Name = "panel_Goods";
            // 
            // GoodIndex
            // 
            this.Size = new System.Drawing.Size(956, 324);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "GoodIndex";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.materialCard1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private MaterialSkin.Controls.MaterialCard materialCard1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private MaterialSkin.Controls.MaterialLabel materialLabel1;
        private MaterialSkin.Controls.MaterialLabel materialLabel2;
        private System.Windows.Forms.FlowLayoutPanel panel_Cat;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Panel panel1;
        private MaterialSkin.Controls.MaterialRadioButton sort_New;
        private MaterialSkin.Controls.MaterialRadioButton sort_Rate;
        private MaterialSkin.Controls.MaterialComboBox combox__Sort_SalesVolume;
        private MaterialSkin.Controls.MaterialComboBox combox_Sort_Price;
        private MaterialSkin.Controls.MaterialLabel materialLabel3;
        private MaterialSkin.Controls.MaterialTextBox2 txtBeginPrice;
        private MaterialSkin.Controls.MaterialTextBox2 txtEndPrice;
        private MaterialSkin.Controls.MaterialButton btnSort;
        private TikTokHelper.V2.Parts.CommonPart.XPages xPages1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.FlowLayoutPanel panel_Goods;
    }
}
