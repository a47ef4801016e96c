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
        /// 同 ToSafeString：null 为空字符串
        /// </summary>
        public static string ObjToStr(this object obj)
        {
            return obj.ToSafeString();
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
    }
}
