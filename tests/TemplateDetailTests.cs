/*
 * Opens a template's detail page from the template index and drives its buttons. Using a template
 * opens VideoEditForm on its scenes, viewing one saves its files and shows VideoPreview, and the
 * edit button first asks for a folder. OpenDetail points Configs.UserTemplatePath at a fresh temp
 * folder each time, and ClickAndReadEditor records the editor's title, video, music and scene
 * lines before closing it. Template ids 101, 102, 103, 202 and 701 select different detail cases.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TikTokHelper.V2;
using TikTokHelper.V2.Forms.Video;
using TikTokHelper.V2.Parts.Tools;
using TikTokHelper.V2.Parts.Video;
using TikTokHelper.V2.V2Common;
using Xunit;

namespace TikTokHelper.Tests
{
    [Collection("ui")]
    public class TemplateDetailTests
    {
        /// <summary>模板首页按模板卡片打开详情（只带模板Id），返回宿主窗口与详情。</summary>
        private static (Form form, VideoTemplateDetail detail) OpenDetail(string tid)
        {
            // A new GUID folder per call keeps template files from earlier tests out of the
            // checks; the folder is not created here, which test 202 relies on.
            Configs.UserTemplatePath = Path.Combine(Path.GetTempPath(), "tpl-" + Guid.NewGuid().ToString("N"));
            var form = new Form { Width = 1000, Height = 720 };
            var index = new VideoHotTemplate_Index { Dock = DockStyle.Fill };
            form.Controls.Add(index);
            Ui.Run(() =>
            {
                form.Show();
                // The card named tpl_{tid} holds a txtBtn button that opens the detail.
                Ui.Find<Control>(index, "tpl_" + tid).Controls.Find("txtBtn", true).OfType<Button>().Single().PerformClick();
            });
            // The detail is shown inside panel_Body, where it is the only VideoTemplateDetail.
            return (form, Ui.Find<Panel>(index, "panel_Body").Controls.OfType<VideoTemplateDetail>().Single());
        }

        /// <summary>点按钮，读出打开的模板编辑器（标题、视频、音乐、场景）后关掉它。</summary>
        private static List<string> ClickAndReadEditor(VideoTemplateDetail detail, string button, Action<VideoEditForm> use = null, List<string> shown = null)
        {
            var seen = new List<string>();
            var closer = new Timer { Interval = 100 };
            closer.Tick += (s, e) => Application.OpenForms.OfType<VideoEditForm>().ToList().ForEach(f =>
            {
                // The timer stops on its first find, so use, which may pump messages itself, never
                // runs twice for the same editor.
                closer.Stop();
                seen.Add(f.Text);
                seen.Add(Ui.Find<Label>(f, "labVideo").Text);
                seen.Add(Ui.Find<Label>(f, "labMusic").Text);
                // The returned list is laid out as title, video label and music label, then one
                // line per scene from index 3.
                seen.AddRange(Ui.Find<ListBox>(f, "lstScenes").Items.Cast<string>());
                use?.Invoke(f);
                f.Close();
            });
            closer.Start();
            // Waits up to 60000 until the editor has been read; the collected texts become the
            // failure message if it never opens.
            var texts = Ui.Run(() => Ui.Find<Button>(detail, button).PerformClick(), () => seen.Count > 0, 60000);
            closer.Dispose();
            Assert.True(seen.Count > 0, string.Join("|", texts));
            shown?.AddRange(texts);
            return seen;
        }

        [Fact]
        public void UseTemplate_DownloadsUnpacksAndVerifiesThePackage_OpensTheEditorOnItsScenes()
        {
            var (form, detail) = OpenDetail("101");
            Assert.Equal("3个场景 1s / 场景", Ui.Find<Label>(detail, "labInfo").Text);
            // 在场景1、2放入自己的两段视频，生成：三个场景（第3个取模板的一段）配模板音乐
            var shown = new List<string>();
            var editor = ClickAndReadEditor(detail, "btnUseTemplate", f =>
            {
                foreach (var (i, clip) in new[] { (0, "a"), (1, "g") })
                {
                    Ui.Find<ListBox>(f, "lstScenes").SelectedIndex = i;
                    VideoSynthesisTests.Answer(TemplateCreatorTests.Clip(clip, clip == "a" ? "testsrc=rate=25" : "color=c=green:rate=25"), () => Ui.Find<Button>(f, "btnSelectClip").PerformClick());
                }
                Ui.Find<Button>(f, "btnMake").PerformClick();
                // btnMake is disabled while the video is made, so the wait ends when it is enabled
                // again.
                Ui.Pump(() => Ui.Find<Button>(f, "btnMake").Enabled, 60000);
            }, shown);
            // Substring(6) drops the six-character prefix 视频已生成：, leaving the path.
            var made = shown.Single(t => t.StartsWith("视频已生成：")).Substring(6);
            // Three scenes of 1 s each give about 3 s.
            Assert.InRange(double.Parse(TemplateCreatorTests.Tool("ffprobe", $"-v error -show_entries format=duration -of csv=p=0 \"{made}\""), System.Globalization.CultureInfo.InvariantCulture), 2.9, 3.3);
            Assert.Equal("video\naudio", TemplateCreatorTests.Tool("ffprobe", $"-v error -show_entries stream=codec_type -of csv=p=0 \"{made}\"").Replace("\r", ""));
            // 第2个场景是放入的绿色视频
            var rgb = Path.Combine(Path.GetTempPath(), "tpl-frame.rgb");
            TemplateCreatorTests.Tool("ffmpeg", $"-y -ss 1.5 -i \"{made}\" -frames:v 1 -vf scale=1:1,format=rgb24 -f rawvideo \"{rgb}\"");
            // A frame at 1.5 s falls in scene 2 (1 s to 2 s); scaled to 1x1 rgb24 it is three
            // bytes R, G, B, so green means G above 100 and R below 60.
            Assert.True(File.ReadAllBytes(rgb)[1] > 100 && File.ReadAllBytes(rgb)[0] < 60, string.Join(",", File.ReadAllBytes(rgb)));
            var video = Path.Combine(Configs.UserHelperVideoPath, "tpl101.mp4");
            Assert.Equal(new[] { "模板编辑 - 101 tpl101_fit.mp4", "视频：" + video }, editor.Take(2));
            Assert.Matches(@"^音乐：.*bgm\.mp3$", editor[2]);
            // Substring(3) drops the prefix 音乐：, leaving the music file path.
            Assert.True(File.Exists(editor[2].Substring(3)));
            Assert.Equal(new[] { "场景1：开业大吉 场景1", "场景2：开业大吉 场景2", "场景3：开业大吉 场景3" }, editor.Skip(3));
            Assert.True(new FileInfo(video).Length > 1000);
            // No package zip is left in the template folder after unpacking.
            Assert.Empty(Directory.GetFiles(Configs.UserTemplatePath, "*.zip"));
            form.Dispose();
        }

        [Fact]
        public void UseTemplate_SharedVideoOpensTheEditorFromTheServersDetail_UnknownShareShowsItsMessage()
        {
            var (form, detail) = OpenDetail("202");
            var editor = ClickAndReadEditor(detail, "btnUseTemplate");
            // The shared template's video is the server's preview URL, so nothing is downloaded
            // and the template folder is never created.
            Assert.Equal(new[] { "模板编辑 - 202 宝宝成长", "视频：http://127.0.0.1:" + new Uri(Config.AppServerUrl).Port + "/template/202/preview.mp4" }, editor.Take(2));
            Assert.False(Directory.Exists(Configs.UserTemplatePath));
            // 分享者标记与后台不符：后台拒绝，按钮恢复
            detail.IsCreator = "0";
            detail.Tid = "101";
            // Waits up to 10000 for btnUseTemplate to be enabled again after the refusal.
            var shown = Ui.Run(() => Ui.Find<Button>(detail, "btnUseTemplate").PerformClick(), () => Ui.Find<Button>(detail, "btnUseTemplate").Enabled, 10000);
            Assert.Contains("不是分享者上传的视频：101", shown);
            form.Dispose();
        }

        [Fact]
        public void UseTemplate_PackageMissingAResourceIsRefusedWithTheVerifyHint()
        {
            var (form, detail) = OpenDetail("102");
            // Renaming the resource in TemplateData makes the check look for LOGO.mp4, which the
            // package does not hold.
            detail.TemplateData = detail.TemplateData.Replace("INSERT_NAME.mp4", "LOGO.mp4");
            // The condition is never true, so Ui.Run collects messages for the full 8000.
            var shown = Ui.Run(() => Ui.Find<Button>(detail, "btnUseTemplate").PerformClick(), () => false, 8000);
            Assert.Contains("模板缺少资源：LOGO.mp4", shown);
            Assert.True(Ui.Find<Button>(detail, "btnUseTemplate").Enabled);
            form.Dispose();
        }

        [Fact]
        public void ViewTemplate_SavesTheTemplateFilesDataClipsAndPlayJson_ShowsThePreview()
        {
            var (form, detail) = OpenDetail("103");
            // The notice is switched on so that this view shows it once.
            Configs.IsOpenEditNotice = true;
            var shown = Ui.Run(() => Ui.Find<Button>(detail, "btnViewTemplate").PerformClick(),
                () => Application.OpenForms.OfType<VideoPreview>().Any(), 60000);
            var dir = Configs.UserTemplatePath;
            // Folder 103 holds exactly these three JSON files.
            Assert.Equal(new[] { "begin.json", "end.json", "video.json" }, Directory.GetFiles(Path.Combine(dir, "103")).Select(Path.GetFileName).OrderBy(n => n));
            Assert.Contains("\"type\":\"end\"", File.ReadAllText(Path.Combine(dir, "103", "end.json")));
            // The inserted clip is saved under the 103+data folder.
            Assert.True(new FileInfo(Path.Combine(dir, "103+data", "INSERT_NAME.mp4")).Length > 1000);
            Assert.True(new FileInfo(Path.Combine(dir, "103.mp4")).Length > 1000);
            var json = File.ReadAllText(Path.Combine(dir, "103.json"));
            Assert.Contains("\"play\": \"103_play.mp4\"", json);
            // 插入片段的说明：关闭提醒后不再提示，并记入设置
            Assert.Contains(Configs.EditNoticeContent, shown.Single());
            Assert.False(Configs.IsOpenEditNotice);
            // The setting is also written to the ini file under 通用设置.
            Assert.Equal("false", new IniFileHelper(Configs.CONFIG_PATH).IniReadValue("通用设置", "IsOpenEditNotice"));
            var preview = Application.OpenForms.OfType<VideoPreview>().Single();
            Assert.Equal("模板效果预览", preview.Text);
            preview.Close();
            preview.Dispose();
            // Waits for the disposed preview to leave Application.OpenForms before the host is
            // disposed.
            Ui.Pump(() => !Application.OpenForms.OfType<VideoPreview>().Any(), 5000);
            form.Dispose();
        }

        [Fact]
        public void DetailButton_FirstChoosesTheTemplateFolder_ThenOpensTheTemplatesScenes()
        {
            var (form, detail) = OpenDetail("701");
            // Clearing SaveTempPath makes btnEidt ask for a folder first.
            Configs.IniWriteValue("通用设置", "SaveTempPath", "", Configs.CONFIG_PATH);
            var folder = Directory.CreateDirectory(Configs.UserTemplatePath).FullName;
            // 在选择目录对话框中按“确定”（选中起始目录）
            var chooser = new Timer { Interval = 300 };
            // Clicks OK on any modal form that is neither the editor nor a message box, i.e. the
            // folder dialog, searching nested controls with AllControls.
            chooser.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal && !(f is VideoEditForm) && f.GetType().Name != "MessageBoxForm").ToList()
                .ForEach(f => AllControls(f).OfType<Button>().First(b => b.Text == "OK").PerformClick());
            chooser.Start();
            // The wait ends once a folder has been stored in SaveTempPath.
            Ui.Run(() => Ui.Find<Button>(detail, "btnEidt").PerformClick(), () => Configs.SaveTempPath != "", 10000);
            chooser.Dispose();
            Assert.Equal(folder, Configs.SaveTempPath.TrimEnd('/'));
            // After the choice, UserTemplatePath equals SaveTempPath, which may end in /; the
            // created folder only matches with that trimmed.
            Assert.Equal(Configs.UserTemplatePath, Configs.SaveTempPath);
            // With a folder set, the same button now opens the editor directly.
            var editor = ClickAndReadEditor(detail, "btnEidt");
            Assert.Equal("模板编辑 - 701 新年快乐", editor[0]);
            Assert.Equal(new[] { "场景1：新年快乐 场景1", "场景2：新年快乐 场景2", "场景3：新年快乐 场景3" }, editor.Skip(3));
            Assert.True(Configs.IsEditTemplate);
            // Leaves the setting empty again, as the start of this test needs it.
            Configs.IniWriteValue("通用设置", "SaveTempPath", "", Configs.CONFIG_PATH);
            form.Dispose();
        }

        /// <summary>
        /// Depth first, each control before its children.
        /// </summary>
        private static IEnumerable<Control> AllControls(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(AllControls(x)));
    }
}
