namespace TikTokHelper.V2.Forms
{
    partial class Index
    {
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
            this.components = new System.ComponentModel.Container();
            this.materialTabControl1 = new MaterialSkin.Controls.MaterialTabControl();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.notifyiconMnu = new System.Windows.Forms.ContextMenu();
            this.keepWorks = new System.ComponentModel.BackgroundWorker();
            this.keepWorkTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // materialTabControl1
            // 
            this.materialTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialTabControl1.Name = "materialTabControl1";
            this.materialTabControl1.SelectedIndex = 0;
            this.materialTabControl1.TabIndex = 0;
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(24, 24);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Icon = System.Drawing.SystemIcons.Application;
            this.notifyIcon1.Text = "TikTokHelper";
            this.notifyIcon1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseDoubleClick);
            // 
            // keepWorkTimer
            // 
            this.keepWorkTimer.Interval = 60000;
            // 
            // Index
            // 
            this.ClientSize = new System.Drawing.Size(1280, 800);
            this.Controls.Add(this.materialTabControl1);
            this.Name = "Index";
            this.Text = "Index";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Index_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Index_FormClosed);
            this.Load += new System.EventHandler(this.Index_Load);
            this.Shown += new System.EventHandler(this.Index_Shown);
            this.SizeChanged += new System.EventHandler(this.Index_SizeChanged);
            this.VisibleChanged += new System.EventHandler(this.Index_VisibleChanged);
            this.ResumeLayout(false);
        }
    }
}
