/*
 * 网页共用的 Cookie：打开带令牌的网页时一并带上。
 */
using System.Collections.Generic;

namespace TikTokHelper.V2
{
    public static class APIManager
    {
        /// <summary>
        /// 打开网页时附带的 Cookie（名称 → 值）
        /// </summary>
        public static IDictionary<string, string> cookieDictY2T { get; } = new Dictionary<string, string>();
    }
}
