/*
 * 再发布：作品卡片（作品行加上点选）、发布状态、账号的再发布记录、任务管理窗体与其中的视频任务。
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TikTokHelper.Enitys;
using TikTokHelper.TikTokServices;
using TikTokHelper.V2.Parts.DouYin;

namespace TikTokHelper.V2.Parts.PublishManagement
{
    public enum PublishStatusEnum { idle, pre_publish, suc, failed }

    /// <summary>
    /// 作品卡片：点击任一处选中此作品
    /// </summary>
    public class AwemeItem : AwemeTemplate
    {
        public DouYinAweme aweme { get; }
        public DouYinAweme dataItem => aweme;
        public string douyinUid { get => DouyinUid; set => DouyinUid = value; }

        /// <summary>
        /// 选中（作品ID）
        /// </summary>
        public event Action<string> Selected;

        /// <summary>
        /// The count labels get a prefix, so a play_count of 1200 becomes "播放 1200".
        /// </summary>
        public AwemeItem(DouYinAweme item)
        {
            aweme = item;
            Aweme_Id = item.aweme_id;
            Desc = item.desc;
            Play_count = "播放 " + item.statistics.play_count;
            Digg_count = "点赞 " + item.statistics.digg_count;
            Comment_count = "评论 " + item.statistics.comment_count;
            // An explicit item.Status wins. Otherwise the database state is looked up and mapped
            // to "1" only when it equals 1, and to "0" for any other value.
            Status = item.Status ?? (DbAccessService.GetAwemeState(item.aweme_id) == 1 ? "1" : "0");
            LastUploadTime = item.publish_time;
            // Handlers are attached to the card and to each child control that exists at this
            // point, so a click anywhere raises Selected with the work id. Controls added later
            // are not wired up.
            Click += (s, e) => Selected?.Invoke(aweme.aweme_id);
            foreach (Control c in Controls) c.Click += (s, e) => Selected?.Invoke(aweme.aweme_id);
        }
    }

    /// <summary>
    /// 一个账号的再发布记录
    /// </summary>
    public class AweemePublishInfo
    {
        public List<DouYinAweme> FormAwemeList { get; set; } = new List<DouYinAweme>();

        /// <summary>
        /// The list is rebuilt on every read, so changes to FormAwemeList show up at once, and
        /// editing the returned list does not change the record.
        /// </summary>
        public List<DouYinAweme> TodoAwemeList => FormAwemeList.Where(a => a.publishStatus == PublishStatusEnum.idle || a.publishStatus == PublishStatusEnum.pre_publish).ToList();

        public List<DouYinAweme> FailedAwemeList => FormAwemeList.Where(a => a.publishStatus == PublishStatusEnum.failed).ToList();

        /// <summary>
        /// Returns the first work with that id, or null when none matches.
        /// </summary>
        public DouYinAweme GetAwemeSendItemByAid(string aid) => FormAwemeList.FirstOrDefault(a => a.aweme_id == aid);
    }

    public class DirectoryInformation
    {
        public string Path { get; }
        public DirectoryInformation(string path) { Path = path; }
    }

    public class TaskScene
    {
        public virtual string Describe => "";
    }

    /// <summary>
    /// 发布文件夹里视频的任务
    /// </summary>
    public class TaskVideoScene : TaskScene
    {
        public DirectoryInformation Directory { get; }
        public bool DeleteAfterPublish { get; }

        public TaskVideoScene(DirectoryInformation directory, bool deleteAfterPublish)
        {
            Directory = directory;
            DeleteAfterPublish = deleteAfterPublish;
        }

        /// <summary>
        /// This is the text shown in the task manager list: "发布视频：" followed by the folder path.
        /// </summary>
        public override string Describe => "发布视频：" + Directory.Path;
    }

    /// <summary>
    /// 任务管理：列出加入的任务；关闭时触发 OnCloaseEvent
    /// </summary>
    public class TaskManagerNewForm : BaseForm
    {
        private readonly ListBox listTasks = new ListBox { Name = "listTasks", Dock = DockStyle.Fill };

        public event Action OnCloaseEvent;

        /// <summary>
        /// 加入的任务 (账号, 任务)
        /// </summary>
        public List<KeyValuePair<string, TaskScene>> Tasks { get; } = new List<KeyValuePair<string, TaskScene>>();

        public TaskManagerNewForm()
        {
            Text = "任务管理";
            ClientSize = new System.Drawing.Size(520, 360);
            Controls.Add(listTasks);
            // OnCloaseEvent is raised from FormClosed, after the form has already closed.
            FormClosed += (s, e) => OnCloaseEvent?.Invoke();
        }

        public void AddTask(string uid, TaskScene scene)
        {
            // The task is kept in Tasks even when the form is disposed; only the list row is
            // skipped. Off the UI thread the row is added through BeginInvoke, so it appears a
            // little later.
            Tasks.Add(new KeyValuePair<string, TaskScene>(uid, scene));
            if (IsDisposed) return;
            void add() => listTasks.Items.Add(uid + " " + scene.Describe);
            if (InvokeRequired) BeginInvoke(new Action(add)); else add();
        }
    }
}
