/*
 * Two Addlog overloads, one taking text and one taking an exception, both write a line through
 * WriteLog.
 */
using System;

namespace TikTokHelper.V2.Parts.CommonPart
{
    public partial class LogoBox
    {
        /// <summary>
        /// 写一行日志（同 WriteLog）
        /// </summary>
        public void Addlog(string log)
        {
            WriteLog(log);
        }

        /// <summary>
        /// 写入异常信息
        /// </summary>
        public void Addlog(Exception exp)
        {
            // Only the message is written; a null exp throws here.
            WriteLog(exp.Message);
        }
    }
}
