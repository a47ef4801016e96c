/*
 * 任务的重复计划到 Quartz Cron 表达式的转换与校验。
 */
using Quartz;
using System;

namespace TikTokHelper.V2.V2Common
{
    public partial class QuartzHelper
    {
        /// <summary>
        /// 校验 Cron 表达式
        /// </summary>
        public static bool IsValidCronExpression(string cron)
        {
            return !string.IsNullOrWhiteSpace(cron) && CronExpression.IsValidExpression(cron.Trim());
        }

        /// <summary>
        /// 由重复计划得到 Cron 表达式，无效时抛出 FormatException
        /// </summary>
        public static string BuilderCron(string repeatPlan)
        {
            if (!IsValidCronExpression(repeatPlan))
            {
                throw new FormatException($"无效的重复计划：{repeatPlan}");
            }
            return repeatPlan.Trim();
        }
    }
}
