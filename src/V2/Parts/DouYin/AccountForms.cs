/*
 * 账号行按钮打开的小窗体：账号详情、任务、视频素材、标题素材（都是只读列表），按抖音号打开的账号配置；
 * SingleLinkedObject 为添加/修改账号窗体交回的资料。
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TikTokHelper.Enitys;
using TikTokHelper.V2.DataMehtodHelper;
using TikTokHelper.V2.Model;

namespace TikTokHelper.V2.Parts.DouYin
{
    /// <summary>
    /// 一个只读列表窗体
    /// </summary>
    public class AccountInfoForm : BaseForm
    {
        /// <summary>
        /// Fills the whole form. Each string passed to the constructor becomes one list item.
        /// </summary>
        protected readonly ListBox list = new ListBox { Name = "list", Dock = DockStyle.Fill };

        /// <summary>
        /// The lines are enumerated here once, so lazy sequences such as the file reads and LINQ
        /// filters in the subclasses run while the form is being constructed.
        /// </summary>
        public AccountInfoForm(string title, IEnumerable<string> lines)
        {
            Text = title;
            ClientSize = new System.Drawing.Size(480, 360);
            list.Items.AddRange(lines.Cast<object>().ToArray());
            Controls.Add(list);
        }

        /// <summary>
        /// 按抖音号取本地账号
        /// </summary>
        protected static DouYinAccount Find(string uid) => DouYinModel.SelectAllAccountList().FirstOrDefault(a => a.DouYinUID == uid) ?? new DouYinAccount();

        /// <summary>
        /// Builds seven labelled lines. Find returns an empty DouYinAccount for an unknown uid, so
        /// in that case every label is followed by a blank or default value.
        /// </summary>
        protected static IEnumerable<string> Describe(DouYinAccount a) => new[]
        {
            "昵称：" + a.AccountNickName, "抖音号ID：" + a.DouYinUID, "分类：" + CommonFunction.ToChineseString(a.cate_id),
            "作品：" + a.DouYin_Aweme_Count, "粉丝：" + a.DouYin_Follower_Count, "获赞：" + a.DouYin_Total_Favorited, "备注：" + a.RemarkName,
        };
    }

    /// <summary>
    /// 账号详情
    /// </summary>
    public class AccountDetail : AccountInfoForm
    {
        /// <summary>
        /// The account is read once, at construction. Later changes to it show only when a new form
        /// is opened.
        /// </summary>
        public AccountDetail(string uid, string img) : base("账号详情", Describe(Find(uid))) { }

        /// <summary>
        /// 关联的账号窗体
        /// </summary>
        public FormDouYinAccount Linked { get; private set; }

        /// <summary>
        /// Only stores the form in Linked, where callers can read it back.
        /// </summary>
        public void LinkInterface(FormDouYinAccount form) => Linked = form;
    }

    /// <summary>
    /// 账号列表窗体（详情窗体关联的对象）
    /// </summary>
    public class FormDouYinAccount
    {
        /// <summary>
        /// Instance is typed as object, so a caller must cast it back to FormDouYinAccount before
        /// passing it to LinkInterface.
        /// </summary>
        public static object Instance { get; } = new FormDouYinAccount();
    }

    /// <summary>
    /// 账号的任务（队列里带这个账号的任务）
    /// </summary>
    public class UserForm : AccountInfoForm
    {
        /// <summary>
        /// Keeps the queued task names that contain uid as a substring, so uid "123" also matches a
        /// name containing "91234". An empty uid matches nothing. When no name matches,
        /// DefaultIfEmpty puts one placeholder line in the list.
        /// </summary>
        public UserForm(int category, string uid, string account, int id, string guid)
            : base("任务管理 - " + account, TaskManager.TaskNames.Where(n => !string.IsNullOrEmpty(uid) && n.Contains(uid)).DefaultIfEmpty("暂无任务")) { }
    }

    /// <summary>
    /// 账号视频文件夹里的视频
    /// </summary>
    public class VideoForm : AccountInfoForm
    {
        public VideoForm(int category, string uid, string account)
            : base("视频素材 - " + account, Files(Find(uid).Video_DefaultDir)) { }

        /// <summary>
        /// Searches subfolders too and lists the full path of every .mp4 file. An unset or missing
        /// folder gives one placeholder line, while an existing folder with no .mp4 files gives an
        /// empty list.
        /// </summary>
        private static IEnumerable<string> Files(string folder) =>
            string.IsNullOrEmpty(folder) || !Directory.Exists(folder) ? new[] { "未设置视频文件夹" } : Directory.GetFiles(folder, "*.mp4", SearchOption.AllDirectories);
    }

    /// <summary>
    /// 账号标题文件里的标题
    /// </summary>
    public class TitleForm : AccountInfoForm
    {
        public TitleForm(string uid, string account, int category)
            : base("标题素材 - " + account, Lines(Find(uid).TitleFile)) { }

        /// <summary>
        /// Reads the whole file and drops empty or whitespace-only lines. Kept lines are not
        /// trimmed.
        /// </summary>
        private static IEnumerable<string> Lines(string file) =>
            string.IsNullOrEmpty(file) || !File.Exists(file) ? new[] { "未设置标题文件" } : File.ReadAllLines(file).Where(l => !string.IsNullOrWhiteSpace(l));
    }

    /// <summary>
    /// 添加/修改抖音账号：确定后把本地资料交给 SingleLinkedObject
    /// </summary>
    public class AddAccountDouYin : AccountInfoForm
    {
        /// <summary>
        /// The account is looked up once for the displayed lines and again into a. The OK handler
        /// copies from a, so it uses the values as they were when the form opened.
        /// </summary>
        public AddAccountDouYin(string uid) : base("账号资料", Describe(Find(uid)))
        {
            var a = Find(uid);
            var ok = new Button { Name = "btnOk", Text = "确定", Dock = DockStyle.Bottom };
            ok.Click += (s, e) =>
            {
                // The counts are converted to strings and written to shared static properties, so
                // each confirmation overwrites the values left by the previous one.
                SingleLinkedObject.AwemeCount = a.DouYin_Aweme_Count.ToString();
                SingleLinkedObject.FansCount = a.DouYin_Follower_Count.ToString();
                SingleLinkedObject.SupportCount = a.DouYin_Total_Favorited.ToString();
                SingleLinkedObject.AccountNickName = a.AccountNickName;
                // Setting DialogResult closes a form shown with ShowDialog, which then returns OK.
                // Cancelling or closing the form leaves SingleLinkedObject unchanged.
                DialogResult = DialogResult.OK;
            };
            Controls.Add(ok);
        }
    }

    /// <summary>
    /// A single process-wide set of values that every AddAccountDouYin confirmation overwrites in
    /// full.
    /// </summary>
    public static class SingleLinkedObject
    {
        public static string AwemeCount { get; set; }
        public static string FansCount { get; set; }
        public static string SupportCount { get; set; }
        public static string AccountNickName { get; set; }
    }

    /// <summary>
    /// 按抖音号打开的账号配置
    /// </summary>
    public class AccountEditForm : Forms.Accounts.AccountConfig
    {
        public AccountEditForm(string uid)
        {
            // An unknown uid falls back to a new DouYinAccount, so the configuration opens with
            // default values, including the default ID.
            var a = DouYinModel.SelectAllAccountList().FirstOrDefault(x => x.DouYinUID == uid) ?? new DouYinAccount();
            ID = a.Id;
            DouyinUid = a.DouYinUID;
            AccountNickName = a.AccountNickName;
            VideoFolder = a.Video_DefaultDir;
            TitleFile = a.TitleFile;
            RemarkName = a.RemarkName;
            AccountCategory = a.cate_id;
        }
    }
}
