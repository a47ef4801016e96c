/*
 * 账号的话题和位置数据：程序目录下 dyserver\db\Tags.json、Pois.json，按账号查询，返回 DataTable。
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;

namespace TikTokHelper.DataSet
{
    public class AccountDataSet
    {
        private class Tag
        {
            /// <summary>
            /// The property names match the JSON keys and the column names passed to ToTable, which
            /// finds properties by column name.
            /// </summary>
            public string uid { get; set; }
            public string cid { get; set; }
            public string hashtag { get; set; }
        }

        private class Poi
        {
            public string uid { get; set; }
            public string PoiId { get; set; }
            public string PoiName { get; set; }
        }

        /// <summary>
        /// Reads the file again on every call. A missing file, or a file whose content is JSON
        /// null, gives an empty list.
        /// </summary>
        private static List<T> Read<T>(string name)
        {
            var file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dyserver", "db", name);
            return File.Exists(file) ? JsonConvert.DeserializeObject<List<T>>(File.ReadAllText(file)) ?? new List<T>() : new List<T>();
        }

        private static DataTable ToTable<T>(IEnumerable<T> rows, params string[] columns)
        {
            var table = new DataTable();
            foreach (var c in columns) table.Columns.Add(c);
            // Every column name must be a property of T, or GetProperty returns null and the call
            // throws. Values are added to the row in column order.
            foreach (var r in rows) table.Rows.Add(columns.Select(c => typeof(T).GetProperty(c).GetValue(r)).ToArray());
            return table;
        }

        /// <summary>
        /// 账号的话题，keyword 为空时全部
        /// </summary>
        public DataTable FindTags(string uid, string keyword)
        {
            // uid must match exactly. keyword is a case-sensitive substring of hashtag, and an
            // empty keyword returns all of the account's topics. A null hashtag never matches a
            // non-empty keyword.
            var rows = Read<Tag>("Tags.json").Where(t => t.uid == uid && (string.IsNullOrEmpty(keyword) || (t.hashtag ?? "").Contains(keyword)));
            return ToTable(rows, "cid", "hashtag");
        }

        public DataTable GetPoi(string uid)
        {
            // A null keyword returns every place stored for the account.
            return FindPois(uid, null);
        }

        public DataTable FindPois(string uid, string keyword)
        {
            var rows = Read<Poi>("Pois.json").Where(p => p.uid == uid && (string.IsNullOrEmpty(keyword) || (p.PoiName ?? "").Contains(keyword)));
            return ToTable(rows, "PoiId", "PoiName");
        }

        public string GetPoiId(string uid, string poiName)
        {
            // Both uid and name must match exactly. The first match's id is returned, or null when
            // nothing matches.
            return Read<Poi>("Pois.json").FirstOrDefault(p => p.uid == uid && p.PoiName == poiName)?.PoiId;
        }

        public string GetPoiName(string uid, string poiId)
        {
            // Reverse of GetPoiId: the name of the first place whose id matches, or null.
            return Read<Poi>("Pois.json").FirstOrDefault(p => p.uid == uid && p.PoiId == poiId)?.PoiName;
        }
    }

    /// <summary>
    /// 下拉框绑定 DataTable
    /// </summary>
    public static class ComboBoxDataExtends
    {
        public static void LoadDataSet(this System.Windows.Forms.ComboBox combo, DataTable table, string valueMember, string displayMember)
        {
            // DataSource is cleared first so that DisplayMember and ValueMember are set before the
            // new table is bound.
            combo.DataSource = null;
            combo.DisplayMember = displayMember;
            combo.ValueMember = valueMember;
            combo.DataSource = table;
        }

        public static string GetSelectValue(this System.Windows.Forms.ComboBox combo)
        {
            // Null when nothing is selected.
            return combo.SelectedValue?.ToString();
        }
    }
}
