// V1 window family, second part: the welcome page (articles, empty user info behind the refused sign-in,
// keep-online), the account page's batch publish and schedule config, and the crop box.
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TikTokHelper.Tests
{
    public partial class V1FormsTests
    {
        /// <summary>
        /// Shared server fixture handed in by xUnit through the constructor and kept for the tests
        /// of this class.
        /// </summary>
        private readonly ServerFixture fixture;

        public V1FormsTests(ServerFixture fixture) => this.fixture = fixture;

        /// <summary>
        /// Reads a field by reflection on the runtime type of target with the Any binding flags and
        /// casts it to T. A private field declared only on a base type is not found this way, and a
        /// wrong name gives a null FieldInfo, which throws rather than returning a value.
        /// </summary>
        private static T Field<T>(object target, string name) => (T)target.GetType().GetField(name, Any).GetValue(target);

        [Fact]
        public void WelcomeListsArticlesShowsEmptyUserInfoAndStopsKeepOnlineWhenNotLoggedIn()
        {
            using (var main = new Form_Main())
            {
                main.Show();
                var page = (MyForms.DOUYIN.Welcome)OpenTile(main, "metroTile_Welcome");
                var help = Ui.Find<DataGridView>(page, "gridHelpList");
                var notes = Ui.Find<DataGridView>(page, "gridNote");
                var timer = Field<Timer>(page, "keepWorkTimer");
                // All three conditions must hold together within 20000 ms: both grids hold three
                // rows and keepWorkTimer is disabled. The disabled timer is how this test tells
                // that keep-online has stopped for the signed-out user.
                Assert.True(Ui.Pump(() => help.Rows.Count == 3 && notes.Rows.Count == 3 && !timer.Enabled, 20000));
                Assert.Equal("快速入门", help.Rows[0].Cells["col_title"].Value);
                Assert.Equal("系统升级公告", notes.Rows[0].Cells["dataGridViewTextBoxColumn2"].Value);
                Assert.Equal("未登录", Field<string>(page, "keepOnlineMessage"));

                // sign-in was refused: no user id, no VIP state, nothing to withdraw, the recommend code stays shut
                Assert.Null(page.User.Id);
                // With no user, the withdrawable amount box reads 0 and metroTile1 stays hidden.
                Assert.Equal("0", Ui.Find<TextBox>(page, "txt_FAmount").Text);
                Assert.False(Ui.Find<Control>(page, "metroTile1").Visible);
                // Both click handlers are invoked directly. The assertion after them requires that
                // neither one opened a MyRecommendCode form while signed out.
                Handler(page, "txt_MyCode_Click", null, EventArgs.Empty);
                Handler(page, "metroTile1_Click", null, EventArgs.Empty);
                Assert.False(Application.OpenForms.OfType<V2.Forms.Finance.MyRecommendCode>().Any());

                // a notice opens in the content tabs
                Handler(page, "gridNote_CellClick", notes, new DataGridViewCellEventArgs(notes.Columns["dataGridViewTextBoxColumn2"].Index, 1));
                // The click was on row 1, the second notice. It must select a tab titled with the
                // notice heading, and that tab's first control must hold 102.
                var tab = Ui.Find<TabControl>(page, "tabs").SelectedTab;
                Assert.Equal("系统公告", tab.Text);
                Assert.Equal("102", tab.Controls[0].Text);
            }
        }

        [Fact]
        public void AccountPagePublishesTheFirstVideoOfEachSelectedAccount()
        {
            // Each of the two folders gets one 1 s test-pattern clip. The third account in the
            // JSON below has no Video_DefaultDir at all.
            var dirA = TempDir();
            var dirB = TempDir();
            Clip(dirA, "a.mp4", "testsrc=s=160x120:r=25", 1);
            Clip(dirB, "b.mp4", "testsrc=s=160x120:r=25", 1);
            // The publish log is one file per day. Its line count is taken before publishing so
            // that the check below looks only at lines this test appends.
            var log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs", $"publish_{DateTime.Now:yyyyMMdd}.log");
            var before = File.Exists(log) ? File.ReadAllLines(log).Length : 0;
            // Accounts 1 and 2 point at the clip folders. JsonConvert.ToString quotes and escapes
            // each path, so backslashes stay valid inside the JSON text.
            var json = "[{\"Id\":1,\"AccountNickName\":\"甲\",\"DouYinUID\":\"u1\",\"Video_DefaultDir\":" + Newtonsoft.Json.JsonConvert.ToString(dirA) + "},"
                + "{\"Id\":2,\"AccountNickName\":\"乙\",\"DouYinUID\":\"u2\",\"Video_DefaultDir\":" + Newtonsoft.Json.JsonConvert.ToString(dirB) + "},"
                + "{\"Id\":3,\"AccountNickName\":\"丙\",\"DouYinUID\":\"u3\"}]";
            WithAccounts(json, () =>
            {
                using (var main = new Form_Main())
                {
                    main.Show();
                    var page = OpenTile(main, "metroTile_DouYin");
                    var grid = Ui.Find<DataGridView>(page, "dv1");
                    // ClearSelection runs first so that only rows 0 and 1 are selected. The third
                    // account is left out, which is why exactly two new log lines are awaited.
                    grid.ClearSelection();
                    grid.Rows[0].Selected = true;
                    grid.Rows[1].Selected = true;
                    string[] lines = null;
                    // Ui.Run clicks btnPublish. Each time its condition is evaluated, it re-reads
                    // the log from the saved offset into lines. The texts it returns must be the
                    // single prompt that names two selected accounts.
                    var texts = Ui.Run(() => Click(page, "btnPublish"), () => (lines = File.Exists(log) ? File.ReadAllLines(log).Skip(before).ToArray() : new string[0]).Length == 2);
                    Assert.Equal(new[] { "对选中的2个账号投稿" }, texts);
                    // Assert.Single also proves that each account was logged as published exactly
                    // once. Account u1's line must carry the server's video URL prefix.
                    Assert.Single(lines, l => l.Contains("抖音账号_u1_投稿成功：" + Config.AppServerUrl + "/douyin/video?id="));
                    Assert.Single(lines, l => l.Contains("抖音账号_u2_投稿成功："));
                }
            });
        }

        [Fact]
        public void AccountPageShowsTheRightClickedAccountsScheduleConfig()
        {
            WithAccounts("[{\"Id\":1,\"AccountNickName\":\"甲\",\"rs_ScheduleCfg\":\"08:00|12:00\"},{\"Id\":2,\"AccountNickName\":\"乙\",\"rs_ScheduleCfg\":\"21:30\"}]", () =>
            {
                using (var main = new Form_Main())
                {
                    main.Show();
                    var page = OpenTile(main, "metroTile_DouYin");
                    var grid = Ui.Find<DataGridView>(page, "dv1");
                    // Row 1, account 乙, is made current before the right-click on cell (1,1) is
                    // raised. The config menu item then acts on that account.
                    CurrentRow(grid, 1);
                    Handler(page, "dv1_CellMouseDown", grid, new DataGridViewCellMouseEventArgs(1, 1, 0, 0, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0)));
                    Handler(page, "AccountSetConfig_Click", null, EventArgs.Empty);
                    var config = Application.OpenForms.OfType<MyForms.DOUYIN.DouYinAwemeConfig>().Single();
                    // Only the second account's schedule, 21:30, may show, not the first account's
                    // 08:00|12:00. The dialog must also hold a reference back to this page.
                    Assert.Equal("21:30", Ui.Find<TextBox>(config, "txtScheduleCfg").Text);
                    Assert.Same(page, config.AccountSetting);
                    config.Close();
                }
            });
        }
        [Fact]
        public void CropBoxCutsTheCentreSelectionWithItsMarginForTheWatermarkPreview()
        {
            // a red 160x120 frame whose centre fifth (32x24 at 64,48) widened by 10 and 5 pixels is blue
            var dir = TempDir();
            var video = Path.Combine(dir, "a.mp4");
            // drawbox fills 52x34 at (54,43). That is the 32x24 centre at (64,48) grown by 10 px
            // on the left and right and 5 px on the top and bottom (64-10=54, 32+20=52, 48-5=43,
            // 24+10=34). yuv444p keeps colour at full resolution, so the red and blue edge is not
            // smeared.
            Run("ffmpeg", "-v error -y -f lavfi -i color=c=red:s=160x120:d=1,drawbox=x=54:y=43:w=52:h=34:color=blue:t=fill -pix_fmt yuv444p \"" + video + "\"");
            var tool = new V2.Parts.Tools.ToolboxParts.Tool_WatermarkRemoval();
            var form = Ui.Host(tool);
            // souceMedia and duration are set directly by reflection so that CutPic has a source
            // and a length without any file dialog.
            tool.GetType().GetField("souceMedia", Any).SetValue(tool, video);
            tool.GetType().GetField("duration", Any).SetValue(tool, 1000.0);
            Handler(tool, "CutPic");
            var view = Field<PictureBox>(tool, "viewPicbox");
            Assert.True(Ui.Pump(() => view.Image != null, 20000));
            var cut = (Bitmap)view.Image;
            // The cut must be exactly the 52x34 blue area. That is why the two inner corners (2,2)
            // and (49,31) and the middle (26,17) must all read blue and not red.
            Assert.Equal(new Size(52, 34), cut.Size);
            foreach (var p in new[] { new Point(2, 2), new Point(49, 31), new Point(26, 17) })
            {
                var c = cut.GetPixel(p.X, p.Y);
                Assert.True(c.B > 150 && c.R < 100, p + " " + c);
            }
            form.Close();
        }
    }
}
