/*
 * Holds one scheduled publishing task as returned from the service. It matches the request record
 * field for field, except that the mention data is kept as raw text instead of a parsed JSON
 * object. Each property only reads or writes its private field, and nothing is validated,
 * defaulted or derived. Because the class is marked Serializable, field-based serialization
 * captures the private fields by their names, not the properties.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Threading.Tasks;

namespace TikTokHelper.Enitys
{
    /// <summary>
    /// Every field is an int, bool, string, DateTime or nullable DateTime, so no nested type needs
    /// its own Serializable mark. Renaming a private field changes the serialized form even when
    /// every public property stays the same.
    /// </summary>
    [Serializable]
    public class AutoTaskResponse
    {
        private int _id;
        private int _memberid;
        private int _tasktype;
        private int _taskstatus;
        private bool _taskisenable;
        private string _taskname;
        private int _taskcycle;
        private string _taskcyclesetting;
        private string _taskaccount;
        private int _contenttype;
        private string _videopath;
        private string _textpath;
        private string _videotopic;
        private int _videolinktype;
        private string _videolink;
        /// <summary>
        /// Either execute time may come back null, so readers must check HasValue before using it.
        /// CreateTime never holds null; when it is not set it holds DateTime.MinValue.
        /// </summary>
        private DateTime? _lastexecutetime;
        private DateTime? _nextexecutetime;
        private DateTime _createtime;
        private string _poiid;
        private string _poiname;
        private string _chanllengename;
        private string _challengeid;
        private int _platformType;
        private string _atData;
        private string _name;
        private string _status;
        private string _cronEx;
        private string _cronExText;
        private int _taskMode;
        private int _accountGroupId;
        private string _accountGroupName;
        private DateTime? _endTime;


        /// <summary>
        /// 主键ID
        /// </summary>
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// 平台类型
        /// </summary>
        public int PlatformType
        {
            get { return _platformType; }
            set { _platformType = value; }
        }

        /// <summary>
        /// [申请接口分配的ID唯一标识]
        /// </summary>
        public int MemberId
        {
            get { return _memberid; }
            set { _memberid = value; }
        }


        /// <summary>
        /// 任务类型【1短视频发布2直播内容发布】
        /// </summary>
        public int TaskType
        {
            get { return _tasktype; }
            set { _tasktype = value; }
        }

        /// <summary>
        /// 任务状态【0待执行1执行中2已完成3已终止4已过期5执行中断6未知状态】
        /// </summary>
        public int TaskStatus
        {
            // A status of 0 is the pending code, and it is also the default. A response whose
            // status was never filled in therefore reads as pending.
            get { return _taskstatus; }
            set { _taskstatus = value; }
        }

        /// <summary>
        /// 任务是否可用【是:1否:0】
        /// </summary>
        public bool TaskIsEnable
        {
            get { return _taskisenable; }
            set { _taskisenable = value; }
        }

        /// <summary>
        /// 任务名【用户自定义】
        /// </summary>
        public string TaskName
        {
            get { return _taskname; }
            set { _taskname = value; }
        }

        /// <summary>
        /// 任务周期【0无周期1间隔周期2年度循环3月度循环4周度循环5日度循环】
        /// </summary>
        public int TaskCycle
        {
            // The class stores the cycle and its setting exactly as given and never checks that
            // they agree. For example, a cycle of 0 with a non-empty setting is kept unchanged.
            get { return _taskcycle; }
            set { _taskcycle = value; }
        }

        /// <summary>
        /// 任务周期配置
        /// </summary>
        public string TaskCycleSetting
        {
            get { return _taskcyclesetting; }
            set { _taskcyclesetting = value; }
        }

        /// <summary>
        /// 任务选中的账号
        /// </summary>
        public string TaskAccount
        {
            get { return _taskaccount; }
            set { _taskaccount = value; }
        }

        /// <summary>
        /// 内容类型【1视频2图文3文字4混合】
        /// </summary>
        public int ContentType
        {
            get { return _contenttype; }
            set { _contenttype = value; }
        }

        /// <summary>
        /// 视频路径
        /// </summary>
        public string VideoPath
        {
            get { return _videopath; }
            set { _videopath = value; }
        }

        /// <summary>
        /// 文本（可替换内容抽取变量替换，循环替换内容规则[标题#话题1，话题2，...,话题n#链接#视频路径#文本内容#发布时间#过期时间]）
        /// </summary>
        public string TextPath
        {
            get { return _textpath; }
            set { _textpath = value; }
        }

        /// <summary>
        /// 视频话题
        /// </summary>
        public string VideoTopic
        {
            get { return _videotopic; }
            set { _videotopic = value; }
        }

        /// <summary>
        /// 视频链接类型【1打赏主播2点击商品3从直播间购买同款】
        /// </summary>
        public int VideoLinkType
        {
            get { return _videolinktype; }
            set { _videolinktype = value; }
        }

        /// <summary>
        /// 视频链接
        /// </summary>
        public string VideoLink
        {
            get { return _videolink; }
            set { _videolink = value; }
        }

        /// <summary>
        /// [RESERVE]
        /// </summary>
        public DateTime? LastExecuteTime
        {
            get { return _lastexecutetime; }
            set { _lastexecutetime = value; }
        }

        /// <summary>
        /// [RESERVE]
        /// </summary>
        public DateTime? NextExecuteTime
        {
            get { return _nextexecutetime; }
            set { _nextexecutetime = value; }
        }

        public DateTime CreateTime
        {
            get { return _createtime; }
            set { _createtime = value; }
        }

        /// <summary>
        /// ChanllengeName and ChanllengeId use the same spelling as the request record, so both
        /// directions map the same JSON keys.
        /// </summary>
        public string ChanllengeName
        {
            get { return _chanllengename; }
            set { _chanllengename = value; }
        }

        public string ChanllengeId
        {
            get { return _challengeid; }
            set { _challengeid = value; }
        }

        public string PoiId
        {
            get { return _poiid; }
            set { _poiid = value; }
        }

        public string PoiName
        {
            get { return _poiname; }
            set { _poiname = value; }
        }

        /// <summary>
        /// This holds the unparsed JSON text of the mention data. Reading it as a tree needs
        /// JObject.Parse, which this class never calls and which throws on text that is not valid
        /// JSON.
        /// </summary>
        public string AtData
        {
            get { return _atData; }
            set { _atData = value; }
        }

        /// <summary>
        /// 任务名称
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// 任务状态（WorkerStatus 的中文名）
        /// </summary>
        public string Status
        {
            get { return _status; }
            set { _status = value; }
        }

        /// <summary>
        /// 执行时间（Cron表达式）
        /// </summary>
        public string CronEx
        {
            get { return _cronEx; }
            set { _cronEx = value; }
        }

        /// <summary>
        /// 重复计划：即任务的 Cron 表达式（CronEx）；激活日（ACTIVE）为取值后两秒执行一次
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string RepeatPlan => CronEx == "ACTIVE" ? DateTime.Now.AddSeconds(2).ToString("s m H d M '?' yyyy") : CronEx;

        /// <summary>
        /// 执行时间说明
        /// </summary>
        public string CronExText
        {
            get { return _cronExText; }
            set { _cronExText = value; }
        }

        /// <summary>
        /// 任务模式
        /// </summary>
        public int TaskMode
        {
            get { return _taskMode; }
            set { _taskMode = value; }
        }

        /// <summary>
        /// 账号分组ID
        /// </summary>
        public int AccountGroupId
        {
            get { return _accountGroupId; }
            set { _accountGroupId = value; }
        }

        /// <summary>
        /// 账号分组名称
        /// </summary>
        public string AccountGroupName
        {
            get { return _accountGroupName; }
            set { _accountGroupName = value; }
        }

        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime? EndTime
        {
            get { return _endTime; }
            set { _endTime = value; }
        }

    }
}
