/*
 * 本地数据查询条件：键值参数加一组条件控件。AND 按字段相等过滤，LIKE 按字段包含关键字过滤，
 * ORDER 按字段排序，LIMIT 的 Key 0 为每页条数、Key 1 为页码（从1开始）。
 */
using System.Collections.Generic;

namespace TikTokHelper.Enitys
{
    public enum KeyOperate
    {
        AND,
        LIKE,
        ORDER,
        LIMIT
    }

    public class QueryRequestControl
    {
        public KeyOperate Operate { get; set; }
        /// <summary>
        /// 字段名（LIKE 可为多个字段名的数组），LIMIT 时为 0 或 1
        /// </summary>
        public object Key { get; set; }
        public object RawValue { get; set; }
        public string Title { get; set; }
        public string EntityType { get; set; }
        public bool IsDefault { get; set; }
    }

    public class QueryPhaseControl
    {
        public QueryRequestControl[] Children { get; set; }
    }

    public class QueryRequest : Dictionary<string, object>
    {
        public List<QueryPhaseControl> Controls { get; } = new List<QueryPhaseControl>();

        public void AddToControl(QueryPhaseControl control)
        {
            Controls.Add(control);
        }

        /// <summary>
        /// 账号列表查询：关键字（标签）匹配昵称/抖音号/备注/分类名，分类为0时不按分类过滤
        /// </summary>
        public static QueryRequest AccountListQueryRequest(string key, int cateId, string sort, int pageSize, int pageIndex)
        {
            // 账号管理页只列抖音账号（平台 0），快手、视频号账号在各自的页面
            var list = new List<QueryRequestControl> { new QueryRequestControl { Operate = KeyOperate.AND, Key = nameof(DouYinAccount.PlatformType), RawValue = 0, Title = "平台", EntityType = nameof(DouYinAccount) } };
            if (!string.IsNullOrWhiteSpace(key))
            {
                list.Add(new QueryRequestControl { Operate = KeyOperate.LIKE, Key = new[] { nameof(DouYinAccount.AccountNickName), nameof(DouYinAccount.DouYinUniqueId), nameof(DouYinAccount.RemarkName), nameof(DouYinAccount.work_domain) }, RawValue = key.Trim(), Title = "关键字", EntityType = nameof(DouYinAccount) });
            }
            if (cateId > 0)
            {
                list.Add(new QueryRequestControl { Operate = KeyOperate.AND, Key = "cate_id", RawValue = cateId, Title = "账号列表", EntityType = nameof(DouYinAccount) });
            }
            switch (sort)
            {
                case "时间升序":
                    list.Add(new QueryRequestControl { Operate = KeyOperate.ORDER, Key = "Updated_at", RawValue = "ASC", Title = "排序", EntityType = nameof(DouYinAccount) });
                    break;
                case "时间降序":
                    list.Add(new QueryRequestControl { Operate = KeyOperate.ORDER, Key = "Updated_at", RawValue = "DESC", Title = "排序", EntityType = nameof(DouYinAccount) });
                    break;
                default:
                    list.Add(new QueryRequestControl { Operate = KeyOperate.ORDER, Key = "FansCount", RawValue = "DESC", Title = "排序", EntityType = nameof(DouYinAccount) });
                    break;
            }
            list.Add(new QueryRequestControl { Operate = KeyOperate.LIMIT, Key = 0, RawValue = pageSize, Title = "数量限制", IsDefault = true, EntityType = nameof(DouYinAccount) });
            list.Add(new QueryRequestControl { Operate = KeyOperate.LIMIT, Key = 1, RawValue = pageIndex, Title = "数量限制", IsDefault = true, EntityType = nameof(DouYinAccount) });

            var request = new QueryRequest();
            request.AddToControl(new QueryPhaseControl { Children = list.ToArray() });
            return request;
        }
    }
}
