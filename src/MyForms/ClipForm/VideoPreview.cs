/*
 * Borderless Metro form that plays one file in a Windows Media Player control created in code. The
 * caller sets playUrl before showing the form, and Load hands it to the player and starts
 * playback.
 */
using AxWMPLib;
using WMPLib;
using System;
using System.Windows.Forms;

namespace TikTokHelper.MyForms.ClipForm
{
    public class VideoPreview : MetroFormBase
    {
        private readonly AxWindowsMediaPlayer player;
        public string playUrl;
        private System.ComponentModel.IContainer components = null;
        private MetroFramework.Controls.MetroPanel metroPanel1;
        public VideoPreview()
        {
            InitializeComponent();
            // The player is created here rather than in InitializeComponent and is docked to fill
            // the form inside its padding.
            player = new AxWindowsMediaPlayer();
            Controls.Add(player);
            player.Dock = DockStyle.Fill;
            player.BringToFront();
        }

        private void VideoPreview_Load(object sender, EventArgs e)
        {
            // playUrl is read only once, here, so it must be set before the form is shown.
            this.PlayVideo(playUrl);
        }

        private void PlayVideo(string path)
        {
            this.player.URL = path;
            this.player.Ctlcontrols.play();
        }

        private void VideoPreview_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // The player sits in Controls, so base.Dispose disposes it along with the panel.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.metroPanel1 = new MetroFramework.Controls.MetroPanel();
            this.SuspendLayout();
            // 
            // metroPanel1
            // 
            this.metroPanel1.AutoScroll = false;
            this.metroPanel1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.metroPanel1.AutoScrollPosition = new System.Drawing.Point(0, 0);
            this.metroPanel1.AutoSize = false;
            this.metroPanel1.BorderThickness = 0;
            this.metroPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroPanel1.HorizontalScrollbar = false;
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new System.Drawing.Point(20, 60);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Size = new System.Drawing.Size(271, 524);
            this.metroPanel1.Style = MetroFramework.MetroColorStyle.Blue;
            this.metroPanel1.TabIndex = 0;
            this.metroPanel1.VerticalScrollbar = false;
            this.metroPanel1.VerticalScrollbarBarColor = true;
            this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel1.VerticalScrollbarSize = 10;
            // 
            // VideoPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(311, 604);
            this.Controls.Add(this.metroPanel1);
            this.Name = "VideoPreview";
            this.Padding = new System.Windows.Forms.Padding(20, 60, 20, 20);
            this.Resizable = false;
            this.Text = "视频预览";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.VideoPreview_FormClosed);
            this.Load += new System.EventHandler(this.VideoPreview_Load);
            this.ResumeLayout(false);

        }
    }
}
