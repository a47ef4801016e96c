/*
 * 本地数据分页查询：按 QueryRequest 的条件过滤、排序、分页本地账号数据，
 * 结果以 JSON 数组放在 XPageResponse.jObject.DataSource，总条数在 RecordCount。
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using TikTokHelper.Enitys;
using TikTokHelper.V2.DataMehtodHelper;

namespace TikTokHelper.V2.Runtimes
{
    public static class DataSource
    {
        /// <summary>
        /// T must match the element type of the account list, or the cast yields null and the call
        /// reports failure. Filters apply in the order the request lists them. Paging runs after
        /// every filter, wherever LIMIT appears.
        /// </summary>
        public static XPageResponse GetPageDataSource<T>(QueryRequest request)
        {
            try
            {
                // 目前只有账号存在本地
                var rows = DouYinModel.SelectAllAccountList() as IEnumerable<T>;
                if (rows == null) return new XPageResponse { isRight = false };

                // A pageSize of 0 means no paging, so the whole filtered list is returned.
                // pageIndex is 1-based.
                int pageSize = 0, pageIndex = 1;
                // Children of all control groups are flattened, so grouping has no effect here.
                // Each child narrows or reorders the running result.
                foreach (var c in request.Controls.SelectMany(p => p.Children))
                {
                    switch (c.Operate)
                    {
                        case KeyOperate.AND:
                            // Compares the string forms exactly. Convert.ToString of null gives an
                            // empty string, so a missing or null field matches only an empty
                            // RawValue.
                            rows = rows.Where(r => Convert.ToString(Value(r, c.Key.ToString())) == Convert.ToString(c.RawValue)).ToList();
                            break;
                        case KeyOperate.LIKE:
                            // Key may be a string array to search several fields. A row matches if
                            // any of those fields contains the word, ignoring case. An empty word
                            // matches every row, because IndexOf of an empty string is 0.
                            var keys = c.Key as string[] ?? new[] { c.Key.ToString() };
                            var word = Convert.ToString(c.RawValue);
                            rows = rows.Where(r => keys.Any(k => Convert.ToString(Value(r, k)).IndexOf(word, StringComparison.OrdinalIgnoreCase) >= 0)).ToList();
                            break;
                        case KeyOperate.ORDER:
                            // Only the exact text DESC sorts descending; anything else, including
                            // lowercase desc, sorts ascending. Comparer.Default puts null before
                            // any value.
                            rows = Convert.ToString(c.RawValue) == "DESC"
                                ? rows.OrderByDescending(r => Value(r, c.Key.ToString()), Comparer<object>.Create(Comparer.Default.Compare)).ToList()
                                : rows.OrderBy(r => Value(r, c.Key.ToString()), Comparer<object>.Create(Comparer.Default.Compare)).ToList();
                            break;
                        case KeyOperate.LIMIT:
                            // Key 0 sets the page size; any other key sets the page index, clamped
                            // to at least 1. Example: size 20 and index 3 skip 40 rows and take up
                            // to 20.
                            if (Convert.ToInt32(c.Key) == 0) pageSize = Convert.ToInt32(c.RawValue);
                            else pageIndex = Math.Max(1, Convert.ToInt32(c.RawValue));
                            break;
                    }
                }

                // TotalCount and RecordCount both hold the filtered count before paging.
                var all = rows.ToList();
                var page = pageSize > 0 ? all.Skip((pageIndex - 1) * pageSize).Take(pageSize).ToList() : all;
                return new XPageResponse
                {
                    isRight = true,
                    TotalCount = all.Count,
                    jObject = new XPageData { DataSource = JArray.FromObject(page), RecordCount = all.Count }
                };
            }
            catch (Exception ex)
            {
                // Any exception, such as a non-numeric LIMIT value or sort values that cannot be
                // compared, is logged and returned as isRight = false.
                AppLogHelper.ErrorWithNoWrite("本地数据查询失败：" + ex);
                return new XPageResponse { isRight = false };
            }
        }

        /// <summary>
        /// 记录的字段值，没有该字段时为 null
        /// </summary>
        private static object Value(object row, string field)
        {
            // Reflection looks up a public instance property by its exact, case-sensitive name.
            return row.GetType().GetProperty(field)?.GetValue(row);
        }
    }
}
