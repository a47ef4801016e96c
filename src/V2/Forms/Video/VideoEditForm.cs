/*
 * 模板编辑器：显示模板视频、背景音乐和场景列表。场景取自 AmRoot.Scenes，没有时取模板视频旁同名的模板 JSON。
 * 每个场景可放入自己的视频（模板 data/INSERT_NAME.mp4 的位置），生成时各场景与模板音乐合成一个视频，放在输出目录。
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;
using TikTokHelper.V2.Framework;
using TikTokHelper.V2.Objects;
using Message = TikTokHelper.V2.Parts.Tools.Message;

namespace TikTokHelper.V2.Forms.Video
{
    public class VideoEditForm : Form
    {
        private readonly Label labVideo = new Label { Name = "labVideo", Dock = DockStyle.Top, Height = 24 };
        private readonly Label labMusic = new Label { Name = "labMusic", Dock = DockStyle.Top, Height = 24 };
        private readonly ListBox lstScenes = new ListBox { Name = "lstScenes", Dock = DockStyle.Fill };
        private readonly FlowLayoutPanel panelActions = new FlowLayoutPanel { Name = "panelActions", Dock = DockStyle.Bottom, Height = 40 };
        private readonly Button btnSelectClip = new Button { Name = "btnSelectClip", Text = "放入视频", AutoSize = true };
        private readonly Button btnMake = new Button { Name = "btnMake", Text = "生成视频", AutoSize = true };

        public AmRoot Info { get; }

        /// <summary>
        /// 编辑类型（"1" 为按模板编辑）
        /// </summary>
        private readonly string editType;

        private readonly string tid;

        /// <summary>
        /// 模板视频
        /// </summary>
        private readonly string video;

        private readonly List<Scenes> scenes;

        /// <summary>
        /// 各场景放入的视频，没放入的场景用模板视频中该场景的一段
        /// </summary>
        private readonly string[] clips;

        public VideoEditForm(AmRoot info, string editType, string tid)
        {
            Info = info;
            this.editType = editType;
            this.tid = tid;
            Name = "VideoEditForm";
            Text = $"模板编辑 - {tid} {info.AvFilename}";
            Size = new System.Drawing.Size(640, 480);
            StartPosition = FormStartPosition.CenterScreen;

            video = Path.Combine(info.AvPath ?? "", info.AvClarity ?? "");
            labVideo.Text = $"视频：{video}";
            labMusic.Text = $"音乐：{info.AmPath}";

            scenes = info.Scenes;
            string json = Path.ChangeExtension(video, ".json");
            if (scenes == null && File.Exists(json))
            {
                scenes = JsonConvert.DeserializeObject<AmRoot>(File.ReadAllText(json)).Scenes;
            }
            scenes = scenes ?? new List<Scenes>();
            foreach (var scene in scenes)
            {
                lstScenes.Items.Add($"场景{scene.index}：{scene.text}");
            }
            clips = new string[scenes.Count];

            btnSelectClip.Click += btnSelectClip_Click;
            btnMake.Click += btnMake_Click;
            panelActions.Controls.Add(btnSelectClip);
            panelActions.Controls.Add(btnMake);
            Controls.Add(lstScenes);
            Controls.Add(panelActions);
            Controls.Add(labMusic);
            Controls.Add(labVideo);
        }

        /// <summary>
        /// 给选中的场景放入一个视频
        /// </summary>
        private void btnSelectClip_Click(object sender, EventArgs e)
        {
            int i = lstScenes.SelectedIndex;
            if (i < 0) return;
            using (var dialog = new OpenFileDialog { Filter = "视频文件|*.mp4;*.mov;*.avi;*.mkv" })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK) return;
                clips[i] = dialog.FileName;
            }
            lstScenes.Items[i] = $"场景{scenes[i].index}：{scenes[i].text} ← {Path.GetFileName(clips[i])}";
        }

        private void btnMake_Click(object sender, EventArgs e)
        {
            btnMake.Enabled = false;
            Task.Run(() =>
            {
                string output = MakeVideo();
                Message.Info(this, "使用模板", File.Exists(output) ? $"视频已生成：{output}" : "视频生成失败", "确定", null);
                Invoke(new Action(() => btnMake.Enabled = true));
            });
        }

        /// <summary>
        /// 每个场景取模板中一个场景的时长（放入的视频从头取，没放入的取模板视频中该场景的一段），
        /// 按顺序与模板音乐合成一个视频，放在输出目录的 proj_日期 下，返回其路径
        /// </summary>
        private string MakeVideo()
        {
            double length = MediaUtils.GetMediaDuration(video, false) / Math.Max(clips.Length, 1);
            string work = Path.Combine(Path.GetTempPath(), "template_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(work);
            var parts = new List<string>();
            for (int i = 0; i < clips.Length; i++)
            {
                string part = Path.Combine(work, $"scene{i + 1}.mp4");
                double start = clips[i] == null ? i * length : 0;
                CommonService.CommandAsync($"-y -ss {start.ToString(CultureInfo.InvariantCulture)} -t {length.ToString(CultureInfo.InvariantCulture)} -i \"{clips[i] ?? video}\" -an \"{part}\"", false).Wait();
                parts.Add(part);
            }
            string dir = Path.Combine(AppDataService.OutputPath, $"proj_{DateTime.Now:yyyyMMdd}");
            Directory.CreateDirectory(dir);
            string output = Path.Combine(dir, $"{tid}_{DateTime.Now:HHmmss}.mp4");
            CommonService.CommandAsync(FFMpegArgs.CreateScenVideos(parts, null, output, Info.AmPath, false), false).Wait();
            Directory.Delete(work, true);
            return output;
        }
    }
}
