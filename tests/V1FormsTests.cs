// V1 window family: Form_Main's tiles and the pages they open (clip tools, titles, music, material sites, recommends).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TikTokHelper.Module;
using Xunit;

namespace TikTokHelper.Tests
{
    [Collection("ui")]
    public partial class V1FormsTests
    {
        /// <summary>
        /// Binding flags for every reflection lookup in these tests, so private and public instance
        /// fields and methods are both found; static members are not matched by this set.
        /// </summary>
        private const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        /// <summary>
        /// Starts a console tool directly, without the shell, and returns its trimmed standard
        /// output. The exit code is not read, so callers find out whether a run worked only through
        /// their later assertions on files, durations or parsed output.
        /// </summary>
        private static string Run(string exe, string args)
        {
            var info = new ProcessStartInfo(exe, args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            using (var p = Process.Start(info))
            {
                var output = p.StandardOutput.ReadToEnd();
                // Standard error is read to its end and thrown away; only standard output becomes
                // the result.
                p.StandardError.ReadToEnd();
                p.WaitForExit();
                return output.Trim();
            }
        }

        /// <summary>
        /// Writes a test video with ffmpeg: the picture comes from the lavfi source expression
        /// passed in, the sound from a 440 Hz sine, both cut to `seconds`; -shortest ends at the
        /// shorter stream and -y overwrites an existing file. The invariant culture keeps 1.5
        /// printed as "1.5", not "1,5". The folder is created first and the full path is returned.
        /// </summary>
        private static string Clip(string dir, string name, string source, double seconds)
        {
            Directory.CreateDirectory(dir);
            var path = Path.Combine(dir, name);
            Run("ffmpeg", string.Format(CultureInfo.InvariantCulture, "-y -f lavfi -i {0} -f lavfi -i sine=frequency=440 -t {1} -pix_fmt yuv420p -shortest \"{2}\"", source, seconds, path));
            return path;
        }

        /// <summary>
        /// ffprobe prints only the container duration as a bare number (csv=p=0 drops the key
        /// name), parsed with the invariant culture; tests check it against a range, such as 1.8 to
        /// 2.3 for a 2 s result, because encoded lengths are not exact.
        /// </summary>
        private static double Duration(string file) =>
            double.Parse(Run("ffprobe", $"-v error -show_entries format=duration -of csv=p=0 \"{file}\""), CultureInfo.InvariantCulture);

        private static string TempDir()
        {
            // Each call gets a new folder named by a dash-free GUID, so tests never share files;
            // the folders are left in place afterwards.
            var dir = Path.Combine(Path.GetTempPath(), "v1forms_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>Answers each file or folder dialog that opens with the next path.</summary>
        private static Timer AnswerDialogs(params string[] paths)
        {
            var queue = new Queue<string>(paths);
            // A WinForms timer ticks on the UI thread whenever messages are pumped, including
            // inside the modal loop of an open dialog, which is how it can answer a dialog the
            // page is blocked on.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Visible forms whose type name is DialogForm are the windows behind the file and
                // folder dialogs; ToList copies them so answering one does not change the
                // collection being walked.
                foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "DialogForm" && f.Visible).ToList())
                {
                    // Paths are used once each, in the order given, so the first dialog to open
                    // gets the first path; once the queue is empty, any further dialog is left
                    // open.
                    if (queue.Count == 0) return;
                    // The window's private owner field holds the dialog component that opened it,
                    // and its type decides how it is answered.
                    var owner = form.GetType().GetField("owner", Any).GetValue(form);
                    var path = queue.Dequeue();
                    // A folder dialog gets its private selected path written and is closed with
                    // OK, so the page reads SelectedPath as if the user had picked it; a file
                    // dialog gets the path typed into its name box and its open/save button
                    // clicked, which runs the dialog's own handling of that name.
                    if (owner is FolderBrowserDialog)
                    {
                        typeof(FolderBrowserDialog).GetField("selectedPath", Any).SetValue(owner, path);
                        form.DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Any).GetValue(owner)).Text = path;
                        ((Button)typeof(FileDialog).GetField("openSaveButton", Any).GetValue(owner)).PerformClick();
                    }
                }
            };
            // Ticking starts at once; the caller's using block disposes the timer when it ends,
            // and no dialog is answered after that.
            timer.Start();
            return timer;
        }

        /// <summary>Opens Form_Main (behind sign-in) and clicks the menu tile; returns the page the tab shows.</summary>
        private static Control OpenTile(Form_Main main, string tile)
        {
            // DoEvents lets the work queued by the tile click run before the selected tab is read.
            Ui.Find<MetroFramework.Controls.MetroTile>(main, tile).PerformClick();
            Application.DoEvents();
            var tabs = Ui.Find<TabControl>(main, "metroTabControl_Main");
            // The page is taken to be the first child of whichever tab is selected after the
            // click.
            return tabs.SelectedTab.Controls[0];
        }

        /// <summary>
        /// Invokes PerformClick by reflection because Control itself has no such method, while the
        /// buttons and tiles found here each declare their own; the named control is looked up
        /// twice, once for its type and once as the target.
        /// </summary>
        private static void Click(Control root, string name) => Ui.Find<Control>(root, name).GetType().GetMethod("PerformClick").Invoke(Ui.Find<Control>(root, name), null);

        [Fact]
        public void MenuTilesOpenTheirPagesAsTabs()
        {
            using (var main = new Form_Main())
            {
                main.Show();
                Assert.IsType<MyForms.DOUYIN.Home>(OpenTile(main, "menu_Home"));
                // The left menu must have no child control with this text.
                Assert.DoesNotContain("直播间", main.Controls.Find("menu_Main_Left1", true)[0].Controls.Cast<Control>().Select(c => c.Text));
                Assert.IsType<MyForms.ClipForm.ClipControl>(OpenTile(main, "metroTile_Clip"));
                Assert.IsType<MyForms.DOUYIN.MusicExtract>(OpenTile(main, "metroTile_Music"));
                Assert.IsType<MyForms.DOUYIN.TtitleHelpeForm>(OpenTile(main, "metroTile_Title"));
                Assert.IsType<V2.Parts.SysConfig.SysConfigIndex>(OpenTile(main, "metroTile_Setting"));
                // The anchor page sets itself as its browser's scripting object, so a call made by
                // the page's script reaches the page's own methods.
                var anchor = OpenTile(main, "metroTile_Anchor");
                Assert.Same(anchor, Ui.Find<WebBrowser>(anchor, "webBrowser1").ObjectForScripting);
                // a second click on a tile switches to its tab instead of opening another
                var count = Ui.Find<TabControl>(main, "metroTabControl_Main").TabPages.Count;
                OpenTile(main, "metroTile_Clip");
                Assert.Equal(count, Ui.Find<TabControl>(main, "metroTabControl_Main").TabPages.Count);
            }
        }

        [Fact]
        public void TemplateSynthesisComposesOneFileAndABatchIntoTheTemplate()
        {
            // The template is 640x480 and 3 s long, the source 320x240 and 2 s; the result should
            // take its frame size from the template and its length from the source.
            var dir = TempDir();
            var template = Clip(dir, "template.mp4", "color=c=blue:s=640x480:r=25", 3);
            var source = Clip(dir, "source.mp4", "testsrc=s=320x240:r=25", 2);
            // Two 1 s clips go into a separate folder for the batch run.
            var batch = Path.Combine(dir, "batch");
            Clip(batch, "a.mp4", "testsrc=s=320x240:r=25", 1);
            Clip(batch, "b.mp4", "testsrc=s=320x240:r=25", 1);
            var one = Path.Combine(dir, "one");
            var many = Path.Combine(dir, "many");
            using (var main = new Form_Main())
            {
                main.Show();
                var clip = OpenTile(main, "metroTile_Clip");
                // Selecting the third inner tab (index 2) shows the template synthesis page.
                Ui.Find<TabControl>(clip, "metroTabControl1").SelectedIndex = 2;
                var page = Ui.Find<Control>(clip, "templateSynthesis1");
                List<string> texts;
                // The two dialogs are answered in order: the template chooser gets the template,
                // the media chooser gets the source.
                using (AnswerDialogs(template, source))
                {
                    Ui.Run(() => Click(page, "btnSelectTemplate"));
                    Ui.Run(() => Click(page, "btnSelectMediaFile"));
                }
                Ui.Find<TextBox>(page, "txtOutpuDir").Text = one;
                Ui.Find<TextBox>(page, "txtMusicPath").Text = dir;
                texts = Ui.Run(() => Click(page, "btnDoWork"));
                // The first run must show a message that starts with this success text.
                Assert.Contains(texts, t => t.StartsWith("合成视频成功,输出目录："));
                var output = Directory.GetFiles(one, "*.mp4").Single();
                // ffprobe reports the first video stream as "width,height"; 640,480 is the
                // template's size, not the source's 320,240.
                Assert.Equal("640,480", Run("ffprobe", $"-v error -select_streams v:0 -show_entries stream=width,height -of csv=p=0 \"{output}\""));
                // A 2 s source allows 1.8 to 2.3 s, which rules out the template's 3 s.
                Assert.InRange(Duration(output), 1.8, 2.3);

                // Checking radioButton1 switches the page to batch mode, which reads its clips
                // from txtSourceDir.
                Ui.Find<RadioButton>(page, "radioButton1").Checked = true;
                Ui.Find<TextBox>(page, "txtSourceDir").Text = batch;
                Ui.Find<TextBox>(page, "txtOutpuDir").Text = many;
                // The call also passes a check that btnDoWork is enabled again and a 60000 ms
                // limit, since the batch run goes on after the click returns.
                texts = Ui.Run(() => Click(page, "btnDoWork"), () => Ui.Find<Control>(page, "btnDoWork").Enabled, 60000);
                Assert.Contains("批量合成完成,输出目录：" + many, texts);
                // One output for each of the two batch clips, a and b.
                Assert.Equal(2, Directory.GetFiles(many, "*.mp4").Length);
            }
        }

        [Fact]
        public void VideoSeparationCutsStripsFromEveryMp4()
        {
            var dir = TempDir();
            var src = Path.Combine(dir, "src");
            // a.mp4 sits at the top and b.mp4 in a subfolder, so the two-row file list shows that
            // subfolders are searched too.
            Clip(src, "a.mp4", "testsrc=s=160x120:r=25", 6);
            Clip(Path.Combine(src, "sub"), "b.mp4", "testsrc=s=160x120:r=25", 4);
            var outDir = Path.Combine(dir, "out");
            using (var main = new Form_Main())
            {
                main.Show();
                var page = Ui.Find<Control>(OpenTile(main, "metroTile_Clip"), "videoSeparation1");
                using (AnswerDialogs(src, outDir))
                {
                    Ui.Run(() => Click(page, "btn_SelectDir"));
                    Ui.Run(() => Click(page, "btn_SelectOutDir"));
                }
                Assert.Equal(2, Ui.Find<DataGridView>(page, "grid_FileList").Rows.Count);
                // One second is cut from the start, one from the end, and the remaining footage is
                // split into 2 s strips.
                Ui.Find<TextBox>(page, "txt_Begin").Text = "1";
                Ui.Find<TextBox>(page, "txt_End").Text = "1";
                Ui.Find<TextBox>(page, "txt_SpaceInv").Text = "2";
                var log = Ui.Find<ListBox>(page, "listBox_Log");
                // The run counts as done once a log line ends with the end-of-task text, within 60
                // s.
                Ui.Run(() => Click(page, "btnStart"), () => log.Items.Cast<string>().Any(l => l.EndsWith("任务结束！")), 60000);
                // File names are sorted so the comparison does not depend on the order the file
                // system lists them in.
                var strips = Directory.GetFiles(outDir).Select(Path.GetFileName).OrderBy(n => n).ToArray();
                // 6 s less 1+1 gives two 2 s strips; 4 s less 1+1 gives one
                Assert.Equal(new[] { "a_1.mp4", "a_2.mp4", "b_1.mp4" }, strips);
                // A 2 s strip allows 1.8 to 2.3 s.
                Assert.InRange(Duration(Path.Combine(outDir, "a_2.mp4")), 1.8, 2.3);
            }
        }

        [Fact]
        public void TitleHelperListsFiltersAndSavesTitles()
        {
            var dir = TempDir();
            // Two .mp4 files at the top, one .mov in a subfolder and one .txt; the three-row grid
            // means both video types are listed, the text file is not, and subfolders are
            // searched.
            File.WriteAllText(Path.Combine(dir, "今天的，好天气!.mp4"), "");
            File.WriteAllText(Path.Combine(dir, "短.mp4"), "");
            Directory.CreateDirectory(Path.Combine(dir, "sub"));
            File.WriteAllText(Path.Combine(dir, "sub", "第二个标题.mov"), "");
            File.WriteAllText(Path.Combine(dir, "说明.txt"), "");
            var saved = Path.Combine(dir, "titles.txt");
            using (var main = new Form_Main())
            {
                main.Show();
                var page = OpenTile(main, "metroTile_Title");
                using (AnswerDialogs(dir))
                {
                    Ui.Run(() => Click(page, "btn_OpenSourcesDir"));
                }
                Assert.Equal(3, Ui.Find<DataGridView>(page, "grid_SourceDir").Rows.Count);
                // A minimum length of 3 drops the one-character name of the second file.
                Ui.Find<TextBox>(page, "txt_MinLen").Text = "3";
                Click(page, "btnFilterTxt");
                // The text is split on '\n' alone, so the exact two-item array also proves there
                // is no trailing empty line and no '\r'.
                var lines = Ui.Find<TextBox>(page, "txtFilterArr").Text.Split('\n');
                // The extension is dropped, and the full-width comma and the '!' each become a
                // space, which leaves the trailing space on the first title.
                Assert.Equal(new[] { "今天的 好天气 ", "第二个标题" }, lines);
                List<string> texts;
                using (AnswerDialogs(saved))
                {
                    texts = Ui.Run(() => Click(page, "btn_SaveText"));
                }
                Assert.Contains("保存成功...", texts);
                // The saved file must match the text box character for character.
                Assert.Equal(Ui.Find<TextBox>(page, "txtFilterArr").Text, File.ReadAllText(saved));
            }
        }

        [Fact]
        public void MusicExtractListsPairsReadsLyricsAndPreviews()
        {
            var dir = TempDir();
            // The side20 file is plain text holding a timed lyric line, and its side0 partner is a
            // real 5 s sine track; the B side20 file has no side0 partner.
            File.WriteAllText(Path.Combine(dir, "歌A_side20.mp3"), "[00:01]第一句歌词");
            Run("ffmpeg", $"-y -f lavfi -i sine=frequency=440 -t 5 \"{Path.Combine(dir, "歌A_side0.mp3")}\"");
            File.WriteAllText(Path.Combine(dir, "歌B_side20.mp3"), "没有配对的音乐");
            using (var main = new Form_Main())
            {
                main.Show();
                var page = OpenTile(main, "metroTile_Music");
                using (AnswerDialogs(dir))
                {
                    Ui.Run(() => Click(page, "btnSourceDirSelect"));
                }
                var grid = Ui.Find<DataGridView>(page, "metroGrid_Source");
                // Only the paired song shows up, listed under its side0 name without extension.
                Assert.Equal(new[] { "歌A_side0" }, grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value));
                // The private musics list holds one tuple per pair, and Item1 is the text read
                // from the side20 file.
                var musics = (List<Tuple<string, string, int, List<string>>>)page.GetType().GetField("musics", Any).GetValue(page);
                Assert.Equal("[00:01]第一句歌词", musics.Single().Item1);
                // 双击一行找所在的主窗口，不再抛 InvalidCastException
                Handler(page, "metroGrid_Source_CellContentDoubleClick", grid, new DataGridViewCellEventArgs(0, 0));

                // With the row selected, the first click on btnStopWork starts playback and
                // changes the button text; the second click stops it.
                grid.Rows[0].Selected = true;
                Click(page, "btnStopWork");
                try
                {
                    Assert.True(BassUtils.IsPlaying());
                    Assert.Equal(" 暂停", Ui.Find<Control>(page, "btnStopWork").Text);
                    Click(page, "btnStopWork");
                    Assert.False(BassUtils.IsPlaying());
                }
                finally
                {
                    // Playback is stopped in finally, so a failed assertion does not leave sound
                    // running into the next test.
                    BassUtils.Stop();
                }
            }
        }

        [Fact]
        public void MusicExtractWritesTheAudioOfEachSongToTheOutputFolder()
        {
            var dir = TempDir();
            var src = Path.Combine(dir, "src");
            // Clips of 2 s and 3 s; each should produce an .mp3 named after its source video.
            Clip(src, "歌一.mp4", "testsrc=s=160x120:r=25", 2);
            Clip(src, "歌二.mp4", "testsrc=s=160x120:r=25", 3);
            var outDir = Path.Combine(dir, "out");
            // The output folder has to exist before its dialog answer is used.
            Directory.CreateDirectory(outDir);
            using (var main = new Form_Main())
            {
                main.Show();
                var page = OpenTile(main, "metroTile_Music");
                using (AnswerDialogs(src, outDir))
                {
                    Ui.Run(() => Click(page, "btnSourceDirSelect"));
                    Ui.Run(() => Click(page, "btnOutputDirSelect"));
                }
                var log = Ui.Find<ListBox>(page, "listBox_Log");
                // Extraction counts as done once this log item appears, within 30 s.
                Ui.Run(() => Click(page, "btnExtractMusic"), () => log.Items.Contains("数据加载完成!"), 30000);
                Assert.Equal(new[] { "歌一.mp3", "歌二.mp3" }, Directory.GetFiles(outDir).Select(Path.GetFileName).OrderBy(n => n));
                // The 3 s clip's audio allows 2.8 to 3.2 s.
                Assert.InRange(Duration(Path.Combine(outDir, "歌二.mp3")), 2.8, 3.2);
                // The log names the full output path of each extracted file.
                Assert.Contains("提取完成：" + Path.Combine(outDir, "歌一.mp3"), log.Items.Cast<string>());
            }
        }

        [Fact]
        public void MaterialSiteTilesOpenTheBrowser()
        {
            var dir = TempDir();
            var opened = Path.Combine(dir, "opened.txt");
            var opener = Path.Combine(dir, "browser");
            // A shell script that appends its first argument to opened.txt is put in the BROWSER
            // variable, so the address the tile launches is recorded in a file and the test can
            // read it.
            File.WriteAllText(opener, "#!/bin/sh\necho \"$1\" >> \"" + opened + "\"\n");
            Run("chmod", $"+x \"{opener}\"");
            Environment.SetEnvironmentVariable("BROWSER", opener);
            try
            {
                using (var main = new Form_Main())
                {
                    main.Show();
                    var page = OpenTile(main, "metroTile_SuCai");
                    var tiles = page.Controls.Find("metroTile1", true);
                    // All 52 site tiles share the name metroTile1, so the search returns every one
                    // of them.
                    Assert.Equal(52, tiles.Length);
                    ((Button)tiles[2]).PerformClick();
                    // The launch happens in another process, so the test waits up to 5 s for the
                    // script's file to appear.
                    Assert.True(Ui.Pump(() => File.Exists(opened), 5000));
                    // The third tile (index 2) must launch exactly this address.
                    Assert.Equal("http://www.qfcfw.cn/", File.ReadAllText(opened).Trim());
                }
            }
            finally
            {
                // BROWSER is cleared in finally so later tests do not inherit it.
                Environment.SetEnvironmentVariable("BROWSER", null);
            }
        }

        [Fact]
        public void AnchorPageLinksOpenTheirLiveRooms()
        {
            using (var main = new Form_Main())
            {
                main.Show();
                var anchor = OpenTile(main, "metroTile_Anchor");
                // Downloads the page the anchor tab shows and collects the quoted argument of each
                // GoLiveRoom call in its links; exactly three rooms are expected.
                var html = new System.Net.WebClient { Encoding = System.Text.Encoding.UTF8 }.DownloadString(Models.Cache.Instance.LiveUrl);
                var rooms = System.Text.RegularExpressions.Regex.Matches(html, @"window\.external\.GoLiveRoom\('([^']+)'\)").Cast<System.Text.RegularExpressions.Match>().Select(m => m.Groups[1].Value).ToList();
                Assert.Equal(3, rooms.Count);
                // Mono's WebBrowser runs no script: follow the link's call as the page would
                var external = Ui.Find<WebBrowser>(anchor, "webBrowser1").ObjectForScripting;
                // Calls GoLiveRoom on the scripting object with the second room, as that link
                // would.
                external.GetType().GetMethod("GoLiveRoom").Invoke(external, new object[] { rooms[1] });
                // Exactly one LiveRoom window must open with that room's address; the using block
                // disposes it.
                using (var room = Application.OpenForms.OfType<MyForms.DOUYIN.LiveRoom>().Single())
                    Assert.Equal(rooms[1], room.RoomUrl);
            }
        }

        [Fact]
        public void MyRecommendListsRecommendsWithNicknamesWhenOpened()
        {
            using (var main = new Form_Main())
            {
                main.Show();
                var page = OpenTile(main, "metroTile_Recommend");
                var grid = Ui.Find<DataGridView>(page, "recGride");
                // Rows are filled after the page opens, so the test pumps messages until at least
                // one row appears.
                Assert.True(Ui.Pump(() => grid.Rows.Count > 0));
                // the grid sits below the two 40 px panels, not behind them
                Assert.Equal(80, new[] { "metroPanel1", "metroPanel2" }.Max(n => Ui.Find<Control>(page, n).Bottom));
                Assert.Equal(80, grid.Top);
                // The grid must hold exactly as many rows as the remote list returns when fetched
                // again here.
                var list = Utils.RemoteService.GetMyRecDouyin();
                Assert.Equal(list.Count, grid.Rows.Count);
                var times = grid.Rows.Cast<DataGridViewRow>().Select(r => (DateTime)r.Cells["startTime"].Value).ToList();
                // Start times must already be in newest-first order.
                Assert.Equal(times.OrderByDescending(t => t), times);
                Assert.All(grid.Rows.Cast<DataGridViewRow>(), r => Assert.False(string.IsNullOrEmpty((string)r.Cells["nickname"].Value)));
            }
        }

        [Fact]
        public void AccountSelectListsUndeletedAccountsAndPicksAVideoPerAccount()
        {
            // The app's account file is backed up, then replaced by three accounts, one of them
            // (Id 3) flagged is_del.
            var data = V2.DataMehtodHelper.DouYinModel.DataFile;
            var saved = File.Exists(data) ? File.ReadAllText(data) : null;
            Directory.CreateDirectory(Path.GetDirectoryName(data));
            File.WriteAllText(data, "[{\"Id\":1,\"AccountNickName\":\"甲\"},{\"Id\":3,\"AccountNickName\":\"丙\",\"is_del\":1},{\"Id\":2,\"AccountNickName\":\"乙\"}]");
            // A 1 s clip serves as the video picked for the account.
            var video = Clip(TempDir(), "v.mp4", "testsrc=s=160x120:r=25", 1);
            try
            {
                using (var main = new Form_Main())
                {
                    main.Show();
                    var page = (MyForms.DOUYIN.DouYinAccountSelect)OpenTile(main, "metroTile_AccountSelect");
                    var grid = Ui.Find<DataGridView>(page, "accountGrid");
                    // the deleted 丙 is not listed
                    Assert.Equal(new[] { "甲", "乙" }, grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["AccountNickName"].Value));
                    using (AnswerDialogs(video))
                    {
                        // The cell click handler is invoked directly on the PathSelect column of
                        // row 1 (the second listed account); the open dialog is answered with the
                        // clip.
                        Ui.Run(() => page.GetType().GetMethod("accountGrid_CellContentClick", Any).Invoke(page, new object[] { grid, new DataGridViewCellEventArgs(grid.Columns["PathSelect"].Index, 1) }));
                    }
                    // The picked path is written into that row's VideoPath cell and into the
                    // page's accountVideoPath.
                    Assert.Equal(video, grid.Rows[1].Cells["VideoPath"].Value);
                    Assert.Equal(video, page.accountVideoPath);
                }
            }
            finally
            {
                // The old file is restored, or deleted if there was none before the test.
                if (saved == null) File.Delete(data); else File.WriteAllText(data, saved);
            }
        }
    
        /// <summary>Runs the action answering every message box with OK/Yes; returns the texts.</summary>
        private static List<string> Confirm(Action action, Func<bool> until = null)
        {
            // Texts are collected in the order the boxes are found, one entry per box answered.
            var texts = new List<string>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Open forms whose type name is MessageBoxForm are message boxes; they are copied
                // with ToList before being answered.
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    // The box text is read from a private field before the click closes the box.
                    texts.Add((string)box.GetType().GetField("msgbox_text", Any).GetValue(box));
                    var buttons = (MessageBoxButtons)box.GetType().GetField("msgbox_buttons", Any).GetValue(box);
                    // A Yes/No box is answered Yes; every other button set gets the OK handler.
                    box.GetType().GetMethod(buttons == MessageBoxButtons.YesNo ? "YesClick" : "OkClick", Any).Invoke(box, new object[] { null, EventArgs.Empty });
                }
            };
            timer.Start();
            try
            {
                action();
                // A null until counts as already met; afterwards the pump runs with a condition
                // that is never true and a 200 ms limit, so boxes that open just after the action
                // are still answered.
                Ui.Pump(() => until?.Invoke() ?? true);
                Ui.Pump(() => false, 200);
            }
            finally
            {
                // Disposing the timer ends the answering before the texts are returned.
                timer.Dispose();
            }
            return texts;
        }

        /// <summary>
        /// Runs body with the account file replaced by the given JSON, then restores the old file,
        /// or deletes it if there was none, even when body throws.
        /// </summary>
        private static void WithAccounts(string json, Action body)
        {
            var data = V2.DataMehtodHelper.DouYinModel.DataFile;
            var saved = File.Exists(data) ? File.ReadAllText(data) : null;
            Directory.CreateDirectory(Path.GetDirectoryName(data));
            File.WriteAllText(data, json);
            try
            {
                body();
            }
            finally
            {
                if (saved == null) File.Delete(data); else File.WriteAllText(data, saved);
            }
        }

        /// <summary>
        /// Reads the accounts back through the app's own data helper, so tests check what the page
        /// actually stored.
        /// </summary>
        private static List<Enitys.DouYinAccount> Stored() => V2.DataMehtodHelper.DouYinModel.SelectAllAccountList();

        /// <summary>The uid the platform stand-in gives the account of this cookie.</summary>
        private static string UidOf(string cookie)
        {
            // SHA-256 of "douyin_GetAccountInfo" followed by the cookie, turned into hex;
            // BitConverter gives uppercase pairs joined by dashes, which are removed and
            // lowercased, and the first 16 hex characters (8 bytes) are kept.
            using (var sha = System.Security.Cryptography.SHA256.Create())
                return BitConverter.ToString(sha.ComputeHash(System.Text.Encoding.UTF8.GetBytes("douyin_GetAccountInfo" + cookie))).Replace("-", "").ToLowerInvariant().Substring(0, 16);
        }

        /// <summary>
        /// Calls an instance method, private or not, by name; tests use it to fire event handlers
        /// that no visible button reaches.
        /// </summary>
        private static void Handler(object target, string name, params object[] args) => target.GetType().GetMethod(name, Any).Invoke(target, args);

        /// <summary>
        /// Clears the selection, moves the current cell to column 1 of the row and then selects the
        /// row, so both CurrentRow and SelectedRows point at index.
        /// </summary>
        private static void CurrentRow(DataGridView grid, int index)
        {
            grid.ClearSelection();
            grid.CurrentCell = grid.Rows[index].Cells[1];
            grid.Rows[index].Selected = true;
        }

        [Fact]
        public void AccountPageListsAssignsAndSavesCategory()
        {
            WithAccounts("[{\"Id\":1,\"AccountNickName\":\"甲\"},{\"Id\":2,\"AccountNickName\":\"乙\",\"is_del\":1},{\"Id\":3,\"AccountNickName\":\"丙\"}]", () =>
            {
                using (var main = new Form_Main())
                {
                    main.Show();
                    var page = OpenTile(main, "metroTile_DouYin");
                    var grid = Ui.Find<DataGridView>(page, "dv1");
                    // Account 2 is flagged is_del, so only 1 and 3 are listed.
                    Assert.Equal(new[] { "甲", "丙" }, grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["col_douyinName"].Value));
                    // Row 1 is account Id 3.
                    CurrentRow(grid, 1);
                    // The third category (index 2) is picked and applied to the current row, which
                    // shows in cell 5.
                    Ui.Find<ComboBox>(page, "cbbCategory").SelectedIndex = 2;
                    Click(page, "btnCategory");
                    Assert.Equal("分类3", grid.Rows[1].Cells[5].Value);
                    // Saving writes the category to account 3 only; account 1 keeps a null
                    // work_domain.
                    Click(page, "btnUpdate");
                    Assert.Equal("分类3", Stored().Single(a => a.Id == 3).work_domain);
                    Assert.Null(Stored().Single(a => a.Id == 1).work_domain);
                    Assert.Equal("分类3", grid.Rows[1].Cells["col_category"].Value);
                }
            });
        }

        [Fact]
        public void AccountPageAddsAccountsByCookieAndByQrScan()
        {
            WithAccounts("[]", () =>
            {
                using (var main = new Form_Main())
                {
                    main.Show();
                    Control page = null;
                    // With no accounts, opening the page shows exactly one message box with this
                    // text.
                    Assert.Equal(new[] { "你没有账号，快注册一个账号吧～" }, Ui.Run(() => page = OpenTile(main, "metroTile_DouYin")));
                    Click(page, "btn_AddCookieAccount");
                    // The cookie button opens exactly one Cookie_Input window.
                    var input = Application.OpenForms.OfType<MyForms.DOUYIN.Cookie_Input>().Single();
                    Ui.Find<TextBox>(input, "txtCookie").Text = "sessionid=c1";
                    var texts = Ui.Run(() => Click(input, "btnOk"));
                    // The success text carries the uid that UidOf derives from the same cookie.
                    Assert.Contains("添加成功：" + UidOf("sessionid=c1"), texts);
                    Assert.Equal("sessionid=c1", Stored().Single().cookie);

                    // Every 200 ms the timer looks for the QR window; once it has a qrToken, the
                    // timer stops, checks the picture's address and requests the scan address for
                    // that token.
                    var timer = new Timer { Interval = 200 };
                    timer.Tick += (s, e) =>
                    {
                        var qr = Application.OpenForms.OfType<MyForms.DOUYIN.DouYinWebAccount>().FirstOrDefault();
                        var token = (string)qr?.GetType().GetField("qrToken", Any).GetValue(qr);
                        if (token == null) return;
                        timer.Stop();
                        Assert.Equal(Config.AppServerUrl + "/sso/qrcode_image?token=" + token, Ui.Find<PictureBox>(qr, "pictureBox1").ImageLocation);
                        using (var client = new System.Net.WebClient()) client.DownloadString(Config.AppServerUrl + "/sso/scan?token=" + token);
                    };
                    timer.Start();
                    // The handler returns once the QR flow has finished, and the using block then
                    // disposes the timer.
                    using (timer) Handler(page, "ScanAddDouyinAccount_Click", null, EventArgs.Empty);
                    Assert.Equal(2, Stored().Count);
                    // The account added by the scan has a cookie of its own, starting with
                    // sessionid=.
                    Assert.StartsWith("sessionid=", Stored()[1].cookie);
                    Assert.Equal(2, Ui.Find<DataGridView>(page, "dv1").Rows.Count);
                    // The account info window's count label must show two accounts.
                    Assert.Equal("总抖音号：2", MyForms.DOUYIN.Form_MyAccountInfo.Instance.txt_AccountLen.Text);
                }
            });
        }

        [Fact]
        public void AccountPageSetsVideoFolderAndDeletesAnAccount()
        {
            var folder = TempDir();
            WithAccounts("[{\"Id\":1,\"AccountNickName\":\"甲\"},{\"Id\":2,\"AccountNickName\":\"乙\"}]", () =>
            {
                using (var main = new Form_Main())
                {
                    main.Show();
                    var page = OpenTile(main, "metroTile_DouYin");
                    var grid = Ui.Find<DataGridView>(page, "dv1");
                    CurrentRow(grid, 0);
                    using (AnswerDialogs(folder))
                    {
                        // The folder handler works on the current row, row 0, and gets the temp
                        // folder from the dialog.
                        Ui.Run(() => Handler(page, "videoDir_Click", null, EventArgs.Empty));
                    }
                    // Only row 0's cell 8 gets the folder; row 1's stays null.
                    Assert.Equal(folder, grid.Rows[0].Cells[8].Value);
                    Assert.Null(grid.Rows[1].Cells[8].Value);

                    CurrentRow(grid, 1);
                    // The delete prompt is answered Yes.
                    var texts = Confirm(() => Handler(page, "delDouYinAccount_Click", null, EventArgs.Empty));
                    Assert.Contains("是否删除乙账号", texts);
                    // The account stays in the file with is_del set to 1, and the grid drops its
                    // row.
                    Assert.Equal(1, Stored().Single(a => a.Id == 2).is_del);
                    Assert.Equal(1, grid.Rows.Count);
                }
            });
        }

        [Fact]
        public void PostListLoadsMoreChangesVisibilityDeletesAndSumsPlays()
        {
            // A fresh cookie per run, and the uid derived from it, are stored on the only account.
            var cookie = "sessionid=" + Guid.NewGuid().ToString("N");
            var uid = UidOf(cookie);
            WithAccounts("[{\"Id\":1,\"AccountNickName\":\"甲\",\"DouYinUID\":\"" + uid + "\",\"cookie\":\"" + cookie + "\"}]", () =>
            {
                using (var main = new Form_Main())
                {
                    main.Show();
                    var page = OpenTile(main, "metroTile_DouYin");
                    var accounts = Ui.Find<DataGridView>(page, "dv1");
                    CurrentRow(accounts, 0);
                    // A right-button mouse-down on column 1, row 0 of the account grid comes
                    // before opening the post list.
                    Handler(page, "dv1_CellMouseDown", accounts, new DataGridViewCellMouseEventArgs(1, 0, 0, 0, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0)));
                    Handler(page, "awemeQuery_Click", null, EventArgs.Empty);
                    // The post query opens exactly one DouYinAwemeList window.
                    var list = Application.OpenForms.OfType<MyForms.DOUYIN.DouYinAwemeList>().Single();
                    var grid = Ui.Find<DataGridView>(list, "gvDouYinAwemeList");
                    // The first More click fills 10 rows and the second reaches 15.
                    Click(list, "btnMore");
                    Assert.Equal(10, grid.Rows.Count);
                    Click(list, "btnMore");
                    Assert.Equal(15, grid.Rows.Count);
                    // paged posts lose their pin, so the newest comes first
                    Assert.Equal("作品15", grid.Rows[0].Cells["col_desc"].Value);

                    // With RadioVisibility unchecked, btnExeAweme reports the total play count of
                    // the selected rows, checked here against rows 1 and 2.
                    Ui.Find<RadioButton>(list, "RadioVisibility").Checked = false;
                    grid.ClearSelection();
                    grid.Rows[1].Selected = true;
                    grid.Rows[2].Selected = true;
                    var sum = (int)grid.Rows[1].Cells["col_PlayCount"].Value + (int)grid.Rows[2].Cells["col_PlayCount"].Value;
                    var texts = Ui.Run(() => Click(list, "btnExeAweme"));
                    Assert.Contains($"总播放量为{sum}", texts);

                    grid.ClearSelection();
                    grid.Rows[1].Selected = true;
                    var privateId = (string)grid.Rows[1].Cells["col_id"].Value;
                    var privateDesc = (string)grid.Rows[1].Cells["col_desc"].Value;
                    // Row 1 is made private; the message carries the account uid and the post's
                    // description.
                    texts = Ui.Run(() => Handler(list, "is_private_Click", null, EventArgs.Empty));
                    Assert.Contains($"抖音账号_{uid}_视频标签_{privateDesc}_设置仅自己可见成功", texts);

                    grid.ClearSelection();
                    grid.Rows[2].Selected = true;
                    var deletedId = (string)grid.Rows[2].Cells["col_id"].Value;
                    // Row 2 is deleted; its description is read again for the expected message.
                    texts = Ui.Run(() => Handler(list, "is_del_Click", null, EventArgs.Empty));
                    Assert.Contains($"抖音账号_{uid}_视频标签_{grid.Rows[2].Cells["col_desc"].Value}_删除成功", texts);

                    // Fetching the posts again with cursors "0" and "10" gives 14, one fewer than
                    // the 15 listed, without the deleted post, and with the other post flagged
                    // is_private.
                    var page0 = new[] { "0", "10" }.SelectMany(c => MyForms.DOUYIN.DouyinApi.DouyinApi.DouYinPostList(cookie, c, "1").result.ToJObj()["aweme_list"]).ToList();
                    Assert.Equal(14, page0.Count);
                    Assert.DoesNotContain(page0, a => (string)a["aweme_id"] == deletedId);
                    Assert.True((bool)page0.Single(a => (string)a["aweme_id"] == privateId)["status"]["is_private"]);
                    // The list window is closed before the main form is disposed.
                    list.Close();
                }
            });
        }
    
        [Fact]
        public void VideoPublishSearchesTopicsAndRunsARoundOverSelectedAccounts()
        {
            // The product and log files sit in this folder under the program's base directory.
            var logDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LogInfo", "AutomaticallyPushLog");
            Directory.CreateDirectory(logDir);
            var uid = "u" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // The per-uid product file starts with two lines; after one round the first is used up
            // and only the second is left.
            var products = Path.Combine(logDir, "A_Douyin_User_" + uid + ".txt");
            File.WriteAllText(products, "产品A\n产品B");
            var messages = new List<string>();
            // The list is locked on every add and every read, because messages are added by the
            // emitter while the test reads them.
            Action<string> listen = m => { lock (messages) messages.Add(m); };
            WithAccounts("[{\"Id\":1,\"AccountNickName\":\"甲\",\"DouYinUID\":\"" + uid + "\"}]", () =>
            {
                Global.webSocket.emitter.DouyinMsg += listen;
                try
                {
                    using (var main = new Form_Main())
                    {
                        main.Show();
                        var page = OpenTile(main, "metroTile_Publish");
                        Ui.Find<TextBox>(page, "tagKeword").Text = "美食";
                        Click(page, "btnSearchTag");
                        // A keyword search fills the topic box with four topics and puts the first
                        // one into tagList.
                        Assert.Equal(new[] { "#美食", "#美食挑战", "#美食日常", "#美食教程" }, Ui.Find<ComboBox>(page, "comTags").Items.Cast<string>());
                        Assert.Equal("#美食", Ui.Find<TextBox>(page, "tagList").Text);

                        var grid = Ui.Find<DataGridView>(page, "dgvDouyinAccount");
                        grid.Rows[0].Selected = true;
                        // One account, a 1 s interval, 1 s round time and one round keep the run
                        // short.
                        Ui.Find<TextBox>(page, "txtAccountInterval").Text = "1";
                        Ui.Find<TextBox>(page, "RoundTime").Text = "1";
                        Ui.Find<TextBox>(page, "PublishRounds").Text = "1";
                        Click(page, "btnStartExecutePublish");
                        // Waits up to 15 s for a message ending with the finished-account text.
                        Assert.True(Ui.Pump(() => { lock (messages) return messages.Any(m => m.EndsWith("发布完毕，准备切换上一个账户")); }, 15000));
                        Assert.Equal("产品B", File.ReadAllText(products));
                        Assert.Contains("的产品(产品A)", string.Join("|", messages));
                        // The publish entry is written to a log file named after the uid.
                        Assert.Contains("----发布产品(产品A)", File.ReadAllText(Path.Combine(logDir, uid + ".log")));
                    }
                }
                finally
                {
                    // The listener is removed and the product file deleted; the uid log file
                    // stays.
                    Global.webSocket.emitter.DouyinMsg -= listen;
                    File.Delete(products);
                }
            });
        }
    }
}
