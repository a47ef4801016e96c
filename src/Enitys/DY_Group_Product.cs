/*
 * Holds one featured product record as plain mutable data: identifiers linking it to a local shop
 * and to the platform's product and shop, descriptive text, category, prices, commission rates and
 * minimum promoter requirements. Every public property simply stores or returns its private field
 * with no validation, rounding or calculation, so the object is only as consistent as the code
 * that fills it.
 */
using System;

namespace TikTokHelper.Enitys
{
    /// <summary>
    /// DY_Group_Product 抖音精选产品类
    /// </summary>
    public class DY_Group_Product
    {
        #region Model
        /// <summary>
        /// Id defaults to 0 on a new instance, which is also the value a caller gets when Id was
        /// never assigned.
        /// </summary>
        private int _id;
        private int _localshopid;
        /// <summary>
        /// The platform product and shop IDs are strings, so long or non-numeric identifiers are
        /// kept exactly as given, with no risk of numeric overflow.
        /// </summary>
        private string _dy_pid;
        private string _dy_shopid;
        /// <summary>
        /// Name, picture, highlight text and URL are free strings that start as null.
        /// </summary>
        private string _productname;
        private string _productpic;
        private string _product_highlight;
        private string _producturl;
        /// <summary>
        /// IsGood defaults to false, so a product counts as not preferred unless a caller sets it.
        /// </summary>
        private bool _isgood;
        private int _categoryid;
        private string _categoryname;
        /// <summary>
        /// Prices and rates use decimal, which keeps base-ten amounts such as 19.90 exact instead
        /// of introducing binary rounding error.
        /// </summary>
        private decimal _price_org;
        private decimal _price_dis;
        /// <summary>
        /// The public rate and the maximum rate are never checked against each other, so nothing
        /// here stops Rate_BDPublic from exceeding Rate_BDMax.
        /// </summary>
        private decimal _rate_bdpublic;
        private decimal _rate_bdmax;
        /// <summary>
        /// Price_BD is stored on its own and is never computed here from Price_Dis or the rates; if
        /// a caller changes a price or rate, it must update Price_BD as well or the values will
        /// disagree.
        /// </summary>
        private decimal _price_bd;
        private decimal _rate_servicefee;
        /// <summary>
        /// Demand_Fans and Demand_Sell are plain ints, so an unset requirement reads as 0, and
        /// negative values are accepted as well.
        /// </summary>
        private int _demand_fans;
        private int _demand_sell;
        private string _skuinfo;
        private int _statics_total;
        private int _statics_24hours;
        private int _statics_2hours;
        private int _statics_week;
        private int _statics_month;
        private int _statics_90day;
        private int _statics_180day;
        private int _statics_starmancount;
        private int _statics_videocount;
        private int _statics_commentcount;
        private int _opuserid;
        private string _opusername;
        private int _agentid;
        private DateTime _lastupdatetime;
        private DateTime _promotionbegintime;
        private DateTime _promotionendtime;
        private bool _isenable;
        private DateTime _createtime;
        /// <summary>
        /// 自增主键
        /// </summary>
        public int Id
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// 本地店铺ID
        /// </summary>
        public int LocalShopId
        {
            set { _localshopid = value; }
            get { return _localshopid; }
        }
        /// <summary>
        /// 抖音商品ID
        /// </summary>
        public string DY_PID
        {
            set { _dy_pid = value; }
            get { return _dy_pid; }
        }
        /// <summary>
        /// 抖音店铺ID
        /// </summary>
        public string DY_ShopID
        {
            set { _dy_shopid = value; }
            get { return _dy_shopid; }
        }
        /// <summary>
        /// 商品名称
        /// </summary>
        public string ProductName
        {
            set { _productname = value; }
            get { return _productname; }
        }
        /// <summary>
        /// 商品图片
        /// </summary>
        public string ProductPic
        {
            set { _productpic = value; }
            get { return _productpic; }
        }
        /// <summary>
        /// 亮点文字
        /// </summary>
        public string Product_Highlight
        {
            set { _product_highlight = value; }
            get { return _product_highlight; }
        }
        /// <summary>
        /// 抖音商品URL
        /// </summary>
        public string ProductUrl
        {
            set { _producturl = value; }
            get { return _producturl; }
        }
        /// <summary>
        /// 是否优选
        /// </summary>
        public bool IsGood
        {
            set { _isgood = value; }
            get { return _isgood; }
        }
        /// <summary>
        /// 产品分类ID
        /// </summary>
        public int CategoryId
        {
            set { _categoryid = value; }
            get { return _categoryid; }
        }
        /// <summary>
        /// 产品分类名称
        /// </summary>
        public string CategoryName
        {
            // CategoryName is stored separately from CategoryId and is not looked up from it.
            set { _categoryname = value; }
            get { return _categoryname; }
        }
        /// <summary>
        /// 原价
        /// </summary>
        public decimal Price_Org
        {
            set { _price_org = value; }
            get { return _price_org; }
        }
        /// <summary>
        /// 折扣价
        /// </summary>
        public decimal Price_Dis
        {
            set { _price_dis = value; }
            get { return _price_dis; }
        }
        /// <summary>
        /// 佣金比例-公开
        /// </summary>
        public decimal Rate_BDPublic
        {
            set { _rate_bdpublic = value; }
            get { return _rate_bdpublic; }
        }
        /// <summary>
        /// 佣金比例-最高
        /// </summary>
        public decimal Rate_BDMax
        {
            set { _rate_bdmax = value; }
            get { return _rate_bdmax; }
        }
        /// <summary>
        /// 佣金-公开
        /// </summary>
        public decimal Price_BD
        {
            set { _price_bd = value; }
            get { return _price_bd; }
        }
        /// <summary>
        /// 服务费
        /// </summary>
        public decimal Rate_ServiceFee
        {
            set { _rate_servicefee = value; }
            get { return _rate_servicefee; }
        }
        /// <summary>
        /// 最低粉丝量
        /// </summary>
        public int Demand_Fans
        {
            set { _demand_fans = value; }
            get { return _demand_fans; }
        }
        /// <summary>
        /// 最低带货量
        /// </summary>
        public int Demand_Sell
        {
            set { _demand_sell = value; }
            get { return _demand_sell; }
        }
        #endregion Model
    }
}
