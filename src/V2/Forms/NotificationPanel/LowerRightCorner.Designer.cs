namespace TikTokHelper.V2.Forms.NotificationPanel
{
    partial class LowerRightCorner
    {
        private MaterialSkin.Controls.MaterialButton materialButton3;

        protected override void Dispose(bool disposing)
        {
            // The listeners that Load subscribed go with the panel, so no later event reaches it.
            Utils.EventHelper.RemoveListeners(this);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lv1 = new MaterialSkin.Controls.MaterialListView();
            this.col_Time = new System.Windows.Forms.ColumnHeader();
            this.col_Name = new System.Windows.Forms.ColumnHeader();
            this.col_State = new System.Windows.Forms.ColumnHeader();
            this.materialButton3 = new MaterialSkin.Controls.MaterialButton();
            this.SuspendLayout();
            // 
            // lv1
            // 
            this.lv1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.col_Time, this.col_Name, this.col_State });
            this.lv1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv1.FullRowSelect = true;
            this.lv1.Name = "lv1";
            this.lv1.TabIndex = 0;
            this.lv1.View = System.Windows.Forms.View.Details;
            // 
            // col_Time
            // 
            this.col_Time.Text = "时间";
            // 
            // col_Name
            // 
            this.col_Name.Text = "任务";
            // 
            // col_State
            // 
            this.col_State.Text = "状态";
            // 
            // materialButton3
            // 
            this.materialButton3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.materialButton3.Name = "materialButton3";
            this.materialButton3.Size = new System.Drawing.Size(450, 36);
            this.materialButton3.TabIndex = 1;
            this.materialButton3.Text = "隐藏";
            this.materialButton3.Click += new System.EventHandler(this.materialButton3_Click);
            // 
            // LowerRightCorner
            // 
            this.ClientSize = new System.Drawing.Size(450, 300);
            this.Controls.Add(this.lv1);
            this.Controls.Add(this.materialButton3);
            this.Name = "LowerRightCorner";
            this.ShowInTaskbar = false;
            this.Text = "任务通知";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Load += new System.EventHandler(this.LowerRightCorner_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LowerRightCorner_FormClosing);
            this.ResumeLayout(false);
        }
    }
}
