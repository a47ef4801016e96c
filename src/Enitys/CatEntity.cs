/*
 * Carries one tag record as a plain mutable object: each property reads and writes its own private
 * backing field with no checks, conversion or side effects, so whatever a caller assigns is
 * returned unchanged. Nothing ties the fields together, because ParentCatId, CatPath, CatPathName
 * and CatDepth are stored independently, so any caller building or editing the tag hierarchy must
 * keep them consistent itself.
 */
namespace TikTokHelper.Enitys
{
    /// <summary>
    /// 标签类
    /// </summary>
    public class CatEntity
    {
        #region Model
        /// <summary>
        /// Integer fields start at 0 on a new instance, so an unset SchoolId, CatId or ParentCatId
        /// reads as 0 rather than failing.
        /// </summary>
        private int _schoolid;
        private int _catid;
        private int _parentcatid;
        /// <summary>
        /// String fields start as null, not empty, so code reading CatPath or CatPathName should
        /// allow for null before calling string members on them.
        /// </summary>
        private string _catpath;
        private string _catpathname;
        /// <summary>
        /// CatDepth is not derived from CatPath or ParentCatId, and changing either of those leaves
        /// it untouched.
        /// </summary>
        private int _catdepth;
        private string _catname;
        private string _cattitle;
        private string _catdesc;
        /// <summary>
        /// The URL and image fields are kept as raw strings, and no format check is made when they
        /// are assigned.
        /// </summary>
        private string _caturl;
        private string _catbanner;
        private string _catpic;
        private string _caticon;
        /// <summary>
        /// 校区ID
        /// </summary>
        public int SchoolId
        {
            set { _schoolid = value; }
            get { return _schoolid; }
        }
        /// <summary>
        /// 标签ID
        /// </summary>
        public int CatId
        {
            set { _catid = value; }
            get { return _catid; }
        }
        /// <summary>
        /// 父标签ID
        /// </summary>
        public int ParentCatId
        {
            set { _parentcatid = value; }
            get { return _parentcatid; }
        }
        /// <summary>
        /// 路径
        /// </summary>
        public string CatPath
        {
            set { _catpath = value; }
            get { return _catpath; }
        }
        /// <summary>
        /// 标签路径
        /// </summary>
        public string CatPathName
        {
            set { _catpathname = value; }
            get { return _catpathname; }
        }
        /// <summary>
        /// 标签深度
        /// </summary>
        public int CatDepth
        {
            set { _catdepth = value; }
            get { return _catdepth; }
        }
        /// <summary>
        /// 标签名
        /// </summary>
        public string CatName
        {
            set { _catname = value; }
            get { return _catname; }
        }
        /// <summary>
        /// 标题
        /// </summary>
        public string CatTitle
        {
            set { _cattitle = value; }
            get { return _cattitle; }
        }
        /// <summary>
        /// 标签简介
        /// </summary>
        public string CatDesc
        {
            set { _catdesc = value; }
            get { return _catdesc; }
        }
        /// <summary>
        /// 外链URL
        /// </summary>
        public string CatUrl
        {
            set { _caturl = value; }
            get { return _caturl; }
        }
        /// <summary>
        /// 背景图
        /// </summary>
        public string CatBanner
        {
            set { _catbanner = value; }
            get { return _catbanner; }
        }
        /// <summary>
        /// 图片
        /// </summary>
        public string CatPic
        {
            set { _catpic = value; }
            get { return _catpic; }
        }
        /// <summary>
        /// 图标
        /// </summary>
        public string CatIcon
        {
            set { _caticon = value; }
            get { return _caticon; }
        }
        #endregion Model

    }
}
