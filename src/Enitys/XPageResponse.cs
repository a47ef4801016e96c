/*
 * Holds one page of results as untyped objects plus a total count. A local query (DataSource)
 * answers with isRight and jObject: the page as a JSON array and the count of all matching rows.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;

namespace TikTokHelper.Enitys
{
    [Serializable]
    public  class XPageResponse
    {
        public int TotalCount { get; set; }

        public ICollection<object> Data { get; set; }

        /// <summary>
        /// 查询是否成功
        /// </summary>
        public bool isRight { get; set; }

        /// <summary>
        /// 本页数据与总条数
        /// </summary>
        public XPageData jObject { get; set; }

        public XPageData Response => jObject;

        /// <summary>
        /// 本页表格数据
        /// </summary>
        public System.Data.DataTable DataSoure { get; set; }

        /// <summary>
        /// 页码
        /// </summary>
        public int XIndex { get; set; }

        /// <summary>
        /// 文章查询是否成功
        /// </summary>
        public bool IsSuccess { get; set; }

        /// <summary>
        /// 本页文章
        /// </summary>
        public XPageArticles XData { get; set; }

        /// <summary>
        /// 本地分页状态（页码从1开始）
        /// </summary>
        public XPageState Page { get; set; } = new XPageState();
    }

    /// <summary>
    /// 一页文章
    /// </summary>
    public class XPageArticles
    {
        public List<ArticleInfo> pages { get; set; }
    }

    /// <summary>
    /// 分页状态
    /// </summary>
    public class XPageState
    {
        public int PageIndex { get; set; } = 1;
        public int PageSize { get; set; } = 30;
        public int TotalCount { get; set; }
        public int PageCount => Math.Max(1, (TotalCount + PageSize - 1) / PageSize);
        public string Context { get; set; }
    }

    /// <summary>
    /// 本页记录（JSON 数组）与全部页的总条数
    /// </summary>
    public class XPageData
    {
        public JToken DataSource { get; set; }

        public int RecordCount { get; set; }
    }
}
