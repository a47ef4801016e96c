/*
 * 常用扩展方法：JSON 转换、枚举描述、安全字符串、时间戳。
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel;

namespace TikTokHelper
{
    public static class Extensions
    {
        public static string ToJsonString(this object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }

        public static string ToJson(this object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }

        public static T ParseJSONStr<T>(this string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }

        public static string ToSafeString(this object obj)
        {
            return obj == null ? string.Empty : obj.ToString();
        }

        /// <summary>
        /// 枚举成员的 Description，没有时返回成员名
        /// </summary>
        public static string GetEnumDescription(this Enum value)
        {
            var field = value.GetType().GetField(value.ToString());
            var attr = field == null ? null : (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));
            return attr == null ? value.ToString() : attr.Description;
        }

        /// <summary>
        /// 距 1970-01-01 UTC 的毫秒数
        /// </summary>
        public static long GetTimestampInMillis(this DateTime time)
        {
            return (long)(time.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds;
        }
    
        public static bool IsNullOrEmpty(this string value)
        {
            return string.IsNullOrEmpty(value);
        }

        /// <summary>
        /// 空引用、空串或空集合为 true
        /// </summary>
        public static bool IsNull(this object obj)
        {
            return obj == null || (obj is string s && s.Length == 0) || (obj is System.Collections.ICollection c && c.Count == 0);
        }

        /// <summary>
        /// UTF-8 字节的十六进制串（用作临时文件名）
        /// </summary>
        public static string HexEncode(this string value)
        {
            return BitConverter.ToString(System.Text.Encoding.UTF8.GetBytes(value ?? "")).Replace("-", "");
        }

        /// <summary>
        /// yyyy-MM-dd HH:mm:ss
        /// </summary>
        public static string ToStandardTimeString(this DateTime time)
        {
            return time.ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>
        /// 列表转为 DataTable：每个公开属性一列（可空类型取其基础类型）
        /// </summary>
        public static System.Data.DataTable ToDataTable<T>(this System.Collections.Generic.IEnumerable<T> list)
        {
            var table = new System.Data.DataTable(typeof(T).Name);
            var props = typeof(T).GetProperties();
            foreach (var p in props)
            {
                table.Columns.Add(p.Name, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType);
            }
            foreach (var item in list)
            {
                var row = table.NewRow();
                foreach (var p in props)
                {
                    row[p.Name] = p.GetValue(item) ?? DBNull.Value;
                }
                table.Rows.Add(row);
            }
            return table;
        }

        /// <summary>
        /// 表格绑定列表
        /// </summary>
        public static void BindSourceList(this System.Windows.Forms.DataGridView grid, System.Collections.IList list)
        {
            grid.DataSource = null;
            grid.DataSource = list;
        }

        /// <summary>
        /// 空引用为 true
        /// </summary>
        public static bool Null(this object obj)
        {
            return obj == null;
        }

        public static string ObjToStr(this object obj)
        {
            return obj == null ? string.Empty : obj.ToString();
        }

        /// <summary>
        /// 转为整数，转不了时为 0
        /// </summary>
        public static int ObjToInt(this object obj)
        {
            return obj != null && int.TryParse(obj.ToString(), out var n) ? n : 0;
        }

        public static Newtonsoft.Json.Linq.JObject ToJObj(this string json)
        {
            return Newtonsoft.Json.Linq.JObject.Parse(json);
        }

        /// <summary>
        /// JSON 数组转列表，空串为空列表
        /// </summary>
        public static System.Collections.Generic.List<T> JsonToListObj<T>(this string json)
        {
            return string.IsNullOrEmpty(json) ? new System.Collections.Generic.List<T>() : JsonConvert.DeserializeObject<System.Collections.Generic.List<T>>(json) ?? new System.Collections.Generic.List<T>();
        }

        public static int ObjectToInt(this object obj)
        {
            return obj.ObjToInt();
        }

        /// <summary>
        /// 转为时间，转不了时为 DateTime.MinValue
        /// </summary>
        public static DateTime ObjectToDate(this object obj)
        {
            return obj is DateTime d ? d : DateTime.TryParse(obj.ObjToStr(), out var t) ? t : DateTime.MinValue;
        }
    }
}
