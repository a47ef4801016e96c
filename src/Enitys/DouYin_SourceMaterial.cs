/*
 * Carries one short-video material record as a mutable data holder with no behaviour of its own.
 * Every property is a public get/set pair that stores and returns the value unchanged, with no
 * validation, conversion or change notification. Callers fill it and read it back. Nothing in the
 * class enforces an order of assignments or ties one property to another, so the code that sets
 * the state codes, timestamps and counters has to keep them consistent. Numeric and boolean
 * members start at zero or false, strings at null and nullable times at null until assigned.
 */
using System;

namespace TikTokHelper.Enitys
{
    /// <summary>
    /// Has only the default parameterless constructor, so an instance is created empty and
    /// populated property by property.
    /// </summary>
    public class DouYin_SourceMaterial
    {
        /// <summary>
        /// Backing fields for the properties written out in full. Each is private and touched only
        /// by its matching property, so a field and its property always hold the same value.
        /// </summary>
        private int _id;
        private int _seviceid;
        private string _poiid;
        private string _poiname;
        private string _filekey;
        private string _filename;
        private string _filepath;
        /// <summary>
        /// _filesize is a long, so sizes above the int maximum of 2,147,483,647 bytes are held
        /// without overflow.
        /// </summary>
        private long _filesize;
        private int _filestate;
        private int _usememberid;
        private int _pushstate;
        private string _pushurl;
        /// <summary>
        /// Kept nullable so an unset push time stays null rather than reading as DateTime.MinValue.
        /// </summary>
        private DateTime? _pushtime;
        private int _pushvisits;
        private string _shareid;
        private string _shareitemid;
        private string _sharevideoid;
        private int _uploadmemberid;
        private string _uploadmembermobile;
        private bool _isdelete;
        private int _checkstate;
        private string _checkstate_taskid;
        private DateTime? _checkstate_taskbegintime;
        private DateTime? _checkstate_taskcompletetime;
        private int _servicecheckstate;
        private DateTime? _servicechecktime;
        private string _servicecheckmessage;
        /// <summary>
        /// Unlike the other timestamps here, _uploadtime is not nullable. A record whose upload
        /// time is never assigned reports DateTime.MinValue, not null.
        /// </summary>
        private DateTime _uploadtime;
        public int Id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
            }
        }
        /// <summary>
        /// The Sell_ group and MaterialOwnType are auto-properties with implicit storage. They
        /// behave exactly like the field-backed properties around them.
        /// </summary>
        public int Sell_MaterialType { get; set; }
        public int Sell_CatId { get; set; }
        public string Sell_CatPath { get; set; }
        /// <summary>
        /// Sell_Price is decimal, so a price such as 19.90 is kept as an exact base-10 value
        /// without binary rounding.
        /// </summary>
        public decimal Sell_Price { get; set; }
        public int Sell_MemberId { get; set; }
        public int Sell_lBuyerMemberId { get; set; }
        /// <summary>
        /// Sell_Time is null until assigned, while an unassigned member id in this group reads as
        /// 0. Readers therefore see both null and 0 for values nobody has set.
        /// </summary>
        public DateTime? Sell_Time { get; set; }
        public int MaterialOwnType { get; set; }
        /// <summary>
        /// 服务商的id
        /// </summary>
        public int SeviceId
        {
            get
            {
                return this._seviceid;
            }
            set
            {
                this._seviceid = value;
            }
        }
        /// <summary>
        /// PoiId and PoiName are separate strings with no link enforced, so changing one leaves the
        /// other as it was.
        /// </summary>
        public string PoiId
        {
            get
            {
                return this._poiid;
            }
            set
            {
                this._poiid = value;
            }
        }
        public string PoiName
        {
            get
            {
                return this._poiname;
            }
            set
            {
                this._poiname = value;
            }
        }
        public string FileKey
        {
            get
            {
                return this._filekey;
            }
            set
            {
                this._filekey = value;
            }
        }
        public string FileName
        {
            get
            {
                return this._filename;
            }
            set
            {
                this._filename = value;
            }
        }
        public string FilePath
        {
            get
            {
                return this._filepath;
            }
            set
            {
                this._filepath = value;
            }
        }
        public long FileSize
        {
            get
            {
                return this._filesize;
            }
            set
            {
                this._filesize = value;
            }
        }
        /// <summary>
        /// FileState, PushState, CheckState and ServiceCheckState are plain ints. The class
        /// attaches no meaning or allowed range to them and stores any int exactly as given.
        /// </summary>
        public int FileState
        {
            get
            {
                return this._filestate;
            }
            set
            {
                this._filestate = value;
            }
        }
        public int UseMemberId
        {
            get
            {
                return this._usememberid;
            }
            set
            {
                this._usememberid = value;
            }
        }
        public int PushState
        {
            get
            {
                return this._pushstate;
            }
            set
            {
                this._pushstate = value;
            }
        }
        public string PushUrl
        {
            get
            {
                return this._pushurl;
            }
            set
            {
                this._pushurl = value;
            }
        }
        public DateTime? PushTime
        {
            get
            {
                return this._pushtime;
            }
            set
            {
                this._pushtime = value;
            }
        }
        /// <summary>
        /// PushVisits is stored as given, including negative values. The class never increments it.
        /// </summary>
        public int PushVisits
        {
            get
            {
                return this._pushvisits;
            }
            set
            {
                this._pushvisits = value;
            }
        }
        public string ShareId
        {
            get
            {
                return this._shareid;
            }
            set
            {
                this._shareid = value;
            }
        }
        public string ShareItemId
        {
            get
            {
                return this._shareitemid;
            }
            set
            {
                this._shareitemid = value;
            }
        }
        public string ShareVideoId
        {
            get
            {
                return this._sharevideoid;
            }
            set
            {
                this._sharevideoid = value;
            }
        }
        /// <summary>
        /// The Share statistics are assigned wholesale from outside. The class never adds to or
        /// totals them, so each count is whatever the last assignment wrote.
        /// </summary>
        public string ShareTitle { get; set; }
        public int ShareVideoStatus { get; set; }
        public int ShareShare_Count { get; set; }
        public int ShareComment_Count { get; set; }
        public int ShareDigg_Count { get; set; }
        public int ShareDownload_Count { get; set; }
        public int ShareForward_Count { get; set; }
        public int SharePlay_Count { get; set; }
        /// <summary>
        /// ShareIsTop and ShareIs_Reviewed read false until set, which cannot be told apart from an
        /// explicit false.
        /// </summary>
        public bool ShareIsTop { get; set; }
        public bool ShareIs_Reviewed { get; set; }
        public string ShareCover { get; set; }
        public string ShareUrl { get; set; }
        public int UploadMemberId
        {
            get
            {
                return this._uploadmemberid;
            }
            set
            {
                this._uploadmemberid = value;
            }
        }
        public string UploadMemberMobile
        {
            get
            {
                return this._uploadmembermobile;
            }
            set
            {
                this._uploadmembermobile = value;
            }
        }
        /// <summary>
        /// IsDelete is only a flag on the object. Setting it removes nothing, and every other
        /// property stays readable and writable.
        /// </summary>
        public bool IsDelete
        {
            get
            {
                return this._isdelete;
            }
            set
            {
                this._isdelete = value;
            }
        }
        public int CheckState
        {
            get
            {
                return this._checkstate;
            }
            set
            {
                this._checkstate = value;
            }
        }
        public string CheckState_TaskId
        {
            get
            {
                return this._checkstate_taskid;
            }
            set
            {
                this._checkstate_taskid = value;
            }
        }
        /// <summary>
        /// The task begin and complete times are independent nullables. The class does not check
        /// that completion follows the beginning, or that either time is set together with
        /// CheckState_TaskId.
        /// </summary>
        public DateTime? CheckState_TaskBeginTime
        {
            get
            {
                return this._checkstate_taskbegintime;
            }
            set
            {
                this._checkstate_taskbegintime = value;
            }
        }
        public DateTime? CheckState_TaskCompleteTime
        {
            get
            {
                return this._checkstate_taskcompletetime;
            }
            set
            {
                this._checkstate_taskcompletetime = value;
            }
        }
        public int ServiceCheckState
        {
            get
            {
                return this._servicecheckstate;
            }
            set
            {
                this._servicecheckstate = value;
            }
        }
        /// <summary>
        /// ServiceCheckTime and ServiceCheckMessage are not tied to ServiceCheckState. Changing the
        /// state leaves a previous time and message in place unless the caller overwrites them too.
        /// </summary>
        public DateTime? ServiceCheckTime
        {
            get
            {
                return this._servicechecktime;
            }
            set
            {
                this._servicechecktime = value;
            }
        }
        public string ServiceCheckMessage
        {
            get
            {
                return this._servicecheckmessage;
            }
            set
            {
                this._servicecheckmessage = value;
            }
        }
        public DateTime UploadTime
        {
            get
            {
                return this._uploadtime;
            }
            set
            {
                this._uploadtime = value;
            }
        }
        /// <summary>
        /// Assigning the Share counts does not update StatisUpdateTime or StatisUpdateCount. A
        /// caller refreshing the statistics must set both itself, and StatisUpdateTime stays null
        /// until then.
        /// </summary>
        public DateTime? StatisUpdateTime { get; set; }

        public int StatisUpdateCount { get; set; }
    }
}
