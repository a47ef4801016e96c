/*
 * Builds a template video from the form and submits it. After the name and the start, end and
 * music files are validated, the start video is copied into a new GUID folder and passed through a
 * chain of steps, each returning either an ffmpeg command that rewrites template.mp4 or its own
 * input path to mean no change. CutPic then runs at one second, the scene rows become a JSON
 * array, and everything is posted to /template/submit, which stores the returned templateId.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using TikTokHelper.Helpers;
using TikTokHelper.V2.Common.MaterialSkin.Extensions;

namespace TikTokHelper.V2.Parts.Video
{
    public partial class VideoTemplateCreator
    {
        /// <summary>
        /// 检查输入，依次处理开头视频（原声音量、背景音乐、字幕、摄像头、文字），接上结尾视频，截取首图，提交模板信息
        /// </summary>
        private void Submit()
        {
            this.templateName = txtTemplateName.Text.Trim();
            this.BeginVideo = txtBeginVideo.Text.Trim();
            this.EndVideo = txtEndVideo.Text.Trim();
            // The checks stop at the first failure; an empty end video is allowed, and music
            // counts as absent when the box contains 无背景音乐.
            if (templateName == "") { this.ShowFloatingMessage("请输入模板名称"); return; }
            if (!File.Exists(BeginVideo)) { this.ShowFloatingMessage("开头视频不存在：" + BeginVideo); return; }
            if (EndVideo != "" && !File.Exists(EndVideo)) { this.ShowFloatingMessage("结尾视频不存在：" + EndVideo); return; }
            if (!txtMusic.Text.Contains("无背景音乐") && !File.Exists(txtMusic.Text)) { this.ShowFloatingMessage("背景音乐不存在：" + txtMusic.Text); return; }

            // The .local path is relative, so GetFullPath resolves it against the current
            // directory.
            string dir = Path.GetFullPath(Path.Combine(".local", "template", Guid.NewGuid().ToString("N")));
            Directory.CreateDirectory(dir);
            string work = Path.Combine(dir, "template.mp4");
            File.Copy(BeginVideo, work);
            this.DrawTextCommand = videoDrawText1.DrawTextCommand;
            // Filled through ExtractCamera's out parameter and later sent as camera.
            string workmsg = "";
            // 每一步读 .step 写回 .mp4；步骤不适用时返回原路径
            var steps = new Func<string, string>[]
            {
                p => sourceVideoVolChange(p, sourceVideoVol.Value / 100.0),
                insertBgMusic,
                addSrt,
                p => ExtractCamera(p, FfmpegHelper.getSecond(p), out workmsg),
                DrawText,
                p => EndVideo == "" ? p : $"-y -i \"{p}\" -i \"{EndVideo}\" -filter_complex \"[0:v][0:a][1:v][1:a]concat=n=2:v=1:a=1[v][a]\" -map \"[v]\" -map \"[a]\" -r 25 \"{work}\"",
            };
            // Each round renames template.mp4 to template.step so the command reads .step and
            // writes a fresh template.mp4; the last step joins the end video and re-times to 25
            // fps.
            foreach (var step in steps)
            {
                string input = Path.ChangeExtension(work, ".step");
                File.Copy(work, input, true);
                File.Delete(work);
                var cmd = step(input);
                // Returning the input path means the step did nothing; renaming back keeps work
                // present for the next step.
                if (cmd == input) { File.Move(input, work); continue; }
                FfmpegHelper.ffmpegCmd(cmd, true);
                // A missing template.mp4 is the only failure signal, and the command is logged
                // before stopping.
                if (!File.Exists(work)) { logoBox1.WriteLog(cmd); this.ShowFloatingMessage("模板生成失败"); return; }
            }
            this.SuccessVideoUrl = work;
            CutPic(TimeSpan.FromSeconds(1), work);

            // Scene names follow row order, e.g. the third row becomes scene3.
            templateData = new JArray(template_panle.Controls.OfType<VideoTemplateCreator_Item>()
                .Select((c, i) => new JObject { ["scene"] = "scene" + (i + 1), ["desc"] = c.txtSceneDesc.Text }));
            // Only file names are sent, not paths, and pic goes empty when SuccessPicUrl is null.
            var r = API.调用接口("/template/submit", new
            {
                templateName,
                catId = Convert.ToString(cbbType.SelectedValue),
                userMobile,
                scenes = templateData.ToString(Formatting.None),
                duration = FfmpegHelper.getSecond(work),
                video = Path.GetFileName(SuccessVideoUrl),
                pic = Path.GetFileName(SuccessPicUrl ?? ""),
                camera = workmsg,
            });
            // The int? cast gives null for a missing code, which falls into the else branch.
            if ((int?)r["code"] == 1)
            {
                this.templateId = (string)r["data"]?["templateId"];
                this.ShowFloatingMessage("模板已提交：" + templateId);
            }
            else
            {
                this.ShowFloatingMessage((string)r["Message"]);
            }
        }

        private string OpenFile(string filter)
        {
            using (var dialog = new OpenFileDialog { Filter = filter })
            {
                // Cancel returns "", and the using disposes the dialog.
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : "";
            }
        }
    }
}
