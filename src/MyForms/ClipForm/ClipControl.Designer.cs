namespace TikTokHelper.MyForms.ClipForm
{
    partial class ClipControl
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.metroTabControl1 = new MetroFramework.Controls.MetroTabControl();
            this.metroTabPage1 = new MetroFramework.Controls.MetroTabPage();
            this.metroTabPage2 = new MetroFramework.Controls.MetroTabPage();
            this.metroTabPage3 = new MetroFramework.Controls.MetroTabPage();
            this.metroTabPage4 = new MetroFramework.Controls.MetroTabPage();
            this.videoSeparation1 = new VideoSeparation();
            this.videoSynthesis1 = new V2.Parts.Video.VideoSynthesis();
            this.templateSynthesis1 = new TemplateSynthesis();
            this.videoTools1 = new VideoTools();
            this.metroTabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // metroTabControl1
            // 
            this.metroTabControl1.Controls.Add(this.metroTabPage1);
            this.metroTabControl1.Controls.Add(this.metroTabPage2);
            this.metroTabControl1.Controls.Add(this.metroTabPage3);
            this.metroTabControl1.Controls.Add(this.metroTabPage4);
            this.metroTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroTabControl1.Name = "metroTabControl1";
            // 
            // metroTabPage1
            // 
            this.metroTabPage1.Controls.Add(this.videoSeparation1);
            this.metroTabPage1.Name = "metroTabPage1";
            this.metroTabPage1.Text = "视频分割";
            this.videoSeparation1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.videoSeparation1.Name = "videoSeparation1";
            // 
            // metroTabPage2
            // 
            this.metroTabPage2.Controls.Add(this.videoSynthesis1);
            this.metroTabPage2.Name = "metroTabPage2";
            this.metroTabPage2.Text = "视频合成";
            this.videoSynthesis1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.videoSynthesis1.Name = "videoSynthesis1";
            // 
            // metroTabPage3
            // 
            this.metroTabPage3.Controls.Add(this.templateSynthesis1);
            this.metroTabPage3.Name = "metroTabPage3";
            this.metroTabPage3.Text = "模板合成";
            this.templateSynthesis1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.templateSynthesis1.Name = "templateSynthesis1";
            // 
            // metroTabPage4
            // 
            this.metroTabPage4.Controls.Add(this.videoTools1);
            this.metroTabPage4.Name = "metroTabPage4";
            this.metroTabPage4.Text = "视频工具";
            this.videoTools1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.videoTools1.Name = "videoTools1";
            // 
            // ClipControl
            // 
            this.Controls.Add(this.metroTabControl1);
            this.Name = "ClipControl";
            this.Size = new System.Drawing.Size(900, 600);
            this.metroTabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
