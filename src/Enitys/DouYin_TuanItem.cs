/*
 * Carries one group-buy deal as a mutable record: its category, shop and merchant, location,
 * commission range, service limits, quality ranking, share content, audit flags, material counts
 * and time window. Every property is a plain get and set, either through an explicit private field
 * or as an auto-property. Nothing is validated, derived or kept in step between related values.
 * Each value starts at its type default until something assigns it.
 */
using System;

namespace TikTokHelper.Enitys
{
    /// <summary>
    /// Serializable lets runtime serializers that work on fields copy every instance field,
    /// including the private backing fields declared below, so renaming a field changes what such a
    /// serializer writes.
    /// </summary>
    [Serializable]
    public class DouYin_TuanItem
    {

        /// <summary>
        /// Each of these fields is the only storage for the matching property below, and the
        /// properties pass values through unchanged, so nulls, negatives and empty strings are
        /// stored as given.
        /// </summary>
        private int _id;
        private int _serviceproviderid;
        private int _teammemberid;
        private string _categoryname;
        private string _categoryid;
        private string _province;
        private string _city;
        private string _district;
        private string _citycode;
        private string _citycodev2;
        private string _address;
        private decimal _commissionrate;
        private string _merchantname;
        private string _merchantid;
        private string _shopname;
        private string _shopid;
        private string _businesshours;
        private string _slogan;
        private string _pic;
        private string _pics;
        private string _shareurl;
        private string _sharetitle;
        private string _tuandata;
        private int _auditstatus;
        private bool _isdisable;
        private int _tuanownstatus;
        private int _maxdownload;
        private string _specifyowner;
        private DateTime _starttime;
        private DateTime? _endtime;
        private DateTime _createtime;

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// PoiId, like the other auto-properties, has no named field of its own.
        /// </summary>
        public string PoiId { get; set; }


        public int ServiceProviderId
        {
            get { return _serviceproviderid; }
            set { _serviceproviderid = value; }
        }

        public int TeamMemberId
        {
            get { return _teammemberid; }
            set { _teammemberid = value; }
        }

        public string CategoryName
        {
            get { return _categoryname; }
            set { _categoryname = value; }
        }

        public string CategoryId
        {
            get { return _categoryid; }
            set { _categoryid = value; }
        }
        /// <summary>
        /// The flag and the province and city names and ids below are independent, so the names and
        /// ids can hold values whether the flag is true or false.
        /// </summary>
        public bool ServiceLimitArea { get; set; } 
        public string ServiceProivceName { get; set; } 
        public string ServiceProivceId { get; set; } 
        public string ServiceCityName { get; set; } 
        public string ServiceCityId { get; set; } 
        /// <summary>
        /// These integers have no range check and stay 0 when never assigned.
        /// </summary>
        public int ServiceVideoKeepDays { get; set; }
        public int ServiceLvLeveal { get; set; } 
        public string Province
        {
            get { return _province; }
            set { _province = value; }
        }
        /// <summary>
        /// Longitude, Latitude and LongitudeAndLatitude are three separate strings; setting one
        /// never updates the others.
        /// </summary>
        public string Longitude { get; set; }
        public string Latitude { get; set; }
        public string LongitudeAndLatitude { get; set; }

        public string City
        {
            get { return _city; }
            set { _city = value; }
        }

        public string District
        {
            get { return _district; }
            set { _district = value; }
        }

        public string CityCode
        {
            get { return _citycode; }
            set { _citycode = value; }
        }

        public string CityCodeV2
        {
            get { return _citycodev2; }
            set { _citycodev2 = value; }
        }

        public string Address
        {
            get { return _address; }
            set { _address = value; }
        }

        public decimal CommissionRate
        {
            get { return _commissionrate; }
            set { _commissionrate = value; }
        }

        /// <summary>
        /// Nothing here keeps CommissionRateMax at or above CommissionRate, and both default to 0
        /// when never assigned.
        /// </summary>
        public decimal CommissionRateMax { get; set; } 

        public string MerchantName
        {
            get { return _merchantname; }
            set { _merchantname = value; }
        }

        public string MerchantId
        {
            get { return _merchantid; }
            set { _merchantid = value; }
        }

        public string ShopName
        {
            get { return _shopname; }
            set { _shopname = value; }
        }

        public string ShopId
        {
            get { return _shopid; }
            set { _shopid = value; }
        }
        /// <summary>
        /// The quality title, rank, score and POI rank are stored independently, with unassigned
        /// ranks and scores left at 0.
        /// </summary>
        public string Quality_Title{ get; set; }
        public int Quality_Rank { get; set; } 
        public int Quality_Poi_Score { get; set; }
        public int Quality_Poi_Rank { get; set; }

        public string BusinessHours
        {
            get { return _businesshours; }
            set { _businesshours = value; }
        }

        public string Slogan
        {
            get { return _slogan; }
            set { _slogan = value; }
        }

        public string Pic
        {
            get { return _pic; }
            set { _pic = value; }
        }

        /// <summary>
        /// Pics and Pic are separate strings, so one can be set or cleared without affecting the
        /// other.
        /// </summary>
        public string Pics
        {
            get { return _pics; }
            set { _pics = value; }
        }

        public string ShareUrl
        {
            get { return _shareurl; }
            set { _shareurl = value; }
        }

        public string ShareTitle
        {
            get { return _sharetitle; }
            set { _sharetitle = value; }
        }

        public string TuanData
        {
            get { return _tuandata; }
            set { _tuandata = value; }
        }

        /// <summary>
        /// AuditStatus, TuanOwnStatus and MaxDownload are bare integers; this class defines no
        /// allowed values for them.
        /// </summary>
        public int AuditStatus
        {
            get { return _auditstatus; }
            set { _auditstatus = value; }
        }

        public bool IsDisable
        {
            get { return _isdisable; }
            set { _isdisable = value; }
        }

        public int TuanOwnStatus
        {
            get { return _tuanownstatus; }
            set { _tuanownstatus = value; }
        }

        public int MaxDownload
        {
            get { return _maxdownload; }
            set { _maxdownload = value; }
        }

        public string SpecifyOwner
        {
            get { return _specifyowner; }
            set { _specifyowner = value; }
        }

        /// <summary>
        /// The four material counts are set independently, and no sum or difference between them is
        /// computed or enforced here.
        /// </summary>
        public int MaterialCount_Total { get; set; }
        public int MaterialCount_Pushd { get; set; } 
        public int MaterialCount_Surplus { get; set; }
        public int MaterialCount_WaitSeviceCheck { get; set; }

        /// <summary>
        /// StartTime and CreateTime are non-nullable, so an unset value reads as DateTime.MinValue
        /// rather than null.
        /// </summary>
        public DateTime StartTime
        {
            get { return _starttime; }
            set { _starttime = value; }
        }

        /// <summary>
        /// EndTime is nullable and reads as null until a value is assigned.
        /// </summary>
        public DateTime? EndTime
        {
            get { return _endtime; }
            set { _endtime = value; }
        }

        public DateTime CreateTime
        {
            get { return _createtime; }
            set { _createtime = value; }
        }
        /// <summary>
        /// Require_Fans defaults to false when never assigned.
        /// </summary>
        public bool Require_Fans { get; set; }
    }
}
