namespace TikTokHelper.V2.Parts.SysConfig
{
    partial class volcengine
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel panelVolcengine;
        private MaterialSkin.Controls.MaterialButton btnSavevolcengine;
        private MaterialSkin.Controls.MaterialTextBox2 txtAccessToken;
        private MaterialSkin.Controls.MaterialTextBox2 txtAppId;
        private MaterialSkin.Controls.MaterialLabel materialLabel27;
        private MaterialSkin.Controls.MaterialLabel materialLabel1;
        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panelVolcengine = new System.Windows.Forms.Panel();
            this.btnSavevolcengine = new MaterialSkin.Controls.MaterialButton();
            this.txtAccessToken = new MaterialSkin.Controls.MaterialTextBox2();
            this.txtAppId = new MaterialSkin.Controls.MaterialTextBox2();
            this.materialLabel27 = new MaterialSkin.Controls.MaterialLabel();
            this.materialLabel1 = new MaterialSkin.Controls.MaterialLabel();
            this.panelVolcengine.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelVolcengine
            // 
            this.panelVolcengine.Controls.Add(this.btnSavevolcengine);
            this.panelVolcengine.Controls.Add(this.txtAccessToken);
            this.panelVolcengine.Controls.Add(this.txtAppId);
            this.panelVolcengine.Controls.Add(this.materialLabel27);
            this.panelVolcengine.Controls.Add(this.materialLabel1);
            this.panelVolcengine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelVolcengine.Location = new System.Drawing.Point(0, 0);
            this.panelVolcengine.Name = "panelVolcengine";
            this.panelVolcengine.Padding = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.panelVolcengine.Size = new System.Drawing.Size(589, 267);
            this.panelVolcengine.TabIndex = 0;
            // 
            // btnSavevolcengine
            // 
            this.btnSavevolcengine.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnSavevolcengine.Depth = 0;
            this.btnSavevolcengine.Icon = null;
            this.btnSavevolcengine.Location = new System.Drawing.Point(34, 222);
            this.btnSavevolcengine.Margin = new System.Windows.Forms.Padding(14);
            this.btnSavevolcengine.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnSavevolcengine.Name = "btnSavevolcengine";
            this.btnSavevolcengine.Primary = false;
            this.btnSavevolcengine.Size = new System.Drawing.Size(531, 36);
            this.btnSavevolcengine.TabIndex = 4;
            this.btnSavevolcengine.Text = "保存";
            this.btnSavevolcengine.UseVisualStyleBackColor = true;
            this.btnSavevolcengine.Click += new System.EventHandler(this.btnSavevolcengine_Click);
            // 
            // txtAccessToken
            // 
            this.txtAccessToken.Depth = 0;
            this.txtAccessToken.Hint = "AccessToken";
            this.txtAccessToken.Location = new System.Drawing.Point(95, 107);
            this.txtAccessToken.MouseState = MaterialSkin.MouseState.HOVER;
            this.txtAccessToken.Name = "txtAccessToken";
            this.txtAccessToken.PasswordChar = '\0';
            this.txtAccessToken.SelectedText = "";
            this.txtAccessToken.SelectionLength = 0;
            this.txtAccessToken.SelectionStart = 0;
            this.txtAccessToken.Size = new System.Drawing.Size(470, 23);
            this.txtAccessToken.TabIndex = 3;
            this.txtAccessToken.TabStop = false;
            this.txtAccessToken.UseSystemPasswordChar = false;
            // 
            // txtAppId
            // 
            this.txtAppId.Depth = 0;
            this.txtAppId.Hint = "AppId";
            this.txtAppId.Location = new System.Drawing.Point(95, 54);
            this.txtAppId.MouseState = MaterialSkin.MouseState.HOVER;
            this.txtAppId.Name = "txtAppId";
            this.txtAppId.PasswordChar = '\0';
            this.txtAppId.SelectedText = "";
            this.txtAppId.SelectionLength = 0;
            this.txtAppId.SelectionStart = 0;
            this.txtAppId.Size = new System.Drawing.Size(470, 23);
            this.txtAppId.TabIndex = 2;
            this.txtAppId.TabStop = false;
            this.txtAppId.UseSystemPasswordChar = false;
            // 
            // materialLabel27
            // 
            this.materialLabel27.AutoSize = true;
            this.materialLabel27.Depth = 0;
            this.materialLabel27.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.materialLabel27.Location = new System.Drawing.Point(12, 118);
            this.materialLabel27.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialLabel27.Name = "materialLabel27";
            this.materialLabel27.Size = new System.Drawing.Size(85, 19);
            this.materialLabel27.TabIndex = 1;
            this.materialLabel27.Text = "AccessToken :";
            // 
            // materialLabel1
            // 
            this.materialLabel1.AutoSize = true;
            this.materialLabel1.Depth = 0;
            this.materialLabel1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.materialLabel1.Location = new System.Drawing.Point(28, 65);
            this.materialLabel1.MouseState = MaterialSkin.MouseState.HOVER;
            this.materialLabel1.Name = "materialLabel1";
            this.materialLabel1.Size = new System.Drawing.Size(69, 19);
            this.materialLabel1.TabIndex = 0;
            this.materialLabel1.Text = "appID： :";
            // 
            // volcengine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 17F);
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panelVolcengine);
            this.Name = "volcengine";
            this.Size = new System.Drawing.Size(589, 267);
            this.Load += new System.EventHandler(this.volcengine_Load);
            this.panelVolcengine.ResumeLayout(false);
            this.panelVolcengine.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
