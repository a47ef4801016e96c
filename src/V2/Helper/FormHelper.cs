/*
 * 页面问候语中的用户称呼。
 */
using System;

namespace TikTokHelper.V2.Helper
{
    /// <summary>
    /// Environment.UserName is the account the process runs under, read again on each access.
    /// </summary>
    public static class FormHelper
    {
        /// <summary>
        /// 用户称呼（本机登录用户名）
        /// </summary>
        public static string Boss302Name => Environment.UserName;
    }
}
