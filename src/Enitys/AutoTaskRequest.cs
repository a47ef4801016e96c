/*
 * Carries one scheduled publishing task toward the service as a plain property bag. Each public
 * property only reads and writes its own private field, with no validation, conversion or side
 * effects. The codes for task type, status, cycle, content type and link type are plain ints, so
 * any integer is accepted and its meaning comes only from the code lists in the property comments.
 * Unlike the response record, the mention data is held as a Newtonsoft JObject, so callers build
 * or edit it as a JSON tree before sending.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Threading.Tasks;

namespace TikTokHelper.Enitys
{
    public class AutoTaskRequest
    {
        /// <summary>
        /// These fields are the only state, and each maps one-to-one to a property below. A fresh
        /// instance therefore has 0 in every int and false in the bool, while the strings, the two
        /// nullable times and the JObject start as null.
        /// </summary>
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
        /// Both execute times can be null and start that way. CreateTime cannot be null, so an
        /// unset value reads as DateTime.MinValue instead.
        /// </summary>
        private DateTime? _lastexecutetime;
        private DateTime? _nextexecutetime;
        private DateTime _createtime;
        private string _poiid;
        private string _poiname;
        private string _chanllengename;
        private string _challengeid;
        private int _platformType;
        private JObject _atData;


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
            // A new instance reports 0 here, which is the pending code in the list. TaskType and
            // ContentType also start at 0, which matches none of their listed codes.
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

        /// <summary>
        /// Nothing fills this in automatically. It holds whatever the caller assigns, not the
        /// current time.
        /// </summary>
        public DateTime CreateTime
        {
            get { return _createtime; }
            set { _createtime = value; }
        }

        /// <summary>
        /// With Newtonsoft's default naming, the public property name is the JSON key. Renaming
        /// this property without renaming the matching response property changes what is sent.
        /// </summary>
        public string ChanllengeName
        {
            get { return _chanllengename; }
            set { _chanllengename = value; }
        }

        /// <summary>
        /// The property is spelled ChanllengeId and its field _challengeid. Both names refer to the
        /// same single field.
        /// </summary>
        public string ChanllengeId
        {
            get { return _challengeid; }
            set { _challengeid = value; }
        }

        /// <summary>
        /// PoiId and PoiName are independent strings with no link enforced between them, so code
        /// that sets one must set the other itself.
        /// </summary>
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
        /// The response type stores this same property as a string. Moving data between the two
        /// records therefore needs an explicit parse or ToString.
        /// </summary>
        public JObject AtData
        {
            get { return _atData; }
            set { _atData = value; }
        }

}
}
