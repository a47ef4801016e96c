namespace TikTokHelper.V2.Parts.Tools
{
    partial class ConfigAliyun
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labKeyId;
        private System.Windows.Forms.Label labKeySecret;
        private System.Windows.Forms.Label labAppKey;
        private System.Windows.Forms.TextBox txtKeyId;
        private System.Windows.Forms.TextBox txtKeySecret;
        private System.Windows.Forms.TextBox txtAppKey;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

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
            this.labKeyId = new System.Windows.Forms.Label();
            this.labKeySecret = new System.Windows.Forms.Label();
            this.labAppKey = new System.Windows.Forms.Label();
            this.txtKeyId = new System.Windows.Forms.TextBox();
            this.txtKeySecret = new System.Windows.Forms.TextBox();
            this.txtAppKey = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labKeyId
            // 
            this.labKeyId.Location = new System.Drawing.Point(12, 15);
            this.labKeyId.Name = "labKeyId";
            this.labKeyId.Size = new System.Drawing.Size(120, 23);
            this.labKeyId.Text = "AccessKey ID";
            // 
            // labKeySecret
            // 
            this.labKeySecret.Location = new System.Drawing.Point(12, 50);
            this.labKeySecret.Name = "labKeySecret";
            this.labKeySecret.Size = new System.Drawing.Size(120, 23);
            this.labKeySecret.Text = "AccessKey Secret";
            // 
            // labAppKey
            // 
            this.labAppKey.Location = new System.Drawing.Point(12, 85);
            this.labAppKey.Name = "labAppKey";
            this.labAppKey.Size = new System.Drawing.Size(120, 23);
            this.labAppKey.Text = "AppKey";
            // 
            // txtKeyId
            // 
            this.txtKeyId.Location = new System.Drawing.Point(140, 12);
            this.txtKeyId.Name = "txtKeyId";
            this.txtKeyId.Size = new System.Drawing.Size(260, 23);
            // 
            // txtKeySecret
            // 
            this.txtKeySecret.Location = new System.Drawing.Point(140, 47);
            this.txtKeySecret.Name = "txtKeySecret";
            this.txtKeySecret.Size = new System.Drawing.Size(260, 23);
            this.txtKeySecret.UseSystemPasswordChar = true;
            // 
            // txtAppKey
            // 
            this.txtAppKey.Location = new System.Drawing.Point(140, 82);
            this.txtAppKey.Name = "txtAppKey";
            this.txtAppKey.Size = new System.Drawing.Size(260, 23);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(220, 120);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(85, 28);
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(315, 120);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 28);
            this.btnCancel.Text = "取消";
            // 
            // ConfigAliyun
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(415, 162);
            this.Controls.Add(this.labKeyId);
            this.Controls.Add(this.labKeySecret);
            this.Controls.Add(this.labAppKey);
            this.Controls.Add(this.txtKeyId);
            this.Controls.Add(this.txtKeySecret);
            this.Controls.Add(this.txtAppKey);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigAliyun";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "阿里云语音识别设置";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
