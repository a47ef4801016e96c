using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MaterialSkin.Controls;

namespace TikTokHelper.V2.Forms.Video
{
    public partial class VideoPreview
    {
        /// <summary>
        /// 点击镜像、变速、旋转后通知打开者
        /// </summary>
        public Action VideoMirrorClick { get; set; }

        public Action VideoSpeedChanged { get; set; }

        public Action VideoRotateChanged { get; set; }

        private bool mirror;

        /// <summary>
        /// 播放速度（时间戳倍数），在 1.0、0.8（快）、1.25（慢）间切换
        /// </summary>
        private double speed = 1.0;

        /// <summary>
        /// 顺时针旋转的 90° 次数
        /// </summary>
        private int rotate;

        public VideoPreview(string filePath) : this()
        {
            this.playUrl = filePath;
        }

        /// <summary>
        /// 窗口标题
        /// </summary>
        public string Title
        {
            get => this.Text;
            set => this.Text = value;
        }

        /// <summary>
        /// 从第 start 秒开始播放 url
        /// </summary>
        public void OpenVideo(string url, int start)
        {
            this.playUrl = url;
            this.playCmd = start > 0 ? " -ss " + start + " " : "";
            if (this.IsHandleCreated)
            {
                this.Replay();
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            var bar = new FlowLayoutPanel { Name = "panel_actions", Dock = DockStyle.Bottom, Height = 42 };
            bar.Controls.Add(ActionButton("btnMirror", "镜像", () => { mirror = !mirror; VideoMirrorClick?.Invoke(); }));
            bar.Controls.Add(ActionButton("btnSpeed", "变速", () => { speed = speed == 1.0 ? 0.8 : speed == 0.8 ? 1.25 : 1.0; VideoSpeedChanged?.Invoke(); }));
            bar.Controls.Add(ActionButton("btnRotate", "旋转", () => { rotate = (rotate + 1) % 4; VideoRotateChanged?.Invoke(); }));
            this.Controls.Add(bar);
            base.OnLoad(e);
        }

        private MaterialButton ActionButton(string name, string text, Action change)
        {
            var button = new MaterialButton { Name = name, Text = text, Size = new Size(100, 36) };
            button.Click += delegate
            {
                change();
                this.Replay();
            };
            return button;
        }

        /// <summary>
        /// 停掉正在播放的播放器，带上镜像/速度/旋转滤镜重新播放
        /// </summary>
        private void Replay()
        {
            if (this.ffplay != null && !this.ffplay.HasExited)
            {
                this.ffplay.Kill();
            }
            var filters = new List<string>();
            if (mirror) filters.Add("hflip");
            if (speed != 1.0) filters.Add("setpts=" + speed.ToString(System.Globalization.CultureInfo.InvariantCulture) + "*PTS");
            for (int i = 0; i < rotate; i++) filters.Add("transpose=1");
            string vf = filters.Count > 0 ? " -vf \"" + string.Join(",", filters) + "\" " : "";
            this.PlayVideo(this.playUrl, this.playCmd + vf);
        }
    }
}
