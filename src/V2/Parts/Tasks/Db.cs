/*
 * 定时任务的本地数据：每张表是程序目录下 dyserver\db\<表名>.json 里的一个 JSON 数组。
 * 表第一次使用时读入，改动（Add/Remove/修改取出的行）在 SaveChanges 时写回。
 * Account / KSAccount 不另存，每次都从账号数据（DouYinModel，data\accounts.json）读取：平台 0 为抖音，1 为快手。
 */
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TikTokHelper.V2.DataMehtodHelper;

namespace TikTokHelper.V2.Parts.Tasks
{
    public static class Db
    {
        /// <summary>
        /// Serialises SaveChanges so two callers never write table files at the same time; Add,
        /// Remove and reads take no lock.
        /// </summary>
        private static readonly object locker = new object();

        /// <summary>
        /// 数据目录
        /// </summary>
        public static string DataDir => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dyserver", "db");

        public static DbTable<SettingAutoEntity> SettingAuto { get; } = new DbTable<SettingAutoEntity>("SettingAuto");
        public static DbTable<SettingKsAutoEntity> SettingKsAuto { get; } = new DbTable<SettingKsAutoEntity>("SettingKsAuto");
        public static DbTable<SettingAutoVideoTypeEntity> SettingAutoVideoType { get; } = new DbTable<SettingAutoVideoTypeEntity>("SettingAutoVideoType");
        public static DbTable<SettingAutoVideoListEntity> SettingAutoVideoList { get; } = new DbTable<SettingAutoVideoListEntity>("SettingAutoVideoList");
        public static DbTable<SettingAutoAccountEntity> SettingAutoAccount { get; } = new DbTable<SettingAutoAccountEntity>("SettingAutoAccount");
        public static DbTable<SettingAutoTopicEntity> SettingAutoTopic { get; } = new DbTable<SettingAutoTopicEntity>("SettingAutoTopic");
        public static DbTable<AutoLogEntity> AutoLog { get; } = new DbTable<AutoLogEntity>("AutoLog");
        public static DbTable<TitleEntity> V2_TiktokSubtitle { get; } = new DbTable<TitleEntity>("V2_TiktokSubtitle");
        public static DbTable<TitleEntity> V2_TiktokTitle { get; } = new DbTable<TitleEntity>("V2_TiktokTitle");
        public static DbTable<ConfigEntity> Config { get; } = new DbTable<ConfigEntity>("Config");

        /// <summary>
        /// A fresh array on each access; a table left out of it is never written by SaveChanges,
        /// even when its rows change.
        /// </summary>
        private static IEnumerable<IDbTable> Tables => new IDbTable[] { SettingAuto, SettingKsAuto, SettingAutoVideoType, SettingAutoVideoList, SettingAutoAccount, SettingAutoTopic, AutoLog, V2_TiktokSubtitle, V2_TiktokTitle, Config };

        /// <summary>
        /// 抖音账号
        /// </summary>
        public static List<AccountEntity> Account => DouYinModel.SelectAllAccountList().Where(a => a.PlatformType == 0)
            .Select(a => new AccountEntity { Id = a.Id, uid = a.DouYinUID, username = a.AccountNickName }).ToList();

        /// <summary>
        /// 快手账号
        /// </summary>
        public static List<KSAccountEntity> KSAccount => DouYinModel.SelectAllAccountList().Where(a => a.PlatformType == 1)
            .Select(a => new KSAccountEntity { Id = a.Id, uid = a.DouYinUID, Name = a.AccountNickName }).ToList();

        /// <summary>
        /// 写回有改动的表，返回改动的行数
        /// </summary>
        public static int SaveChanges()
        {
            lock (locker)
            {
                // WriteAllText fails when the directory is missing, so it is created first; an
                // existing directory is left as it is.
                Directory.CreateDirectory(DataDir);
                // Only tables already loaded can write; the result adds up each table's
                // changed-row count.
                return Tables.Sum(t => t.Save());
            }
        }

        /// <summary>
        /// 文件夹中的视频（mp4、mov、flv），按文件名排序；文件夹不存在时为空
        /// </summary>
        public static List<Enitys.MediaListExtend> FolderVideos(string dir)
        {
            // A null dir becomes an empty path, which Directory.Exists reports as missing, giving
            // an empty list; extensions are lower-cased so .MP4 matches, only top-level files are
            // taken, sorted by full path.
            return !Directory.Exists(dir ?? "") ? new List<Enitys.MediaListExtend>() : Directory.GetFiles(dir).Where(f => new[] { ".mp4", ".mov", ".flv" }.Contains(Path.GetExtension(f).ToLower())).OrderBy(f => f)
                .Select(f => new Enitys.MediaListExtend { type = "VIDEO", file_path = f }).ToList();
        }

        /// <summary>
        /// 任务的视频：一个视频分类（Vid 为 "task"+编号）和其中的视频，替换任务原有的
        /// </summary>
        public static void SaveTaskVideos(int taskId, List<Enitys.MediaListExtend> list)
        {
            // Task 7 gives Vid task7, which also becomes the VideoType of each of its video rows.
            var vid = "task" + taskId;
            // Old category and video rows go first, so repeated saves replace rather than
            // duplicate; video rows keep TaskId as text, hence the conversion.
            SettingAutoVideoType.RemoveRange(SettingAutoVideoType.Where(c => c.TaskId == taskId));
            SettingAutoVideoList.RemoveRange(SettingAutoVideoList.Where(c => c.TaskId == taskId.ToString()));
            SettingAutoVideoType.Add(new SettingAutoVideoTypeEntity { TaskId = taskId, Vid = vid });
            list.ForEach(m => SettingAutoVideoList.Add(new SettingAutoVideoListEntity { TaskId = taskId.ToString(), VideoType = vid, Type = m.type, GenType = m.genType, FilePath = m.file_path }));
            // Also writes any other pending edits, such as fields a caller set on a task row just
            // before this call.
            SaveChanges();
        }

        /// <summary>
        /// 任务的设置行：平台 1 为快手任务（SettingKsAuto），其余为抖音任务（SettingAuto）
        /// </summary>
        public static SettingTaskEntity TaskRow(int platformType, int taskId)
        {
            // The cast gives both branches a common type; the result is null when no row has that
            // id.
            return platformType == 1 ? (SettingTaskEntity)SettingKsAuto.FirstOrDefault(c => c.Id == taskId) : SettingAuto.FirstOrDefault(c => c.Id == taskId);
        }

        /// <summary>
        /// 平台的账号：平台 1 为快手账号，其余为抖音账号
        /// </summary>
        public static List<AccountEntity> Accounts(int platformType)
        {
            // Platform 1 accounts are copied into AccountEntity with Name as username, so callers
            // get one type for both platforms.
            return platformType == 1 ? KSAccount.Select(a => new AccountEntity { Id = a.Id, uid = a.uid, username = a.Name }).ToList() : Account;
        }

        /// <summary>
        /// 删除任务的设置行
        /// </summary>
        public static void RemoveTask(SettingTaskEntity row)
        {
            // Only changes the loaded rows; SaveChanges must follow to write the file. A row of
            // neither subtype fails the cast.
            if (row is SettingKsAutoEntity ks) SettingKsAuto.Remove(ks);
            else SettingAuto.Remove((SettingAutoEntity)row);
        }

        /// <summary>
        /// 新任务的编号：抖音和快手任务共用一个序列，与任务列表（AutoTaskService）中的编号一致
        /// </summary>
        public static int NextTaskId(IEnumerable<int> listed)
        {
            // Example: SettingAuto ids 1 and 3, SettingKsAuto id 2 and listed id 5 give 6; with no
            // ids anywhere DefaultIfEmpty yields 0, so the first task gets 1.
            return SettingAuto.Select(c => c.Id).Concat(SettingKsAuto.Select(c => c.Id)).Concat(listed).DefaultIfEmpty(0).Max() + 1;
        }
    }

    public interface IDbTable
    {
        int Save();
    }

    /// <summary>
    /// 一张表
    /// </summary>
    public class DbTable<T> : IDbTable, IEnumerable<T>
    {
        private readonly string name;
        private List<T> rows;
        /// <summary>
        /// JSON text of each row as last loaded or written; Save compares against it, so edits made
        /// directly to enumerated row objects are detected.
        /// </summary>
        private List<string> saved;

        public DbTable(string name)
        {
            this.name = name;
        }

        private string FilePath => Path.Combine(Db.DataDir, name + ".json");

        private List<T> Rows
        {
            get
            {
                if (rows == null)
                {
                    // A missing file, or one whose content deserialises to null, starts an empty
                    // table; the snapshot is taken right after loading.
                    rows = File.Exists(FilePath) ? JsonConvert.DeserializeObject<List<T>>(File.ReadAllText(FilePath)) ?? new List<T>() : new List<T>();
                    saved = rows.Select(r => JsonConvert.SerializeObject(r)).ToList();
                }
                return rows;
            }
        }

        public void Add(T row) => Rows.Add(row);

        public void Remove(T row) => Rows.Remove(row);

        /// <summary>
        /// The list is copied first because callers pass a query over this same table, and removing
        /// rows during that enumeration would throw.
        /// </summary>
        public void RemoveRange(IEnumerable<T> list) => list.ToList().ForEach(r => Rows.Remove(r));

        public int Save()
        {
            // A table never read or changed is skipped, so no file is created for it.
            if (rows == null) return 0;
            var now = rows.Select(r => JsonConvert.SerializeObject(r)).ToList();
            // Set difference on the JSON text: saved [a,b] and now [a,c] give 1 and 1, so 1, and
            // an edited row counts once; Except drops duplicates, so adding a copy of an existing
            // row counts 0.
            var changed = Math.Max(now.Except(saved).Count(), saved.Except(now).Count());
            // The count comparison still writes the file when only duplicate copies were added or
            // removed.
            if (changed > 0 || now.Count != saved.Count)
            {
                File.WriteAllText(FilePath, JsonConvert.SerializeObject(rows, Formatting.Indented));
                // The snapshot moves only after a write, so an unchanged table keeps comparing
                // against the same text.
                saved = now;
            }
            return changed;
        }

        /// <summary>
        /// Enumerating loads the table, so Where or FirstOrDefault on a table see the file's rows.
        /// </summary>
        public IEnumerator<T> GetEnumerator() => Rows.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    #region 表的行

    /// <summary>
    /// 抖音发布任务
    /// </summary>
    public class SettingAutoEntity : SettingTaskEntity
    {
        public bool onlyTalkTitle { get; set; }
        public string talkTitle { get; set; }
        public string Title { get; set; }
        public string TitleText { get; set; }
        public string TalkTag { get; set; }
        public bool ChooseRand { get; set; }
        public string ChooseTitleType { get; set; }
        public string TargetType { get; set; }
        public int SubtitleId { get; set; }
        public string Mentions { get; set; }
        public string MentionsUid { get; set; }
        public string CustomVideoPath { get; set; }
        /// <summary>
        /// An empty JSON array by default, so a new task's video data deserialises to an empty
        /// list.
        /// </summary>
        public string PermVideoData { get; set; } = "[]";
    }

    /// <summary>
    /// 快手发布任务
    /// </summary>
    public class SettingKsAutoEntity : SettingTaskEntity
    {
        public string IsCustomVideoPath { get; set; }
        public string Goods { get; set; }
        public string EeditGoods { get; set; }
        public string physical { get; set; }
    }

    /// <summary>
    /// 抖音、快手发布任务共有的列
    /// </summary>
    public class SettingTaskEntity
    {
        public int Id { get; set; }
        //task 定时任务，permanent 常驻任务，custom 自定义视频目录
        public string TaskType { get; set; }
        public string TaskName { get; set; }
        //账号名称的 JSON 数组
        public string TaskAccount { get; set; }
        //执行周期（Cron 表达式或 ACTIVE）
        public string Cron { get; set; }
        /// <summary>
        /// New rows start with this status text until something else sets it.
        /// </summary>
        public string AccQuartzStatus { get; set; } = "未运行";
    }

    public class AccountEntity
    {
        public int Id { get; set; }
        public string uid { get; set; }
        public string username { get; set; }
    }

    public class KSAccountEntity
    {
        public int Id { get; set; }
        public string uid { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// 任务的视频分类
    /// </summary>
    public class SettingAutoVideoTypeEntity
    {
        public int TaskId { get; set; }
        public string Vid { get; set; }
        public string ShareValues { get; set; }
    }

    /// <summary>
    /// 视频分类里的视频
    /// </summary>
    public class SettingAutoVideoListEntity
    {
        /// <summary>
        /// Kept as text, unlike SettingAutoVideoTypeEntity.TaskId, so SaveTaskVideos compares it
        /// with taskId.ToString().
        /// </summary>
        public string TaskId { get; set; }
        public string VideoType { get; set; }
        //VIDEO 视频文件
        public string Type { get; set; }
        public string GenType { get; set; }
        public string FilePath { get; set; }
    }

    public class SettingAutoAccountEntity
    {
        public string Task { get; set; }
        public string Account { get; set; }
    }

    public class SettingAutoTopicEntity
    {
        public string TaskId { get; set; }
        public string Topic { get; set; }
    }

    /// <summary>
    /// 任务运行日志
    /// </summary>
    public class AutoLogEntity
    {
        public int TaskId { get; set; }
        public DateTime Time { get; set; }
        public string Message { get; set; }
    }

    public class TitleEntity
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// 设置项，User 为空是全局设置
    /// </summary>
    public class ConfigEntity
    {
        public string Name { get; set; }
        public string User { get; set; }
        public string Value { get; set; }
    }

    #endregion
}
