/*
 * 批量更新的条件项：按 whereField 找到记录，把 setField 写入；func 给出要执行的动作。
 */
using System;

namespace TikTokHelper.Models
{
    public class WhereItemModel<TWhere, TSet>
    {
        /// <summary>
        /// 条件值（如账号 id）
        /// </summary>
        public TWhere whereField { get; set; }

        /// <summary>
        /// 要写入的值
        /// </summary>
        public TSet setField { get; set; }

        /// <summary>
        /// 要执行的动作，返回错误信息（空为成功）
        /// </summary>
        public Func<TSet, string> func { get; set; }
    }
}
