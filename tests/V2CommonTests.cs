// V2Common helpers, the Quartz upload jobs, JobTest and the bounded job queue (TKSDK.JobHelper).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MaterialSkin;
using MaterialSkin.Controls;
using TikTokHelper.Enitys;
using TikTokHelper.TKSDK;
using TikTokHelper.TKSDK.JobHelper;
using TikTokHelper.TKSDK.JobHelper.Delegate;
using TikTokHelper.V2.Jobs;
using TikTokHelper.V2.V2Common;
using TikTokHelper.V2.View;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace TikTokHelper.Tests
{
    [Collection("ui")]
    public class V2CommonTests
    {
        /// <summary>
        /// Application base folder. The Logs and Cmd paths in the tests below are built on it.
        /// </summary>
        private static string Base => AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>Runs the action; each CommonMsgBox it opens is answered with the named button. Returns the messages.</summary>
        private static List<string> Answer(string button, Action action)
        {
            // On every 50 ms tick, each visible CommonMsgBox has its message recorded and the
            // named button clicked. ToList takes a snapshot because clicking closes forms while
            // OpenForms is being walked. Ticks only arrive while action lets the message loop run,
            // for example inside a modal box.
            var texts = new List<string>();
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (var box in Application.OpenForms.OfType<CommonMsgBox>().Where(f => f.Visible).ToList())
                    {
                        texts.Add(box.Message);
                        ((Button)box.Controls.Find(button, false)[0]).PerformClick();
                    }
                };
                // The timer is started before action, so a box opened synchronously inside it is
                // still answered. The using block disposes the timer as soon as action returns.
                timer.Start();
                action();
            }
            return texts;
        }

        /// <summary>
        /// The test asserts that Ui.Pump sees the task completed before Result is read. Result on a
        /// faulted task throws an AggregateException.
        /// </summary>
        private static T Wait<T>(System.Threading.Tasks.Task<T> task)
        {
            Assert.True(Ui.Pump(() => task.IsCompleted));
            return task.Result;
        }

        [Fact]
        public void QuartzHelperAddsPausesResumesClearsAndQueriesAnUploadJob()
        {
            // Ids 90731 to 90734 differ per test, so scheduler state from one test does not meet
            // another's. The cron expression "0 0 3 * * ?" fires daily at 03:00:00.
            var task = new AutoTaskResponse { Id = 90731, Name = "每日发布", CronEx = "0 0 3 * * ?" };
            Assert.False(QuartzHelper.IsJobExists(task.Id));
            Assert.True(Wait(QuartzHelper.AddTestJob(task)));
            Assert.True(QuartzHelper.IsJobExists(task.Id));
            Assert.True(Wait(QuartzHelper.IsJobRunning(task.Id)));
            Assert.False(QuartzHelper.IsJobPaused(task.Id));

            // ContinueWith turns the pause task into a Task<int> so the generic Wait helper can be
            // used. Without options, the continuation runs whether the pause succeeds or faults.
            Wait(QuartzHelper.PauseJob(task.Id).ContinueWith(t => 0));
            Assert.False(Wait(QuartzHelper.IsJobRunning(task.Id)));
            Assert.True(QuartzHelper.IsJobPaused(task.Id));
            Wait(QuartzHelper.ResumeJob(task.Id).ContinueWith(t => 0));
            Assert.True(Wait(QuartzHelper.IsJobRunning(task.Id)));

            var id = task.Id.ToString();
            // The id string is passed as each of the three arguments. After clearing, the job must
            // still exist but must no longer report running.
            QuartzHelper.ClearJobTrigger(id, id, id);
            // The running state is re-checked through Ui.Pump with a 3000 ms limit rather than
            // read just once.
            Assert.True(Ui.Pump(() => !QuartzHelper.IsJobRunning(task.Id).Result, 3000));
            Assert.True(QuartzHelper.IsJobExists(task.Id));
        }

        [Fact]
        public void AddVideoJobRefusesUntilAutoPublishRunIsSetAndRejectsABadRepeatPlan()
        {
            // AutoTask/AutoPublishRun in config.ini gates the video job. The first add below is
            // expected to be refused while that value is not true.
            var ini = new IniFileHelper("config.ini");
            var task = new AutoTaskResponse { Id = 90732, CronEx = "0 30 4 * * ?" };
            System.Threading.Tasks.Task<bool> added = null;
            // The refusal shows a CommonMsgBox. Answer clicks its btnOk and keeps the text; the
            // task then yields false and no job exists.
            var texts = Answer("btnOk", () => added = QuartzHelper.AddVideoJobAsync(task));
            Assert.False(Wait(added));
            Assert.Equal(new[] { "请设置了“允许自动运行”后再重新开启任务！" }, texts);
            Assert.False(QuartzHelper.IsJobExists(task.Id));
            try
            {
                ini.IniWriteValue("AutoTask", "AutoPublishRun", "true");
                Assert.True(Wait(QuartzHelper.AddVideoJobAsync(task)));
                Assert.True(QuartzHelper.IsJobExists(task.Id));
                var id = task.Id.ToString();
                QuartzHelper.ClearJobTrigger(id, id, id);
                // A second add after ClearJobTrigger succeeds and leaves the job running, so
                // re-adding an existing id is accepted.
                Assert.True(Wait(QuartzHelper.AddVideoJobAsync(task)));
                Assert.True(Wait(QuartzHelper.IsJobRunning(task.Id)));
                var bad = new AutoTaskResponse { Id = 90733, CronEx = "每天三点" };
                // A cron string that is not a valid expression faults the async add. Wait()
                // surfaces that fault as an AggregateException.
                Assert.Throws<AggregateException>(() => QuartzHelper.AddVideoJobAsync(bad).Wait());
            }
            finally
            {
                // The finally block puts the flag back to false and clears the trigger, so later
                // tests find the refused state again.
                ini.IniWriteValue("AutoTask", "AutoPublishRun", "false");
                var id = task.Id.ToString();
                QuartzHelper.ClearJobTrigger(id, id, id);
            }
        }

        [Fact]
        public void VideUploadJobReceivesItsTaskWhenTheTriggerFires()
        {
            // "* * * * * ?" fires every second, so the first run is awaited for at most 5000 ms.
            var task = new AutoTaskResponse { Id = 90734, Name = "每秒", CronEx = "* * * * * ?" };
            var log = Path.Combine(Base, "Logs", $"log_{DateTime.Now:yyyyMMdd}.log");
            Wait(QuartzHelper.AddTestJob(task));
            var id = task.Id.ToString();
            try
            {
                Assert.True(Ui.Pump(() => task.LastExecuteTime.HasValue, 5000));
                // The job writes the fire times back into the task object. The check only requires
                // the next time to be later than the last time minus 1.5 s.
                Assert.True(task.NextExecuteTime > task.LastExecuteTime.Value.AddMilliseconds(-1500));
                // The job's start line names the task id and name and is looked for in today's
                // log_ file.
                Assert.True(Ui.Pump(() => File.Exists(log) && File.ReadAllText(log).Contains("任务 90734 每秒 开始上传"), 5000));
            }
            finally
            {
                // Clearing in finally stops the every-second trigger even if an assertion above
                // throws.
                QuartzHelper.ClearJobTrigger(id, id, id);
            }
        }

        [Fact]
        public void JobTestLogsEachCommandAndRunsTheOnesPresent()
        {
            // JobTest must run Cmd/DeleteTempFiles.cmd with the argument clear. The script written
            // here is a shell script that saves its first argument to cleared.txt next to itself.
            var script = Path.Combine(Base, "Cmd", "DeleteTempFiles.cmd");
            var marker = Path.Combine(Base, "Cmd", "cleared.txt");
            var log = Path.Combine(Base, "Logs", $"log_{DateTime.Now:yyyyMMdd}.log");
            Directory.CreateDirectory(Path.GetDirectoryName(script));
            File.WriteAllText(script, "#!/bin/sh\necho \"$1\" > \"$(dirname \"$0\")/cleared.txt\"\n");
            // chmod +x lets the script be executed directly. WaitForExit makes sure the mode is
            // set before JobTest runs.
            Process.Start("chmod", $"+x \"{script}\"").WaitForExit();
            // The character count of today's log is taken first, so Substring(before) later looks
            // only at text that JobTest appended.
            var before = File.Exists(log) ? File.ReadAllText(log).Length : 0;
            try
            {
                // JobTest runs with a null context. The assertions show it logs a skip for each
                // command whose executable is absent, runs the script, and reports three commands
                // in total.
                new JobTest().Execute(null).Wait();
                Assert.Equal("clear", File.ReadAllText(marker).Trim());
                var lines = File.ReadAllText(log).Substring(before);
                Assert.Contains("本机没有 taskkill.exe，跳过：taskkill.exe /F /Im chromedriver.exe", lines);
                Assert.Contains(@"Cmd\DeleteTempFiles.cmd clear 退出码 0", lines);
                Assert.Contains("本机没有 TikTokUser.exe", lines);
                Assert.Contains("任务 JobTest 执行完成，共 3 条命令", lines);
            }
            finally
            {
                File.Delete(script);
                File.Delete(marker);
            }
        }

        [Fact]
        public void ThemeHelperAppliesLightOrDarkAndEachOfTheNineteenSchemes()
        {
            // MaterialSkinManager is a single shared instance, so theme changes are global. The
            // current Global values are saved here and restored in finally.
            var manager = MaterialSkinManager.Instance;
            bool dark = Global.IsDark; int index = Global.ColorSchemeIndex;
            try
            {
                Global.IsDark = true; Global.ColorSchemeIndex = 1;
                Assert.Same(manager, ThemeHelper.InitDefaultTheme(new MaterialForm()));
                Assert.Equal(MaterialSkinManager.Themes.DARK, manager.Theme);
                // Index 1 in dark mode gives an Amber500 primary and a DeepOrange200 accent. The
                // primary is compared with alpha forced to 255, and the accent is masked to its
                // low 24 bits, because the Primary enum holds RGB only.
                Assert.Equal(Color.FromArgb(255, Color.FromArgb((int)Primary.Amber500)), manager.ColorScheme.PrimaryColor);
                Assert.Equal(Primary.DeepOrange200, (Primary)(manager.ColorScheme.AccentColor.ToArgb() & 0xFFFFFF));

                var primaries = new HashSet<Color>();
                // Indexes 0 to 18 must each give a distinct primary colour. The last one, 18,
                // leaves Yellow900 as the dark primary, and 19 throws ArgumentOutOfRangeException.
                for (int i = 0; i < 19; i++) { ThemeHelper.UpdateColor(false, i); primaries.Add(manager.ColorScheme.PrimaryColor); }
                Assert.Equal(MaterialSkinManager.Themes.LIGHT, manager.Theme);
                Assert.Equal(19, primaries.Count);
                Assert.Equal(Primary.Yellow900, manager.ColorScheme.DarkPrimary);
                Assert.Throws<ArgumentOutOfRangeException>(() => ThemeHelper.UpdateColor(false, 19));
            }
            finally
            {
                // Restores both globals and re-applies them, so later UI tests see the original
                // theme.
                Global.IsDark = dark; Global.ColorSchemeIndex = index;
                ThemeHelper.UpdateColor(dark, index);
            }
        }

        [Fact]
        public void IPAddressHelperLooksUpAnAddressAndTheCallersOwn()
        {
            var lan = IPAddressHelper.GetLocation("192.168.1.8");
            Assert.Equal("192.168.1.8", lan["ip"]);
            Assert.Equal("局域网", lan["country"]);
            Assert.Equal("XX", IPAddressHelper.GetLocation("8.8.8.8")["country"]);
            Assert.Empty(IPAddressHelper.GetLocation("no-such-ip"));
            Assert.Contains("\"ip\":\"127.0.0.1\"", IPAddressHelper.GetGlobalIP());
        }

        [Fact]
        public void PasswordStrengthCountsCharacterClassesAfterTheLengthCheck()
        {
            // aB1! contains all four character classes yet is Invalid, so length is checked first.
            // Among six-character passwords, one class is Weak, two are Normal, and three or more
            // are Strong.
            Assert.Equal(PasswordHelper.PasswordStrength.Invalid, PasswordHelper.CheckPasswordStrength("aB1!"));
            Assert.Equal(PasswordHelper.PasswordStrength.Weak, PasswordHelper.CheckPasswordStrength("abcdef"));
            Assert.Equal(PasswordHelper.PasswordStrength.Normal, PasswordHelper.CheckPasswordStrength("abc123"));
            Assert.Equal(PasswordHelper.PasswordStrength.Strong, PasswordHelper.CheckPasswordStrength("Abc123"));
            Assert.Equal(PasswordHelper.PasswordStrength.Strong, PasswordHelper.CheckPasswordStrength("Abc123!"));
        }

        [Fact]
        public void BoxValueChangeVerifyAlertsAndResetsOnlyOutsideTheRange()
        {
            // Tag supplies the label used in the alert. The call's arguments are the range 1 to 10
            // and the reset value 5.
            var box = new NumericUpDown { Maximum = 100, Value = 10, Tag = "线程数" };
            // 10 is inside 1 to 10, so no message is shown and the value is kept.
            Assert.Empty(Ui.Run(() => ControlHelper.BoxValueChangeVerify(null, box, 1, 10, 5)));
            Assert.Equal(10, box.Value);
            box.Value = 11;
            // 11 is outside the range, so the alert names the Tag and the range, and the box is
            // reset to 5 rather than clamped to 10.
            Assert.Equal(new[] { "线程数，请设置在1到10之间" }, Ui.Run(() => ControlHelper.BoxValueChangeVerify(null, box, 1, 10, 5)));
            Assert.Equal(5, box.Value);
        }

        [Fact]
        public void CronInitFillsEachFieldWithItsOwnRange()
        {
            // Init fills each list with its cron values: seconds and minutes 0-59, hours 0-23,
            // days 1-31, months 1-12 and weekdays 1-7. Only the two ends of the year list, 2018
            // and 2099, are checked.
            var cron = new Cron();
            cron.Init();
            Assert.Equal(Enumerable.Range(0, 60), cron.Seconds);
            Assert.Equal(Enumerable.Range(0, 60), cron.Minutes);
            Assert.Equal(Enumerable.Range(0, 24), cron.Hours);
            Assert.Equal(Enumerable.Range(1, 31), cron.Days);
            Assert.Equal(Enumerable.Range(1, 12), cron.Month);
            Assert.Equal(Enumerable.Range(1, 7), cron.Weeks);
            Assert.Equal(new[] { 2018, 2099 }, new[] { cron.Year.First(), cron.Year.Last() });
        }

        [Fact]
        public void DelegateHelperUpdatesControlsFromAnotherThread()
        {
            using (var form = new Form())
            {
                var button = new Button();
                var label = new Label();
                var list = new ListView();
                list.Items.Add(new ListViewItem(new[] { "", "", "" }));
                var box = new ListBox();
                form.Controls.AddRange(new Control[] { button, label, list, box });
                // Handles are created up front because marshalling calls onto a control's thread
                // needs an existing handle.
                form.CreateControl(); box.CreateControl();
                var handles = form.Handle.ToInt64() + box.Handle.ToInt64();
                var done = false;
                // All five helper calls run on a worker thread. done is set only after every one
                // of them has returned.
                new Thread(() =>
                {
                    DelegateHelper.EnableButton(form, button, false);
                    DelegateHelper.SetControlText(form, label, "处理中");
                    DelegateHelper.SetListViewText(form, list, 0, new[] { "A", "B", "C" });
                    DelegateHelper.SetListBoxText(form, box, "第一条");
                    DelegateHelper.SetListBoxText(form, box, "第二条");
                    done = true;
                }).Start();
                Assert.True(Ui.Pump(() => done, 5000));
                Assert.False(button.Enabled);
                Assert.Equal("处理中", label.Text);
                Assert.Equal(new[] { "A", "B", "C" }, list.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
                Assert.Equal(new object[] { "第一条", "第二条" }, box.Items.Cast<object>());
                // Adding a line to the ListBox selects the newest item, so the index is 1 after
                // two lines.
                Assert.Equal(1, box.SelectedIndex);
            }
        }
    }
}
