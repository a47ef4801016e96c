/*
 * DataSet/DataTable 小工具：查询结果是否可用、按列名转成实体列表。
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace TikTokHelper.Utilitys
{
    public static class DataExtensions
    {
        /// <summary>
        /// 有第一张表
        /// </summary>
        public static bool IsOk(this System.Data.DataSet ds) => ds != null && ds.Tables.Count > 0;

        /// <summary>
        /// 每行按同名属性生成一个实体
        /// </summary>
        public static List<T> DataTableToList<T>(this DataTable table) where T : new()
        {
            var list = new List<T>();
            foreach (DataRow row in table.Rows)
            {
                var item = new T();
                foreach (DataColumn col in table.Columns)
                {
                    var prop = typeof(T).GetProperty(col.ColumnName);
                    if (prop != null && row[col] != DBNull.Value)
                        prop.SetValue(item, Convert.ChangeType(row[col], prop.PropertyType));
                }
                list.Add(item);
            }
            return list;
        }
    }
}
