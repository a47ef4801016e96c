/*
 * Converts between objects and data: ADO.NET rows from a DbDataReader or DataTable are mapped onto
 * properties of T by name, JSON and XML text are parsed through Newtonsoft.Json and XmlSerializer,
 * and objects or reader rows are written back out as JSON or XML. Reflection helpers at the top
 * find properties by name with a chosen string comparison and read or set their values. The row
 * mappers share one rule set: null and DBNull cells are skipped, dictionary-typed and other
 * class-typed properties become nested objects, and value types go through Convert.ChangeType.
 * Reader-based methods close the reader when done unless told otherwise.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;

namespace TikTokHelper.Common
{
    /// <summary>
    /// 序列化相关操作
    /// </summary>
    public static class SerializerHelpers
    {
        #region 通用辅助

        /// <summary>
        /// 属性缓存集合
        /// </summary>
        private static ConcurrentDictionary<string, PropertyInfo[]> PropertieConfigs = new ConcurrentDictionary<string, PropertyInfo[]>();
        /// <summary>
        /// 获取实体类型的属性集
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static PropertyInfo[] GetProperties(this Type type)
        {
            // A null type gives null. Entries are keyed by FullName and never removed, so each
            // property array is built once and then shared by every later caller, who must not
            // modify it.
            if (type == null) return null;
            PropertyInfo[] propertys;
            Type key = type;
            // ContainsKey then TryGetValue is two steps; if two threads miss at once both build
            // the array and TryAdd keeps the first, which is harmless because both arrays hold the
            // same properties.
            if (PropertieConfigs.ContainsKey(key.FullName))
            {
                PropertieConfigs.TryGetValue(key.FullName, out propertys);
                return propertys;
            }
            // type.GetProperties() binds to Type's own instance method, which wins over this
            // extension in overload resolution, so there is no recursion; it returns the public
            // properties.
            propertys = type.GetProperties();
            PropertieConfigs.TryAdd(type.FullName, propertys);
            return propertys;
        }

        /// <summary>
        /// 获取实体类型指定的属性名
        /// </summary>
        /// <param name="type">实体类型</param>
        /// <param name="name">属性名</param>
        /// <param name="comparisonType">字体字符比较规则类型,默认为不区分大小写</param>
        /// <returns>属性信息:PropertyInfo</returns>
        public static PropertyInfo GetProperty(this Type type, string name, StringComparison comparisonType = StringComparison.CurrentCultureIgnoreCase)
        {
            if (type == null) return null;
            PropertyInfo[] propertys = type.GetProperties();
            // Also calls reflection's Type.GetProperties(); returns the first property whose name
            // passes IsEquals under comparisonType, or null when none does.
            return propertys.FirstOrDefault(p => p != null && typeof(string).IsEquals(p.Name, name, comparisonType));
        }

        /// <summary>
        /// 获取实体类型的指定属性的值
        /// </summary>
        /// <param name="entity">对象实体</param>
        /// <param name="name">属性名</param>
        /// <param name="format">string类型的字符格式,默认为{0}原值 </param>
        /// <param name="comparisonType">字体字符比较规则类型,默认为不区分大小写</param>
        /// <returns></returns>
        public static string GetPropertyStringValue(this object entity, string name, string format = "{0}", StringComparison comparisonType = StringComparison.CurrentCultureIgnoreCase)
        {
            // entity must not be null, since GetType() on null throws NullReferenceException.
            PropertyInfo prop = entity.GetType().GetPropertys().FirstOrDefault(p => p != null && typeof(string).IsEquals(p.Name, name, comparisonType));
            if (prop != null)
            {
                object obj = prop.GetValue(entity, null);
                // A null property value returns null, not an empty string.
                if (obj == null) return null;
                // format is applied only to string values, checked by type name: with format
                // "[{0}]" a value "abc" gives "[abc]", while an int 5 ignores the format.
                string sobjtype = obj.GetType().ToString();
                if (sobjtype == typeof(System.String).ToString())
                {
                    if (!string.IsNullOrWhiteSpace(format)) obj = string.Format(format, obj);
                }
                return obj.ToStringExtension();
            }
            else
                return null;
        }

        /// <summary>
        /// 获取实体类型的指定属性的值
        /// </summary>
        /// <param name="entity">对象实体</param>
        /// <param name="name">属性名</param>
        /// <param name="comparisonType">字体字符比较规则类型,默认为不区分大小写</param>
        /// <returns></returns>
        public static object GetPropertyValue(this object entity, string name, StringComparison comparisonType = StringComparison.CurrentCultureIgnoreCase)
        {
            // A null entity, or a name that IsEquals treats as equal to empty, gives null;
            // otherwise the found property, possibly null, goes to the PropertyInfo overload.
            if (entity == null || typeof(String).IsEquals(name, String.Empty)) return null;
            PropertyInfo prop = entity.GetType().GetPropertys().FirstOrDefault(p => p != null && typeof(string).IsEquals(p.Name, name, comparisonType));
            return GetPropertyValue(entity, prop);
        }

        /// <summary>
        /// 获取实体类型的指定属性的值
        /// </summary>
        /// <param name="entity">对象实体</param>
        /// <param name="property">属性</param>
        /// <param name="comparisonType">关键字中的字母大小写规则</param>
        /// <returns></returns>
        public static object GetPropertyValue(this object entity, PropertyInfo property, System.StringComparison comparisonType = StringComparison.CurrentCultureIgnoreCase)
        {
            // A null entity or property yields null, so a failed name lookup ends as null instead
            // of throwing.
            if (entity == null || property == null) return null;
            return property.GetValue(entity, null);
        }
        /// <summary>
        /// 对象实体是否设置指定属性的值
        /// </summary>
        /// <param name="entity">对象实体</param>
        /// <param name="name">属性名</param>
        /// <param name="value">值</param>
        /// <param name="comparisonType">字体字符比较规则类型,默认为不区分大小写</param>
        /// <returns>true,false</returns>
        public static bool SetPropertyValue<T>(this T entity, string name, object value, StringComparison comparisonType = StringComparison.CurrentCultureIgnoreCase) where T : class
        {
            // Returns false for a null entity, an empty name or no writable matching property, and
            // true once a value is stored.
            if (entity == null || typeof(String).IsEquals(name, String.Empty)) return false;
            var prop = (from p in entity.GetType().GetPropertys() where p != null && typeof(string).IsEquals(p.Name, name, comparisonType) select p).FirstOrDefault();
            if (prop != null && prop.CanWrite)
            {
                // Only a property declared with the IDictionary<,> interface itself takes this
                // path; one typed as a concrete Dictionary<,> is assigned directly below.
                if (prop.PropertyType.IsGenericType && prop.PropertyType.GetGenericTypeDefinition() == typeof(IDictionary<,>))
                {
                    // Here value is a sequence of key/value pairs of any types, and the current
                    // property value a dictionary, or null, for which a new Dictionary of the
                    // property's key and value types is made.
                    var arraykvs = ((System.Collections.IEnumerable)value).Cast<dynamic>();
                    var dicvalue = (System.Collections.IDictionary)(prop.GetValue(entity, null) ?? Activator.CreateInstance(typeof(Dictionary<,>).MakeGenericType(prop.PropertyType.GetGenericArguments())));
                    foreach (var item in arraykvs)
                    {
                        // Merges instead of replacing: existing keys get the new value, new keys
                        // are added and other keys stay, so {a:1} merged with [a:2, b:3] becomes
                        // {a:2, b:3}.
                        if (dicvalue.Contains(item.Key))
                            dicvalue[item.Key] = item.Value;
                        else
                            dicvalue.Add(item.Key, item.Value);
                    }
                    // Writes back the dictionary that was just updated in place (the same instance
                    // when the property already held one).
                    prop.SetValue(entity, dicvalue, null);
                }
                else
                    prop.SetValue(entity, value, null);
                return true;
            }
            return false;
        }

        /// <summary>
        /// 获取数据阅读器的属性集
        /// </summary>
        /// <param name="dr"></param>
        /// <param name="lowerOrUpper"></param>
        /// <returns></returns>
        public static List<String> GetDataReaderFields(IDataReader dr, bool? lowerOrUpper = false)
        {
            // A null reader yields an empty list rather than null.
            List<String> fieldnames = new List<string>();
            if (dr != null)
            {
                for (int i = 0; i < dr.FieldCount; i++)
                {
                    // lowerOrUpper picks the case: null keeps names as reported, true lowercases,
                    // and false, the default, uppercases, so a column UserName becomes USERNAME by
                    // default.
                    if (lowerOrUpper == null)
                        fieldnames.Add(dr.GetName(i));
                    else
                    {
                        string fieldname = (bool)lowerOrUpper ? dr.GetName(i).ToLower() : dr.GetName(i).ToUpper();
                        fieldnames.Add(fieldname);
                    }
                }
            }
            return fieldnames;
        }

        #endregion

        #region XDatareader反序列化

        /// <summary>
        /// DataReader反序列化为对象集合
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="ddr"></param>
        /// <returns></returns>
        public static List<T> Deserializes<T>(DbDataReader ddr) where T : class
        {
            List<T> entitys = new List<T>();
            // A null reader gives an empty list.
            if (ddr == null) return entitys;
            var propertys = typeof(T).GetProperties();
            // Names arrive uppercased by default and are lowercased here to match the lowercased
            // property names used in Deserialize.
            var fields = GetDataReaderFields(ddr).Select(p => p.ToLower()).ToList();
            while (ddr.Read())
            {
                // isRead is true because the loop already advanced the reader, and
                // isCloseDataReader false keeps it open for the next row; properties and field
                // names are computed once for all rows.
                entitys.Add(Deserialize<T>(ddr, propertys, fields, true, false));
            }
            // The reader is closed only after the last row has been read.
            if (ddr != null && !ddr.IsClosed) ddr.Close();
            return entitys;
        }

        /// <summary>
        /// DataReader反序列化为对象实体
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="ddr">必须使用DataReader.Read()对DR进行初始化</param>
        /// <param name="propertys">实体类型的属性集合</param>
        /// <param name="fields">DataReader的字段索引集合</param>
        /// <param name="isRead">是否已经进行了DataReader.Read()操作</param>
        /// <param name="isCloseDataReader">反序列化之后是否关闭DataReader</param>
        /// <returns></returns>
        public static T Deserialize<T>(DbDataReader ddr, PropertyInfo[] propertys = null, List<string> fields = null,
            bool isRead = false, bool isCloseDataReader = true) where T : class
        {
            // Activator.CreateInstance needs a public parameterless constructor on T and throws
            // MissingMethodException otherwise, even before ddr is checked.
            T t = (T)Activator.CreateInstance(typeof(T));
            if (t == null || ddr == null) return null;
            // When the caller has not advanced the reader, one Read() is done here, and no row
            // left returns null.
            if (!isRead && ddr.Read() == false)
            {
                if (isCloseDataReader && !ddr.IsClosed) ddr.Close();
                return null;
            }
            if (propertys == null) propertys = typeof(T).GetProperties();
            // The defaults let a single call stand alone; callers looping over rows should pass
            // these in so they are not rebuilt per row.
            if (fields == null) fields = GetDataReaderFields(ddr).Select(p => p.ToLower()).ToList();
            foreach (PropertyInfo p in propertys.Where(p => p != null))
            {
                string pname = p.Name;
                // Matching uses the lowercased, trimmed property name against the lowercased field
                // list, so a property UserId matches a column USERID or userid.
                string pnamel = pname.ToLower().Trim();
                if (fields.Contains(pnamel))
                {
                    // The reader is indexed by that lowercased name.
                    var obj = ddr[pnamel];
                    // Null and DBNull cells are skipped, leaving the property at the value the
                    // constructor gave it.
                    if (obj != null && obj != DBNull.Value)
                    {
                        // A property typed exactly as IDictionary<K,V> is filled by
                        // SystemHelpers.ObjectToDictionary, closed over the property's own key and
                        // value types and invoked by reflection.
                        if (p.PropertyType.IsGenericType && p.PropertyType.GetGenericTypeDefinition() == typeof(IDictionary<,>))
                        {
                            Type[] kevtypes = p.PropertyType.GetGenericArguments();
                            MethodInfo method = typeof(SystemHelpers).GetMethod("ObjectToDictionary",
                                    new Type[] { typeof(object) })
                                .GetGenericMethodDefinition()
                                .MakeGenericMethod(kevtypes);
                            var entity = method.Invoke(null, new object[] { obj });
                            p.SetValue(t, entity, null);
                        }
                        else
                        {
                            // Strings receive the cell's text through ToStringExtension; other
                            // classes are built by parsing that text as JSON, e.g. a cell holding
                            // [1,2] into a List<int> property.
                            if (p.PropertyType.IsClass || p.PropertyType.IsEquals("System.Object"))
                            {
                                if (p.PropertyType.Equals(typeof(string)) || p.PropertyType == typeof(DateTime))
                                    p.SetValue(t, obj.ToStringExtension(), null);
                                else
                                    p.SetValue(t, DeserializeByJson(obj.ToStringExtension(), p.PropertyType), null);
                            }
                            else
                            {
                                Type pt = p.PropertyType;
                                // Nullable types convert to their underlying type: an Int64 cell
                                // of 5 into an int? property runs Convert.ChangeType(5L,
                                // typeof(int)) and stores 5; a value outside the target range
                                // throws OverflowException.
                                Type underlyingType = Nullable.GetUnderlyingType(pt);
                                object value = Convert.ChangeType(obj, underlyingType ?? pt);
                                p.SetValue(t, value, null);
                            }
                        }
                    }
                }
            }
            // Closes the reader only when isCloseDataReader is true, the default for standalone
            // calls.
            if (isCloseDataReader && !ddr.IsClosed) ddr.Close();
            return t;
        }

        /// <summary>
        /// DataTable反序列化为对象实体集合
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="table"></param>
        /// <returns></returns>
        public static List<T> Deserializes<T>(DataTable table) where T : class, new()
        {
            List<T> entitys = new List<T>();//保存对象的List
            // A null table or one without rows gives an empty list.
            if (table == null || table.Rows.Count <= 0) return entitys;
            entitys = Deserializes<T>(table.Rows.Cast<DataRow>());

            return entitys;
        }
        /// <summary>
        /// 指定数据行集合反序列化Json为实体集合
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="rows"></param>
        /// <returns></returns>
        public static List<T> Deserializes<T>(IEnumerable<DataRow> rows) where T : class, new()
        {
            List<T> entitys = new List<T>();//保存对象的List
            // Count() enumerates the rows once to test for emptiness, and the query below
            // enumerates them again.
            if (rows == null || rows.Count() <= 0) return entitys;
            // Each row is mapped with default arguments, so T's properties and the column names
            // are looked up again for every row.
            entitys = (from d in rows select Deserialize<T>(d)).ToList();
            return entitys;
        }

        /// <summary>
        /// 返回List第一个对象实体
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list"></param>
        /// <returns></returns>
        public static T First<T>(IEnumerable<T> list) where T : class
        {
            // An empty but non-null list makes Enumerable.ElementAt throw
            // ArgumentOutOfRangeException.
            return ElementAt(list, 0);
        }

        /// <summary>
        /// 返回List的某个对象实体
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public static T ElementAt<T>(IEnumerable<T> list, int index = 0) where T : class
        {
            if (list != null)
            {
                // Negative indexes are clamped to 0, so -3 returns the first element, while an
                // index past the end still throws; list.ElementAt binds to Enumerable.ElementAt
                // because this method is not an extension.
                index = index < 0 ? 0 : index;
                return list.ElementAt(index);
            }
            // A null list yields null.
            return default(T);
        }

        /// <summary>
        /// DataRow反序列化为实体对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="row"></param>
        /// <param name="propertys">属性集合</param>
        /// <param name="fields">字段集合</param>
        /// <param name="fieldsExclude">排除的字段集合</param>
        /// <returns></returns>
        public static T Deserialize<T>(DataRow row, PropertyInfo[] propertys = null, List<string> fields = null, List<string> fieldsExclude = null) where T : class, new()
        {
            T entity = new T();//对象实体,通过反射创建对象实体           
            if (propertys == null) propertys = typeof(T).GetProperties();
            // Column names keep their original case (lowerOrUpper null), and List.Contains
            // compares exactly, so a property Name matches a column Name but not NAME.
            if (fields == null) fields = row.GetDataColumnNames(null);
            foreach (PropertyInfo p in propertys.Where(p => p != null))
            {
                string columnName = p.Name;
                if (fields.Contains(columnName))
                {
                    // Columns listed in fieldsExclude are skipped even when a property matches,
                    // using the same exact-case comparison.
                    if (fieldsExclude != null && fieldsExclude.Contains(columnName)) continue;
                    object cellValue = row[columnName];
                    if (cellValue != null && cellValue != DBNull.Value)
                    {
                        // A string property receives the cell object as is, so the column must
                        // already hold a string; any other class-typed property is built by
                        // parsing the cell text as JSON.
                        if (p.PropertyType.IsClass || p.PropertyType.IsEquals("System.Object"))
                        {
                            if (p.PropertyType.IsPrimitive || p.PropertyType.IsEquals(typeof(Decimal)) ||
                               p.PropertyType.IsEquals(typeof(String)) || p.PropertyType.IsEquals(typeof(DateTime)) || p.PropertyType.IsEquals(typeof(DateTime?)) ||
                                p.PropertyType.IsEquals(typeof(Int16)) || p.PropertyType.IsEquals(typeof(Int16?)) || p.PropertyType.IsEquals(typeof(Int32)) || p.PropertyType.IsEquals(typeof(Int32?)) || p.PropertyType.IsEquals(typeof(Int64)) || p.PropertyType.IsEquals(typeof(Int64?)) ||
                                 p.PropertyType.IsEquals(typeof(float)) || p.PropertyType.IsEquals(typeof(double)) || p.PropertyType.IsEquals(typeof(decimal)) || p.PropertyType.IsEquals(typeof(float?)) || p.PropertyType.IsEquals(typeof(double?)) || p.PropertyType.IsEquals(typeof(decimal?)))
                                p.SetValue(entity, cellValue, null);
                            else
                                p.SetValue(entity, DeserializeByJson(cellValue.ToStringExtension(), p.PropertyType), null);
                        }
                        else
                        {
                            // Value types convert only when the cell's runtime type differs by
                            // full name: an Int32 cell into a long property becomes Int64, and
                            // into an int? property it converts to the underlying Int32.
                            Type value = cellValue.GetType();
                            if (value.FullName != p.PropertyType.FullName)
                                cellValue = Convert.ChangeType(cellValue, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType);
                            p.SetValue(entity, cellValue, null);
                        }
                    }
                }
            }
            return entity;//返回实体对象
        }

        /// <summary>
        /// 获取数据行的属性集
        /// </summary>
        /// <param name="row"></param>
        /// <param name="lowerOrUpper"></param>
        /// <returns></returns>
        public static List<String> GetDataColumnNames(this DataRow row, bool? lowerOrUpper = false)
        {
            // A null row gives null; otherwise the names come from the row's table.
            if (row == null) return null;
            return GetDataColumnNames(row.Table, lowerOrUpper);
        }

        /// <summary>
        /// 获取数据集的属性集
        /// </summary>
        /// <param name="table"></param>
        /// <param name="lowerOrUpper"></param>
        /// <returns></returns>
        public static List<string> GetDataColumnNames(this DataTable table, bool? lowerOrUpper = false)
        {
            // Returns null, not an empty list, when the table is null or has no columns.
            if (table == null || table.Columns.Count <= 0) return null;
            DataColumnCollection columns = table.Columns;
            List<string> columnNames = new List<string>();
            foreach (DataColumn column in columns)
            {
                // Same case rule as GetDataReaderFields: null keeps names, true lowercases, false,
                // the default, uppercases.
                if (lowerOrUpper == null)
                    columnNames.Add(column.ColumnName);
                else
                    columnNames.Add((bool)lowerOrUpper ? column.ColumnName.ToLower() : column.ColumnName.ToUpper());
            }
            return columnNames;
        }
        #endregion

        #region 反序列化为JSON
        /// <summary>
        /// 反序列化为Json实体
        /// </summary>
        /// <param name="json"></param>
        /// <param name="type"></param>
        /// <param name="converters"></param>
        /// <returns></returns>
        public static object DeserializeByJson(string json, Type type = null, params JsonConverter[] converters)
        {
            // A null string gives null. With type null, Newtonsoft returns a JToken tree such as a
            // JObject or JArray instead of a typed object.
            if (json == null) return null;
            // An empty converters array selects the overload without converters.
            return converters.Length <= 0 ? JsonConvert.DeserializeObject(json, type) :
                 JsonConvert.DeserializeObject(json, type, converters);
        }

        /// <summary>
        /// 反序列化为Json实体
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="json"></param>
        /// <param name="converters"></param>
        /// <returns></returns>
        public static T DeserializeByJson<T>(string json, params JsonConverter[] converters)
        {
            // A null string gives default(T): null for reference types, zero or false for value
            // types.
            if (json == null) return default(T);
            return converters.Length <= 0 ? JsonConvert.DeserializeObject<T>(json) :
                JsonConvert.DeserializeObject<T>(json, converters);
        }

        #endregion

        #region 反序列化为XML

        /// <summary>
        /// 解析xml
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="xml"></param>
        /// <returns></returns>
        public static T DeserializeByXml<T>(XmlDocument xml)
        {
            // The document is written back out through InnerXml and parsed again; XmlSerializer
            // throws InvalidOperationException when the root element does not fit T.
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            return (T)serializer.Deserialize(System.Xml.XmlReader.Create(new System.IO.StringReader(xml.InnerXml)));
        }

        /// <summary>
        /// 解析xml
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="xml"></param>
        /// <returns></returns>
        public static T DeserializeByXml<T>(XDocument xml)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            // The XDocument becomes text through ToStringExtension before parsing.
            return (T)serializer.Deserialize(System.Xml.XmlReader.Create(new System.IO.StringReader(xml.ToStringExtension())));
        }

        /// <summary>
        /// 解析xml
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="xml"></param>
        /// <returns></returns>
        public static T DeserializeByXml<T>(string xml)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            // xml must be the whole document text; null makes the StringReader constructor throw
            // ArgumentNullException.
            return (T)serializer.Deserialize(System.Xml.XmlReader.Create(new System.IO.StringReader(xml)));
        }
        #endregion

        #region 序列化为Json/xml

        /// <summary>
        /// 变换DataReader为Json
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        public static string DataReaderToJsons(IDataReader dr)
        {
            // A null reader gives null rather than an empty array.
            if (dr == null) return null;
            IList<Int32> iListCols = new List<Int32>();
            DataTable dtDataSchema = dr.GetSchemaTable();
            // Visible columns are collected from the last ordinal down to 0, so each JSON object
            // lists them in reverse: columns Id, Name give {"Name":...,"Id":...}. A column is kept
            // when the schema has no IsHidden column, its IsHidden is null, or it is false.
            for (Int32 i = dr.FieldCount - 1; i >= 0; i--)
            {
                if (!dtDataSchema.Columns.Contains("IsHidden") || dtDataSchema.Rows[i].IsNull("IsHidden") || !(bool)dtDataSchema.Rows[i]["IsHidden"])
                {
                    iListCols.Add(i);
                }
            }

            StringBuilder strJson = new StringBuilder();
            strJson.Append("[");
            // Each row becomes one object followed by a comma; the comma after the last object is
            // dropped after the loop, and a reader with no rows gives [].
            while (dr.Read())
            {
                strJson.Append("{");
                for (Int32 i = 0; i < iListCols.Count(); i++)
                {
                    strJson.Append("\"");
                    strJson.Append(dr.GetName(iListCols[i]));
                    strJson.Append("\":");
                    string strValue = dr.GetValue(iListCols[i]).ToStringExtension();
                    string strType = dr.GetFieldType(iListCols[i]).ToString();
                    // The column's .NET type name decides how the value is written.
                    switch (strType)
                    {
                        case "System.String":
                        case "System.DateTime":
                            // String and DateTime cells are trimmed; text matching true or false
                            // by StringHelpers.IsEquals becomes a bare JSON boolean, and anything
                            // else is quoted after passing through Encrypted.ToJson.
                            strValue = string.IsNullOrWhiteSpace(strValue) ? string.Empty : strValue.ToStringExtension().Trim();
                            if (StringHelpers.IsEquals(strValue, "true"))
                            {
                                strJson.Append("true");
                                break;
                            }
                            if (StringHelpers.IsEquals(strValue, "false"))
                            {
                                strJson.Append("false");
                                break;
                            }
                            strJson.Append("\"" + Encrypted.ToJson(strValue.ToStringExtension()) + "\"");
                            break;
                        case "System.Boolean":
                            // Boolean cells are lowercased, True to true, and blank text becomes
                            // false.
                            strValue = string.IsNullOrWhiteSpace(strValue) ? "false" : strValue.ToLower().Trim();
                            strJson.Append(strValue);
                            break;
                        default:
                            // Numeric types are written unquoted in invariant format and
                            // lowercased, with blank text becoming 0; e.g. 12.5 stays 12.5. Every
                            // other type is quoted after passing through Encrypted.ToJson.
                            TypeCode typeCode = Type.GetTypeCode(dr.GetFieldType(iListCols[i]));
                            if (typeCode >= TypeCode.SByte && typeCode <= TypeCode.Decimal)
                            {
                                strValue = string.IsNullOrWhiteSpace(strValue) ? "0" : Convert.ToString(dr.GetValue(iListCols[i]), CultureInfo.InvariantCulture).ToLower().Trim();
                                strJson.Append(strValue);
                            }
                            else
                                strJson.Append("\"" + Encrypted.ToJson(strValue.Trim()) + "\"");
                            break;
                    }

                    // Fields are comma-separated, with none after the last field of the object.
                    if (i < iListCols.Count() - 1)
                    {
                        strJson.Append(",");
                    }
                }
                strJson.Append("}");
                strJson.Append(",");
            }
            // All rows are consumed and the reader is closed, so it cannot be read again.
            if (!dr.IsClosed) dr.Close();
            if (strJson.EndsWith(","))
                strJson.Remove(strJson.Length - 1, 1);
            strJson.Append("]");

            return strJson.ToString();
        }

        /// <summary>
        /// 序列化为Xml字符串
        /// </summary>
        /// <param name="xmlObject"></param>
        /// <returns></returns>
        public static string SerializerToXml(object xmlObject)
        {
            string serializeResult = string.Empty;
            // A null object yields an empty string, not null.
            if (xmlObject == null)
                return serializeResult;
            XmlSerializer xsSerializer = new XmlSerializer(xmlObject.GetType());
            serializeResult = string.Empty;
            using (MemoryStream ms = new MemoryStream())
            {
                xsSerializer.Serialize(ms, xmlObject);
                // The serializer writes into a MemoryStream whose bytes are then decoded as UTF-8
                // to form the result.
                serializeResult = Encoding.UTF8.GetString(ms.ToArray());
            }
            return serializeResult;
        }

        /// <summary>
        /// 序列化为JSON字符串
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static string SerializeToJson(object obj)
        {
            // Null gives null. Reference loops are skipped instead of throwing, and properties
            // holding their type's default are omitted, so an int 0, a false or a null property
            // does not appear in the output.
            if (obj == null) return null;
            JsonSerializerSettings settings = new JsonSerializerSettings()
            {
                ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
                DefaultValueHandling = DefaultValueHandling.Ignore
            };
            return JsonConvert.SerializeObject(obj, settings);
        }

        /// <summary>
        /// 序列化为JSON字符串
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="settings"></param>
        /// <returns></returns>
        public static string SerializeToJson(object obj, JsonSerializerSettings settings)
        {
            if (obj == null) return null;
            // Uses the caller's settings unchanged.
            return JsonConvert.SerializeObject(obj, settings);
        }

        /// <summary>
        /// 序列化为JSON字符串
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="converters"></param>
        /// <returns></returns>
        public static string SerializeToJson(object obj, params JsonConverter[] converters)
        {
            if (obj == null) return null;
            // Without converters Newtonsoft's defaults apply, so default values are written,
            // unlike the single-argument overload.
            return converters.Length <= 0 ? JsonConvert.SerializeObject(obj) :
                JsonConvert.SerializeObject(obj, converters);
        }

        /// <summary>
        /// 序列化为JSON字符串
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="formatting"></param>
        /// <param name="converters"></param>
        /// <returns></returns>
        public static string SerializeToJson(object obj, Newtonsoft.Json.Formatting formatting, params JsonConverter[] converters)
        {
            if (obj == null) return null;
            // formatting controls indentation; Formatting.Indented puts each property on its own
            // line.
            return converters.Length <= 0 ? JsonConvert.SerializeObject(obj, formatting) :
                JsonConvert.SerializeObject(obj, formatting, converters);
        }

        /// <summary>
        /// 格式化Json字符串
        /// </summary>
        /// <param name="json"></param>
        /// <returns></returns>
        public static string FormatJson(string json)
        {
            // Null, empty or whitespace input is returned as is.
            if (StringHelpers.IsNullOrWhiteSpace(json)) return json;
            // The text is parsed into a JToken and written back with Formatting.Indented, so the
            // result is indented; invalid JSON throws JsonReaderException.
            return SerializerHelpers.SerializeToJson(SerializerHelpers.DeserializeByJson(json), Newtonsoft.Json.Formatting.Indented);
        }
        #endregion
    }
}
