/*
 * Cron 各字段的取值边界（Quartz 的写法：星期 1-7，年 2099 为止）。
 */
namespace TikTokHelper.V2.V2Common
{
    public static class ValueHelper
    {
        /// <summary>
        /// 秒、分、时的最大值
        /// </summary>
        public const int Max_Before_Minute = 59;
        public const int Max_Before_Hour = 59;
        public const int Max_Before_Day = 23;

        /// <summary>
        /// 日、月、星期的最小值与最大值（从 1 开始，最大值即个数）
        /// </summary>
        public const int Min_Day = 1;
        public const int Max_Day = 31;
        public const int Min_Month = 1;
        public const int Max_Month = 12;
        public const int Min_Day_Week = 1;
        public const int Max_Day_Week = 7;

        /// <summary>
        /// 年的最大值
        /// </summary>
        public const int Max_Year = 2099;
    }
}
