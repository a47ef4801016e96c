/*
 * Holds the allowed values for each cron schedule field as integer arrays. Init fills each array
 * with a consecutive range built from ValueHelper constants. Callers must call Init before reading
 * any field, because until then every array is null.
 */
using System.Linq;
using static TikTokHelper.V2.V2Common.ValueHelper;

namespace TikTokHelper.V2.V2Common
{
    /// <summary>
    /// Cron表达式
    /// </summary>
    internal class Cron
    {
        /// <summary>
        /// The properties expose these same array references, so an edit made through a property
        /// changes this instance.
        /// </summary>
        private int[] seconds;
        private int[] minutes;
        private int[] hours;
        private int[] days;
        private int[] month;
        private int[] weeks;
        private int[] year;

        public int[] Seconds { get => seconds; set => seconds = value; }//秒
        public int[] Minutes { get => minutes; set => minutes = value; }//分钟
        public int[] Hours { get => hours; set => hours = value; }//小时
        public int[] Days { get => days; set => days = value; }//日
        public int[] Month { get => month; set => month = value; }//月
        public int[] Weeks { get => weeks; set => weeks = value; }//星期
        public int[] Year { get => year; set => year = value; }//年

        public void Init()
        {
            // Enumerable.Range takes a start and a count rather than an end, so Year runs from
            // 2018 through Max_Year. The +1 on the next three lines makes their upper
            // bound inclusive: a bound of 5 gives 0 through 5. A negative count throws
            // ArgumentOutOfRangeException.
            Year = Enumerable.Range(2018, Max_Year - 2018 + 1).ToArray();
            Seconds = Enumerable.Range(0, Max_Before_Minute + 1).ToArray();
            Minutes = Enumerable.Range(0, Max_Before_Hour + 1).ToArray();
            Hours = Enumerable.Range(0, Max_Before_Day + 1).ToArray();
            Days = Enumerable.Range(Min_Day, Max_Day).ToArray();
            Month = Enumerable.Range(Min_Month, Max_Month).ToArray();
            Weeks = Enumerable.Range(Min_Day_Week, Max_Day_Week).ToArray();
        }
    }
}
