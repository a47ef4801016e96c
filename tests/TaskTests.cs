/*
 * Drives the task screens end to end: each test hosts TaskIndex or a task editor, fills the forms
 * it opens through polling timers, then checks the saved rows in Db, the list from AutoTaskService
 * and the Quartz trigger state. The constructor runs before every test and resets shared state. It
 * seeds accounts 7101–7104 into accounts.json, deletes the job of every listed task, empties both
 * task tables and switches AutoPublishRun on, which Dispose switches off again. A WinForms timer
 * ticks only while messages are pumped, so each OnForm or Confirming timer is started before the
 * click that opens its form. Tests that fire a task need ffmpeg for clips and count posts on the
 * app server through Posts.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Quartz;
using Quartz.Impl;
using System;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using TikTokHelper.Enitys;
using TikTokHelper.V2;
using TikTokHelper.V2.Forms.Accounts;
using TikTokHelper.V2.Forms.TaskForms;
using TikTokHelper.V2.Parts.Accounts;
using TikTokHelper.V2.Parts.AutoTask;
using TikTokHelper.V2.Parts.Tasks;
using TikTokHelper.V2.Service.AutoTask;
using Xunit;
using static TikTokHelper.V2.Parts.AutoTask.VideoTopic;
using Timer = System.Windows.Forms.Timer;

namespace TikTokHelper.Tests
{
    /// <summary>
    /// xUnit runs the tests of one collection one at a time; these tests share open forms,
    /// config.ini, the database and files, and the other test classes here join the same
    /// collection.
    /// </summary>
    [Collection("ui")]
    public class TaskTests : IDisposable
    {
        private static string Base => AppDomain.CurrentDomain.BaseDirectory;

        public TaskTests(ServerFixture fixture)
        {
            // 抖音账号 7101、快手账号 7102
            var file = Path.Combine(Base, "data", "accounts.json");
            // A missing accounts file starts from an empty list.
            var list = File.Exists(file) ? JsonConvert.DeserializeObject<List<DouYinAccount>>(File.ReadAllText(file)) : new List<DouYinAccount>();
            // Removing ids 7101–7104 before adding them keeps each id once, however many times the
            // constructor has run.
            list.RemoveAll(a => a.Id >= 7101 && a.Id <= 7104);
            // PlatformType 0 accounts (7101, 7103) are the ones picked for TaskSetForm tasks and
            // PlatformType 1 accounts (7102, 7104) for KSTaskSetForm tasks; the DouYinUID values
            // are the uids that Posts counts against.
            list.Add(new DouYinAccount { Id = 7101, PlatformType = 0, AccountNickName = "任务号甲", DouYinUID = "7101001" });
            list.Add(new DouYinAccount { Id = 7102, PlatformType = 1, AccountNickName = "快手号乙", DouYinUID = "7102001" });
            list.Add(new DouYinAccount { Id = 7103, PlatformType = 0, AccountNickName = "任务号丙", DouYinUID = "7103001" });
            list.Add(new DouYinAccount { Id = 7104, PlatformType = 1, AccountNickName = "快手号丁", DouYinUID = "7104001" });
            // The data folder may not exist yet in a fresh output directory; CreateDirectory does
            // nothing if it does.
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, JsonConvert.SerializeObject(list));
            // 每个测试从空的任务列表开始；任务可以自动运行
            foreach (var t in AutoTaskService.GetList().Result.Result ?? new List<AutoTaskResponse>()) ParDouYinWork.DeleteJob(t.Id).Wait();
            File.Delete(Path.Combine(Base, "dyserver", "autotask.json"));
            // Switched on for each test here and back off in Dispose, which xUnit calls after each
            // test.
            new V2.V2Common.IniFileHelper("config.ini").IniWriteValue("AutoTask", "AutoPublishRun", "true");
            // Both task tables are emptied and saved, so Single lookups by TaskName and the card
            // count that OpenIndex waits for see only this test's tasks.
            Db.SettingAuto.RemoveRange(Db.SettingAuto.ToList());
            Db.SettingKsAuto.RemoveRange(Db.SettingKsAuto.ToList());
            Db.SaveChanges();
        }

        public void Dispose() => new V2.V2Common.IniFileHelper("config.ini").IniWriteValue("AutoTask", "AutoPublishRun", "false");

        /// <summary>
        /// Reads a private instance field, such as a designer-made child control, walking up base
        /// types because GetField with these flags does not return private fields declared on a
        /// base class. The name must exist somewhere in the chain.
        /// </summary>
        private static T Field<T>(object o, string name)
        {
            var type = o.GetType();
            while (type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance) == null) type = type.BaseType;
            return (T)type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// Appends the first six hex digits of a new GUID, so names from repeated runs differ and
        /// Single lookups by name find one row.
        /// </summary>
        private static string Unique(string name) => name + Guid.NewGuid().ToString("N").Substring(0, 6);

        /// <summary>
        /// Blocks on the async list call; Single throws if the name is missing or appears twice.
        /// </summary>
        private static AutoTaskResponse Listed(string name) => AutoTaskService.GetList().Result.Result.Single(t => t.Name == name);

        /// <summary>
        /// Quartz reports TriggerState.None when no trigger has this key, which is how tests show
        /// that saving alone schedules nothing. For id 5 the key is JobTigger_5 in group
        /// JobGroup_5.
        /// </summary>
        private static TriggerState State(int id)
        {
            var scheduler = StdSchedulerFactory.GetDefaultScheduler().Result;
            return scheduler.GetTriggerState(new TriggerKey("JobTigger_" + id, "JobGroup_" + id)).Result;
        }

        /// <summary>Each time a form of type T shows, runs fill on it once.</summary>
        private static Timer OnForm<T>(Action<T> fill) where T : Form
        {
            // HashSet.Add returns false for a form already filled, so a form still open on later
            // ticks is not filled again.
            var seen = new HashSet<Form>();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // ToList takes a snapshot first, because fill may close forms and so change
                // Application.OpenForms while it is enumerated; invisible forms are left until
                // they show.
                foreach (var f in Application.OpenForms.OfType<T>().Where(f => f.Visible && seen.Add(f)).ToList()) fill(f);
            };
            timer.Start();
            // Callers dispose the timer with using, which stops further ticks.
            return timer;
        }

        /// <summary>
        /// Single throws if no radio button, or more than one, carries the text.
        /// </summary>
        private static void Check(Control panel, string text) =>
            panel.Controls.OfType<RadioButton>().Single(r => r.Text == text).Checked = true;

        /// <summary>
        /// Hosts a new TaskIndex and waits until its list shows one card per task the service
        /// lists, so tests can look up cards at once.
        /// </summary>
        private static TaskIndex OpenIndex(out Form host)
        {
            var index = new TaskIndex();
            host = Ui.Host(index);
            Ui.Pump(() => index.Controls.Find("flowLayoutPanelTaskList", true)[0].Controls.Count == AutoTaskService.GetList().Result.Result.Count);
            return index;
        }

        /// <summary>
        /// Creates a task through the AutoTask event with no form, for account 7101, with cron 0 0
        /// 3 * * ? (seconds, minutes, hours first), that is 03:00:00 every day. It returns the row
        /// Id, which card names (task{id}) and trigger keys are built from.
        /// </summary>
        private static int NewDouyinTask(string name, string mentions = "")
        {
            Assert.True(BaseControls.Events.AutoTask.CreateTask(name, "task", new List<int> { 7101 }, new PushValue { Title = "标题", TalkTag = "#定时" }, "0 0 3 * * ?", 0, mentions));
            return Db.SettingAuto.Single(c => c.TaskName == name).Id;
        }

        [Fact]
        public void AChosenLocationBecomesTheLinksPoi()
        {
            var pois = Path.Combine(Base, "dyserver", "db", "Pois.json");
            Directory.CreateDirectory(Path.GetDirectoryName(pois));
            // Two places for uid u1, in this order, so index 1 is the second entry.
            File.WriteAllText(pois, JsonConvert.SerializeObject(new[] { new { uid = "u1", PoiId = "p1", PoiName = "人民广场" }, new { uid = "u1", PoiId = "p2", PoiName = "外滩" } }));
            var links = new VideoLinks { selDouYinAccountUid = "u1" };
            var host = Ui.Host(links);
            var combo = Ui.Find<ComboBox>(links, "cbbPoi");
            combo.SelectedIndex = 1;
            // Setting SelectedIndex from code does not raise SelectionChangeCommitted, so the
            // protected OnSelectionChangeCommitted is invoked by reflection to stand in for a
            // user's pick of the second entry, whose PoiId is p2.
            typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(combo, new object[] { EventArgs.Empty });
            Assert.Equal("p2", links.PoiId);
            host.Close();
            File.Delete(pois);
        }

        [Fact]
        public void DouyinTaskIsSavedListedScheduledAndLoadedBackForEdit()
        {
            var name = Unique("抖音任务");
            var video = Path.Combine(Path.GetTempPath(), name + ".mp4");
            // A one-byte file gives the media list a path that exists.
            File.WriteAllBytes(video, new byte[] { 1 });
            var index = OpenIndex(out var host);
            List<string> texts;
            // Fills TaskSetForm when btnAddTask opens it.
            using (OnForm<TaskSetForm>(f =>
            {
                var set = Field<TaskSet>(f, "taskSet1");
                Ui.Find<TextBox>(set, "txtTaskName").Text = name;
                Field<AccountSelectPanel>(set, "accountSelectPanel1").SetCheckText(new JArray("任务号甲"));
                Field<VideoLinks>(set, "videoLinks1").SetMediaList(new List<MediaListExtend> { new MediaListExtend { type = "VIDEO", file_path = video } });
                Assert.True(Ui.Find<Control>(Field<VideoLinks>(set, "videoLinks1"), "txtLinkValue").Enabled); // the video-link choice takes a link
                Field<VideoTopic>(set, "videoTopic1").TopicTag = "#春天";
                Check(Field<FlowLayoutPanel>(set, "cyclePanel"), "明天");
                Ui.Find<Button>(set, "btnSave").PerformClick();
                // Closes the form only if saving left it open.
                if (f.Visible) f.Close();
            }))
            {
                // The click runs inside Ui.Run so the filler timer can tick; the texts it collects
                // must be the single success text, so no validation message appeared.
                texts = Ui.Run(() => Ui.Find<Button>(index, "btnAddTask").PerformClick());
            }
            Assert.Equal(new[] { "操作成功" }, texts);

            var row = Db.SettingAuto.Single(c => c.TaskName == name);
            var tomorrow = DateTime.Today.AddDays(1);
            // For the 明天 cycle the cron is second 0, minute 0, hour 0, then tomorrow's day and
            // month, ? for weekday and tomorrow's year, so it fires once at midnight. Taking both
            // sides from DateTime.Today.AddDays(1) keeps month and year rollovers right.
            Assert.Equal($"0 0 0 {tomorrow.Day} {tomorrow.Month} ? {tomorrow.Year}", row.Cron);
            Assert.Equal(new[] { "任务号甲" }, JsonConvert.DeserializeObject<string[]>(row.TaskAccount));
            Assert.Equal("#春天", row.TalkTag);
            // Saving lists the task as 已停止 and creates no trigger.
            Assert.Equal("已停止", Listed(name).Status);
            Assert.Equal(TriggerState.None, State(row.Id));
            Assert.True(Ui.Pump(() => index.Controls.Find("task" + row.Id, true).Length == 1));

            string loadedName = null, cycle = null;
            List<string> accounts = null;
            // This timer reads back what EditTask loaded instead of filling; with 0 EditTask opens
            // TaskSetForm, and with 1 it opens KSTaskSetForm in the next test.
            using (OnForm<TaskSetForm>(f =>
            {
                var set = Field<TaskSet>(f, "taskSet1");
                loadedName = Ui.Find<TextBox>(set, "txtTaskName").Text;
                cycle = Field<FlowLayoutPanel>(set, "cyclePanel").Controls.OfType<RadioButton>().Single(r => r.Checked).Text;
                accounts = Field<AccountSelectPanel>(set, "accountSelectPanel1").seledAcccounts;
                f.Close();
            }))
            {
                Ui.Run(() => index.EditTask(row.Id, 0));
            }
            Assert.Equal(name, loadedName);
            Assert.Equal("明天", cycle);
            Assert.Equal(new[] { "任务号甲" }, accounts);
            host.Close();
        }

        [Fact]
        public void KuaishouTaskSavesTheTickedDailyHoursAsItsCron()
        {
            var name = Unique("快手任务");
            var index = OpenIndex(out var host);
            using (OnForm<KSTaskSetForm>(f =>
            {
                var set = Field<KSTaskSet>(f, "ksTaskSet1");
                Ui.Find<TextBox>(set, "txtTaskName").Text = name;
                Field<AccountSelectPanel>(set, "accountSelectPanel1").SetCheckText(new JArray("快手号乙"));
                Check(Field<FlowLayoutPanel>(set, "cyclePanel"), "自定义");
                var day = Field<CycleSelect_Day>(set, "cycleSelect_Day1");
                // Hours are ticked 15 first, then 8.
                Ui.Find<CheckBox>(day, "15").Checked = true;
                Ui.Find<CheckBox>(day, "8").Checked = true;
                Ui.Find<TextBox>(day, "txtMinture").Text = "30";
                Ui.Find<Button>(set, "btnSave").PerformClick();
                if (f.Visible) f.Close();
            }))
            {
                Assert.Equal(new[] { "操作成功" }, Ui.Run(() => Ui.Find<Button>(index, "btnAddksTask").PerformClick()));
            }
            var row = Db.SettingKsAuto.Single(c => c.TaskName == name);
            // The hours come out ascending as 8,15, not in ticking order, after second 0 and
            // minute 30, so the task runs at 08:30 and 15:30 daily.
            Assert.Equal("0 30 8,15 * * ?", row.Cron);
            Assert.Equal(1, Listed(name).PlatformType);
            Assert.Equal(TriggerState.None, State(row.Id));

            string hours = null;
            using (OnForm<KSTaskSetForm>(f =>
            {
                hours = Field<CycleSelect_Day>(Field<KSTaskSet>(f, "ksTaskSet1"), "cycleSelect_Day1").Hours;
                f.Close();
            }))
            {
                Ui.Run(() => index.EditTask(row.Id, 1));
            }
            Assert.Equal("8,15", hours);
            host.Close();
        }

        [Fact]
        public void AnAccountPickedThroughThePanelsButtonIsSavedAndTheTaskListed()
        {
            var name = Unique("选号任务");
            var index = OpenIndex(out var host);
            // Two timers run together: the KSTaskSetForm filler clicks btnSelectAccounts, which
            // opens AccountList, and this timer ticks 快手号乙 there and confirms.
            using (OnForm<AccountList>(f =>
            {
                var list = Ui.Find<CheckedListBox>(f, "listAccounts");
                list.SetItemChecked(list.Items.IndexOf("快手号乙"), true);
                Ui.Find<Button>(f, "btnConfirm").PerformClick();
            }))
            using (OnForm<KSTaskSetForm>(f =>
            {
                var set = Field<KSTaskSet>(f, "ksTaskSet1");
                Ui.Find<TextBox>(set, "txtTaskName").Text = name;
                var panel = Field<AccountSelectPanel>(set, "accountSelectPanel1");
                Ui.Find<Button>(panel, "btnSelectAccounts").PerformClick();
                // The count label is checked as soon as the click returns, so the account list
                // must already have been confirmed by then.
                Assert.Equal("已选 1 个账号", Ui.Find<Label>(panel, "lblCount").Text);
                Ui.Find<Button>(set, "btnSave").PerformClick();
                if (f.Visible) f.Close();
            }))
            {
                Assert.Equal(new[] { "操作成功" }, Ui.Run(() => Ui.Find<Button>(index, "btnAddksTask").PerformClick()));
            }
            var row = Db.SettingKsAuto.Single(c => c.TaskName == name);
            Assert.Equal(new[] { "快手号乙" }, JsonConvert.DeserializeObject<string[]>(row.TaskAccount));
            Assert.True(Ui.Pump(() => index.Controls.Find("task" + row.Id, true).Length == 1));
            host.Close();
        }

        [Fact]
        public void SavingIsRefusedWithoutAccountNameOrAValidCron()
        {
            // The bare editor is hosted without its form.
            var set = new TaskSet();
            var host = Ui.Host(set);
            set.AutoTaskId = 0;
            var save = Ui.Find<Button>(set, "btnSave");
            // Accounts are checked before the name, so with nothing filled the account message
            // comes first, and once an account is set the name message follows.
            Assert.Equal(new[] { "请选择账户" }, Ui.Run(() => save.PerformClick()));
            Field<AccountSelectPanel>(set, "accountSelectPanel1").SetCheckText(new JArray("任务号甲"));
            Assert.Equal(new[] { "请输入任务名称" }, Ui.Run(() => save.PerformClick()));
            host.Close();

            var ks = new KSTaskSet();
            host = Ui.Host(ks);
            ks.AutoTaskId = 0;
            Ui.Find<TextBox>(ks, "txtTaskName").Text = Unique("无时间");
            Field<AccountSelectPanel>(ks, "accountSelectPanel1").SetCheckText(new JArray("快手号乙"));
            Check(Field<FlowLayoutPanel>(ks, "cyclePanel"), "自定义");
            // With the custom cycle and no hour ticked, the hour field of the cron is empty, hence
            // the double space in 0 0  * * ?; the message is 规则不正确 followed by that cron.
            Assert.Equal(new[] { "规则不正确0 0  * * ?" }, Ui.Run(() => Ui.Find<Button>(ks, "btnSave").PerformClick()));
            host.Close();
        }

        [Fact]
        public void StartAllAndStopAllResumeAndPauseTheTaskJobs()
        {
            var id = NewDouyinTask(Unique("全部启动"));
            var index = OpenIndex(out var host);
            // The second delegate is the condition Ui.Run waits for: the listed status turning
            // 运行中.
            Ui.Run(() => Ui.Find<Button>(index, "btnStartAll").PerformClick(), () => Listed(Db.SettingAuto.Single(c => c.Id == id).TaskName).Status == "运行中");
            Assert.Equal(TriggerState.Normal, State(id));
            Assert.True(Ui.Pump(() => Field<Label>(index.Controls.Find("task" + id, true).Single(), "txtStatus").Text == "运行中"));

            // Stop all pauses the trigger rather than deleting it.
            Ui.Run(() => Ui.Find<Button>(index, "btnStopAll").PerformClick(), () => State(id) == TriggerState.Paused);
            Assert.Equal(TriggerState.Paused, State(id));
            // The listed status follows the pause back to 已停止.
            Assert.True(Ui.Pump(() => AutoTaskService.GetList().Result.Result.Single(t => t.Id == id).Status == "已停止"));
            host.Close();
        }

        /// <summary>A folder of two clips made with ffmpeg.</summary>
        private static string Clips()
        {
            var dir = Path.Combine(Path.GetTempPath(), Unique("clips"));
            Directory.CreateDirectory(dir);
            // Each clip is a one-second 64x64 lavfi test pattern at 5 fps, five frames in all.
            // ffmpeg must be on PATH, and WaitForExit makes sure both files are finished before
            // the folder is returned.
            foreach (var n in new[] { "a", "b" })
                Process.Start(new ProcessStartInfo("ffmpeg", $"-v error -f lavfi -i testsrc=duration=1:size=64x64:rate=5 \"{Path.Combine(dir, n + ".mp4")}\"") { UseShellExecute = false }).WaitForExit();
            return dir;
        }

        private static int Posts(string uid)
        {
            // Fetches the post list for a uid from the app server and returns how many entries its
            // list array holds; a rise in this count is what shows a task fired.
            using (var c = new WebClient { Encoding = System.Text.Encoding.UTF8 })
                return JObject.Parse(c.DownloadString(Config.AppServerUrl + "/douyin/posts?uid=" + uid))["list"].Count();
        }

        /// <summary>Makes a task that fires when started on the form the index's button opens; returns its card.</summary>
        private static TaskTemplate MakeTask<T>(TaskIndex index, string button, string name, Action<Control> fill) where T : Form
        {
            using (OnForm<T>(f =>
            {
                // TaskSetForm holds its editor as taskSet1, and any other form type as ksTaskSet1.
                var set = f.Controls.Find(typeof(T) == typeof(TaskSetForm) ? "taskSet1" : "ksTaskSet1", true).Single();
                Ui.Find<TextBox>(set, "txtTaskName").Text = name;
                // Every task made here uses the 激活日 cycle; fill then sets accounts and media.
                Check(Field<FlowLayoutPanel>(set, "cyclePanel"), "激活日");
                fill(set);
                Ui.Find<Button>(set, "btnSave").PerformClick();
                if (f.Visible) f.Close();
            }))
            {
                Assert.Equal(new[] { "操作成功" }, Ui.Run(() => Ui.Find<Button>(index, button).PerformClick()));
            }
            // The new id is found in the service list by the task's unique name.
            var id = Listed(name).Id;
            Assert.True(Ui.Pump(() => index.Controls.Find("task" + id, true).Length == 1));
            return (TaskTemplate)index.Controls.Find("task" + id, true).Single();
        }

        /// <summary>Starts the card's task; when its trigger fires each account gets one new post.</summary>
        private static void StartPostsOnceEach(TaskTemplate card, params string[] uids)
        {
            // Start counts are taken in uid order before the task starts.
            var before = uids.Select(Posts).ToList();
            Assert.Equal(new[] { "启动好了" }, Ui.Run(() => Ui.Find<Button>(card, "btnStartTask").PerformClick()));
            // Waits up to 10000 for every count to equal its start count plus one, e.g. counts 4
            // and 0 must become 5 and 1; a count that rises by two never matches and the wait
            // fails.
            Assert.True(Ui.Pump(() => uids.Select(Posts).SequenceEqual(before.Select(n => n + 1)), 10000));
        }

        [Fact]
        public void ADouyinTaskMadeOnItsFormPostsOnceForEachAccountWhenItsStartedCardFires()
        {
            var dir = Clips();
            var index = OpenIndex(out var host);
            var card = MakeTask<TaskSetForm>(index, "btnAddTask", Unique("卡片启动"), set =>
            {
                Field<AccountSelectPanel>(set, "accountSelectPanel1").SetCheckText(new JArray("任务号甲", "任务号丙"));
                Ui.SetFolder(set, "videoFolder", dir);
                Field<VideoTopic>(set, "videoTopic1").TopicTag = "#定时";
            });
            StartPostsOnceEach(card, "7101001", "7103001");
            // Stopping shows 已关闭 and sets AccQuartzStatus to 未运行.
            Assert.Equal(new[] { "已关闭" }, Ui.Run(() => Ui.Find<Button>(card, "btnStopTask").PerformClick()));
            Assert.Equal("未运行", Db.SettingAuto.Single(c => c.Id == card.Id).AccQuartzStatus);
            host.Close();
        }

        /// <summary>Answers OK to every message box while it runs.</summary>
        private static Timer Confirming()
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Message boxes are found by the runtime type name MessageBoxForm; in each, the
                // first button with DialogResult.OK or the text OK is clicked, and First throws if
                // a box has neither.
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    box.Controls.OfType<Button>().First(b => b.DialogResult == DialogResult.OK || b.Text == "OK").PerformClick();
            };
            timer.Start();
            return timer;
        }

        [Fact]
        public void AKuaishouTaskMadeOnItsFormListsItsAccountsPostsOnceForEachWhenStartedAndIsDeletedFromItsCard()
        {
            var dir = Clips();
            var index = OpenIndex(out var host);
            var card = MakeTask<KSTaskSetForm>(index, "btnAddksTask", Unique("快手启动"), set =>
            {
                Field<AccountSelectPanel>(set, "accountSelectPanel1").SetCheckText(new JArray("快手号乙", "快手号丁"));
                Ui.Find<TextBox>(set, "txtCustomVideoPath").Text = dir;
            });
            // The card lists each account as name|uid plus CRLF, in the order passed to
            // SetCheckText.
            Assert.Equal("快手号乙|7102001\r\n快手号丁|7104001\r\n", Field<Label>(card, "txtTaskAccs").Text);
            StartPostsOnceEach(card, "7102001", "7104001");
            // After firing, this task stays 运行中 until it is deleted below.
            Assert.Equal("运行中", Db.SettingKsAuto.Single(c => c.Id == card.Id).AccQuartzStatus);

            // Confirming starts before the delete click so the confirmation box it opens gets OK;
            // using stops it afterwards.
            using (Confirming()) Ui.Find<Button>(card, "btnDel").PerformClick();
            Assert.True(Ui.Pump(() => index.Controls.Find("task" + card.Id, true).Length == 0));
            Assert.False(Db.SettingKsAuto.Any(c => c.Id == card.Id));
            host.Close();
        }

        [Fact]
        public void DeletingACardRemovesTheTaskItsRowsAndItsJob()
        {
            var id = NewDouyinTask(Unique("删除"));
            // A log row and a video-type row are tied to the task so the delete can be shown to
            // remove them as well.
            Db.AutoLog.Add(new AutoLogEntity { TaskId = id, Message = "旧日志" });
            Db.SettingAutoVideoType.Add(new SettingAutoVideoTypeEntity { TaskId = id, Vid = "d" + id });
            Db.SaveChanges();
            var stopped = NewDouyinTask(Unique("已停止"));
            var index = OpenIndex(out var host);
            // a task that is already stopped is deleted without being paused first
            Assert.Equal(new[] { "删除任务成功！" }, Ui.Run(() => index.DeleteTask(stopped), () => index.Controls.Find("task" + stopped, true).Length == 0));
            var card = index.Controls.Find("task" + id, true).Single();
            using (Confirming()) Ui.Find<Button>(card, "btnDel").PerformClick();
            // Waits for the service list, then checks the task row, both tied tables, the Quartz
            // job and the card.
            Assert.True(Ui.Pump(() => !AutoTaskService.GetList().Result.Result.Any(t => t.Id == id)));
            Assert.False(Db.SettingAuto.Any(c => c.Id == id));
            Assert.False(Db.AutoLog.Any(c => c.TaskId == id));
            Assert.False(Db.SettingAutoVideoType.Any(c => c.TaskId == id));
            Assert.False(V2.V2Common.QuartzHelper.IsJobExists(id));
            Assert.True(Ui.Pump(() => index.Controls.Find("task" + id, true).Length == 0));
            host.Close();
        }

        [Fact]
        public void SearchShowsTheTasksWhoseNameHoldsTheKeyAndRefreshShowsAll()
        {
            var key = Unique("搜索");
            var id = NewDouyinTask(key + "一");
            NewDouyinTask(Unique("其他"));
            var index = OpenIndex(out var host);
            var flow = index.Controls.Find("flowLayoutPanelTaskList", true)[0];
            Ui.Find<TextBox>(index, "txtSearchKey").Text = key;
            Ui.Find<Button>(index, "btnSearch").PerformClick();
            // Only the card whose task name contains the key remains, identified by its control
            // name.
            Assert.Equal(new[] { "task" + id }, flow.Controls.Cast<Control>().Select(c => c.Name));
            Ui.Find<Button>(index, "btnRefrsh").PerformClick();
            // Count > 1 shows that both tasks are back, not only the match.
            Assert.True(Ui.Pump(() => flow.Controls.Count == AutoTaskService.GetList().Result.Result.Count && flow.Controls.Count > 1));
            host.Close();
        }
    }
}
