/*
 * SerializerHelpers 与 HttpHelpers 用到的扩展方法：类型与字符串比较、属性集、安全转字符串、
 * 类型转换、multipart 文件段、流写入。
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;

namespace TikTokHelper.Common
{
    /// <summary>
    /// Small helpers written as extension methods. The IsEquals overloads that take two strings
    /// compare those strings and ignore the Type receiver, while the overloads that take a name or
    /// a Type compare the type itself. ToMultipartObj builds one complete file segment of a
    /// multipart/form-data body, using the Stream.Write(byte[]) helper defined alongside it.
    /// </summary>
    public static class CommonExtensions
    {
        /// <summary>
        /// 按指定规则比较两个字符串（调用者的类型不参与比较）
        /// </summary>
        public static bool IsEquals(this Type type, string a, string b, StringComparison comparisonType)
        {
            // Nulls become "" first, so null equals "" under any comparison type.
            return string.Equals(a ?? "", b ?? "", comparisonType);
        }

        /// <summary>
        /// 不区分大小写比较两个字符串，null 与空串相等
        /// </summary>
        public static bool IsEquals(this Type type, string a, string b)
        {
            return StringHelpers.IsEquals(a, b);
        }

        /// <summary>
        /// 类型全名是否等于指定名称
        /// </summary>
        public static bool IsEquals(this Type type, string fullName)
        {
            // FullName includes the namespace, so "System.String" matches typeof(string) but
            // "String" does not. A null type gives false.
            return type != null && type.FullName == fullName;
        }

        public static bool IsEquals(this Type type, Type other)
        {
            return type == other;
        }

        /// <summary>
        /// 类型的公共属性集
        /// </summary>
        public static IEnumerable<PropertyInfo> GetPropertys(this Type type)
        {
            // Returns public properties only, both instance and static.
            return type.GetProperties();
        }

        /// <summary>
        /// null 返回空串，否则 ToString()
        /// </summary>
        public static string ToStringExtension(this object obj)
        {
            return obj == null ? string.Empty : obj.ToString();
        }

        public static bool EndsWith(this StringBuilder sb, string value)
        {
            if (sb == null || value == null || sb.Length < value.Length) return false;
            // Compares only the tail of the builder, ordinally. For "abc.jpg" and ".jpg" it takes
            // ToString(3, 4). An empty value always gives true.
            return sb.ToString(sb.Length - value.Length, value.Length) == value;
        }

        public static bool IsNullPro(this object obj)
        {
            return obj == null;
        }

        /// <summary>
        /// 把文本转换为 T（可空类型按其基础类型）
        /// </summary>
        public static object ChangeType<T>(this string str)
        {
            // Nullable targets convert to their underlying type, so "42".ChangeType<int?>()
            // returns a boxed int 42. An empty string for a numeric type throws FormatException.
            var type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            return Convert.ChangeType(str, type);
        }

        /// <summary>
        /// 文件的 multipart 段：分隔行、Content-Disposition（字段名 file）、Content-Type、空行、内容、换行
        /// </summary>
        public static byte[] ToMultipartObj(this FileItem file, string boundary)
        {
            // The boundary is passed without leading dashes, and the format adds "--". The
            // filename is inserted as is.
            var head = Encoding.UTF8.GetBytes(string.Format("--{0}\r\nContent-Disposition: form-data; name=\"file\"; filename=\"{1}\"\r\nContent-Type: {2}\r\n\r\n",
                boundary, file.GetFileName(), file.GetMimeType()));
            using (var ms = new MemoryStream())
            {
                ms.Write(head);
                ms.Write(file.GetContent());
                // The trailing CRLF ends the content before the next boundary line. The closing
                // "--boundary--" line is not part of this segment.
                ms.Write(Encoding.UTF8.GetBytes("\r\n"));
                return ms.ToArray();
            }
        }

        /// <summary>
        /// 写入整个字节数组
        /// </summary>
        public static void Write(this Stream stream, byte[] bytes)
        {
            // Writes the whole array, starting at offset 0.
            stream.Write(bytes, 0, bytes.Length);
        }
    }
}
