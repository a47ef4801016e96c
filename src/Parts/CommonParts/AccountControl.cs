/*
 * 矩阵任务里的一个账号：头像昵称小块（MatrixPush_AccountItem），加上账号编号与原始数据。
 */
using Newtonsoft.Json.Linq;
using TikTokHelper.V2.Parts.DouYin;

namespace TikTokHelper.Parts.CommonParts
{
    public class AccountControl : MatrixPush_AccountItem
    {
        public string AccountId { get; set; }

        /// <summary>
        /// 任务里该账号的原始数据
        /// </summary>
        public JObject JObject { get; set; }

        /// <summary>
        /// 账号仍存在（false 为已删除账号）
        /// </summary>
        public bool IsDataAccount { get; set; }
    }
}
