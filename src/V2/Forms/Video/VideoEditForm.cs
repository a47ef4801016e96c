/*
 * 模板编辑器：显示模板视频、背景音乐和场景列表。场景取自 AmRoot.Scenes，没有时取模板视频旁同名的模板 JSON。
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json;
using TikTokHelper.V2.Objects;

namespace TikTokHelper.V2.Forms.Video
{
    public class VideoEditForm : Form
    {
        private readonly Label labVideo = new Label { Name = "labVideo", Dock = DockStyle.Top, Height = 24 };
        private readonly Label labMusic = new Label { Name = "labMusic", Dock = DockStyle.Top, Height = 24 };
        private readonly ListBox lstScenes = new ListBox { Name = "lstScenes", Dock = DockStyle.Fill };

        public AmRoot Info { get; }

        /// <summary>
        /// 编辑类型（"1" 为按模板编辑）
        /// </summary>
        private readonly string editType;

        private readonly string tid;

        public VideoEditForm(AmRoot info, string editType, string tid)
        {
            Info = info;
            this.editType = editType;
            this.tid = tid;
            Name = "VideoEditForm";
            Text = $"模板编辑 - {tid} {info.AvFilename}";
            Size = new System.Drawing.Size(640, 480);
            StartPosition = FormStartPosition.CenterScreen;

            string video = Path.Combine(info.AvPath ?? "", info.AvClarity ?? "");
            labVideo.Text = $"视频：{video}";
            labMusic.Text = $"音乐：{info.AmPath}";

            var scenes = info.Scenes;
            string json = Path.ChangeExtension(video, ".json");
            if (scenes == null && File.Exists(json))
            {
                scenes = JsonConvert.DeserializeObject<AmRoot>(File.ReadAllText(json)).Scenes;
            }
            foreach (var scene in scenes ?? new List<Scenes>())
            {
                lstScenes.Items.Add($"场景{scene.index}：{scene.text}");
            }

            Controls.Add(lstScenes);
            Controls.Add(labMusic);
            Controls.Add(labVideo);
        }
    }
}
