/*
 * 门店素材接口：门店上传到 OSS 的视频素材的查询、删除（后台 shop/files*），短趣检测（sq/updateVideo）。
 * 回调在发起请求的界面线程执行，参数为 (返回数据的 JSON 或失败原因, 是否成功)。
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Data;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using TikTokHelper.Helpers;

namespace TikTokHelper.V2.Parts.LocalServicesCrawler
{
    public static class ShopAPI
    {
        /// <summary>
        /// 门店素材列表：state 推送状态（-1 全部），withCheck 为 1 时带回短趣检测结果
        /// </summary>
        public static void GetFilesAsync(string poiId, int page, int size, string state, string withCheck, string keyword, Action<string, bool> callback)
        {
            Request("shop/files", new { poiId, page, size, state, withCheck, keyword }, callback);
        }

        /// <summary>
        /// 按推送状态与检测状态查询门店素材（带回短趣检测结果）
        /// </summary>
        public static void GetFilesByCondAsync(string poiId, int page, int size, string state, string checkState, Action<string, bool> callback)
        {
            Request("shop/files", new { poiId, page, size, state, checkState, withCheck = 1 }, callback);
        }

        /// <summary>
        /// 删除门店素材
        /// </summary>
        public static void DelFileAsync(string poiId, string fileKey, Action<string, bool> callback)
        {
            Request("shop/files/del", new { poiId, fileKey }, callback);
        }

        private static void Request(string path, object body, Action<string, bool> callback)
        {
            var context = SynchronizationContext.Current;
            Task.Run(() =>
            {
                var result = WebApi.Post(path, body);
                var text = result.Success ? JsonConvert.SerializeObject(result.Data) : result.Message;
                if (context != null) context.Post(_ => callback(text, result.Success), null);
                else callback(text, result.Success);
            });
        }
    }

    /// <summary>
    /// 短趣素材检测接口
    /// </summary>
    public static class SQApi
    {
        /// <summary>
        /// 检测该手机号名下处于 state 状态的素材
        /// </summary>
        public static bool UpdateVideo(string mobile, int state)
        {
            return WebApi.Post("sq/updateVideo", new { mobile, state }).Success;
        }
    }

    /// <summary>
    /// 门店素材文件
    /// </summary>
    public class PoiFiles_MetaData
    {
        public string FileKey { get; set; }
        public string FileName { get; set; }
        public long FileSize { get; set; }
        public string PoiId { get; set; }
        public string PoiName { get; set; }
        public string Url { get; set; }
        public string PushState { get; set; }
        public string CheckState { get; set; }
        public string ServiceCheckState { get; set; }
        public string CreateTime { get; set; }
        public string UpdateTime { get; set; }
    }

    public class KeyValue
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }

    public static class DataGridViewExtend
    {
        /// <summary>
        /// 按 T 的属性建表，把 JSON 数组逐条填入
        /// </summary>
        public static DataTable ConvertJToken2Red<T>(this DataGridView self, DataGridView grid, JArray json)
        {
            var table = new DataTable(typeof(T).Name);
            var props = typeof(T).GetProperties();
            foreach (var p in props) table.Columns.Add(p.Name, p.PropertyType);
            foreach (var item in json)
            {
                var value = item.ToObject<T>();
                table.Rows.Add(Array.ConvertAll(props, p => p.GetValue(value) ?? DBNull.Value));
            }
            return table;
        }
    }
}
