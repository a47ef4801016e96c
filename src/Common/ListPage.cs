/*
 * Splits a list into fixed-size pages numbered from 0 and walks them in order. The constructor
 * fixes DataTotal and PageCount once. NextPage returns the page at CurrPage and then advances it,
 * and HasNextPage stays true until CurrPage reaches PageCount.
 */
using System.Collections.Generic;
using System.Linq;

namespace TikTokHelper.Common
{
    /// <summary>
    /// 分页器
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class ListPage<T>
    {
        /// <summary>
        /// 总得数据条数
        /// </summary>
        public int DataTotal { get; set; }
        /// <summary>
        /// 总得页数
        /// </summary>
        public int PageCount { get; set; }
        /// <summary>
        /// 当前页号
        /// </summary>
        public int CurrPage { get; set; }
        /// <summary>
        /// 每一页得最大数量
        /// </summary>
        public int PageSize { get; set; }
        /// <summary>
        /// 数据源
        /// </summary>
        private List<T> DataSource { get; set; }

        /// <summary>
        /// 构建类得时候初始化参数
        /// </summary>
        /// <param name="List"></param>
        /// <param name="PageSize"></param>
        /// <param name="CurrPage"></param>
        public ListPage(List<T> List, int PageSize = 4, int CurrPage = 0)
        {
            // Keeps a reference to the caller's list, so later changes to it show up in pages
            // while DataTotal and PageCount keep their constructor values.
            this.DataSource = List ?? new List<T>();
            this.PageSize = PageSize;
            this.CurrPage = CurrPage;
            this.DataTotal = this.DataSource.Count;
            // Rounds up: 10 items with PageSize 4 give (10 + 3) / 4 = 3 pages; a PageSize of 0 or
            // less gives 0 pages.
            this.PageCount = PageSize > 0 ? (this.DataTotal + PageSize - 1) / PageSize : 0;
        }
        /// <summary>
        /// 判断是否还有下一页
        /// </summary>
        public bool HasNextPage
        {
            get
            {
                return CurrPage < PageCount;
            }
        }
        /// <summary>
        /// 获取下一页数据
        /// </summary>
        public List<T> NextPage()
        {
            // From CurrPage 0 with 10 items and PageSize 4, three calls return 4, 4 and 2 items,
            // after which HasNextPage is false.
            var page = getPage(CurrPage);
            CurrPage++;
            return page;
        }
        /// <summary>
        /// 获取指点也的数据
        /// </summary>
        /// <param name="CurrPage"></param>
        /// <returns></returns>
        public List<T> getPage(int CurrPage)
        {
            if (DataSource == null || PageSize <= 0 || CurrPage < 0)
            {
                return new List<T>();
            }
            // The parameter hides the CurrPage property and does not move it. A page past the end,
            // e.g. page 5 for 10 items of 4, returns an empty list.
            return DataSource.Skip(CurrPage * PageSize).Take(PageSize).ToList();
        }
    }
}
