/*
 * This test opens the main window, Index, and records its tab titles, the lower-right notice form
 * it owns, the control on the first page, and the tool shown after choosing Tool_FormatConversion
 * in the toolbox menu. The server from ServerFixture does not keep the session online, so the
 * window reports OffLine, disposes itself and opens the sign-in form. The assertions then check
 * the recorded values, the started Quartz default scheduler with one trigger for JobTest, and
 * finally close that sign-in form.
 */
using System.Linq;
using System.Windows.Forms;
using Quartz;
using Quartz.Impl;
using TikTokHelper.V2.Forms;
using TikTokHelper.V2.Parts.Accounts;
using Xunit;

namespace TikTokHelper.Tests
{
    [Collection("ui")]
    public class IndexTests
    {
        [Fact]
        public void MainWindowShowsItsTabsSchedulesJobTestAndIsSentBackToSignInWhenOffline()
        {
            var index = new Index();
            string[] tabs = null;
            Control first = null, tool = null;
            Form corner = null;
            // Everything is captured into locals during the run so it can be asserted after the
            // window has been disposed.
            var shown = Ui.Run(() =>
            {
                index.Show();
                var pages = Ui.Find<TabControl>(index, "materialTabControl1").TabPages.Cast<TabPage>().ToArray();
                tabs = pages.Select(t => t.Text).ToArray();
                corner = index.OwnedForms.OfType<V2.Forms.NotificationPanel.LowerRightCorner>().SingleOrDefault();
                first = pages[0].Controls[0];
                // the toolbox tab shows the clicked tool beside its menu
                var menu = Ui.Find<V2.Parts.Tools.ToolboxParts.ToolboxMenu>(index, "toolboxMenu");
                menu.ToolboxMenuItems.Single(i => i.ItemKey == "Tool_FormatConversion").ItemClick();
                tool = Ui.Find<Panel>(index, "toolboxContent").Controls.Cast<Control>().Single();
            }, () => index.IsDisposed);
            Assert.Equal(new[] { "账号管理", "快手账号", "视频号账号", "矩阵管理", "作品分析", "作品评论", "任务管理", "数据统计", "工具箱", "热门模板", "文案转视频", "图片转视频", "视频合成", "绿幕合成", "团购平台", "AI绘图", "本地服务媒介", "个人中心", "使用教程", "系统设置" }, tabs);
            Assert.IsType<Page_Account>(first);
            Assert.NotNull(corner); // the corner notices open with the main window unless switched off

            Assert.IsType<V2.Parts.Tools.ToolboxParts.Tool_FormatConversion>(tool);
            // The default scheduler from StdSchedulerFactory is the one whose state and JobTest
            // trigger are checked.
            var scheduler = StdSchedulerFactory.GetDefaultScheduler().GetAwaiter().GetResult();
            Assert.True(scheduler.IsStarted);
            Assert.Single(scheduler.GetTriggersOfJob(new JobKey("JobTest")).GetAwaiter().GetResult());
            // the stand-in knows no sign-in, so keep-online answers "not logged in": OffLine, then back to sign-in
            Assert.Equal(new[] { nameof(OffLine) }, shown);
            Assert.True(index.IsDisposed);
            // The sign-in form opened by the disconnect is closed so it does not stay open for
            // later tests.
            Application.OpenForms.OfType<User_Login>().Single().Close();
        }
    }
}
