/*
 * 每日时间与 Cron 表达式的转换：勾选的小时和分钟即 "0 分钟 小时 * * ?"。
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace TikTokHelper.V2.Parts.AutoTask
{
    public partial class CycleSelect_Day
    {
        private Action cronChanged;

        /// <summary>
        /// 勾选的小时或分钟改变后调用
        /// </summary>
        public Action CronChanged
        {
            set
            {
                // Handlers are attached only on the first assignment, so assigning again replaces
                // the callback without stacking handlers; they always call whatever cronChanged
                // holds at that moment.
                if (cronChanged == null)
                {
                    foreach (var box in tableLayoutPanel_Hours.Controls.OfType<CheckBox>())
                    {
                        box.CheckedChanged += (s, e) => cronChanged?.Invoke();
                    }
                    txtMinture.TextChanged += (s, e) => cronChanged?.Invoke();
                }
                cronChanged = value;
                // Called immediately, so the receiver gets the current Cron without waiting for a
                // change.
                cronChanged?.Invoke();
            }
        }

        /// <summary>
        /// 每天在勾选的各小时的第 Minutes 分钟执行
        /// </summary>
        public string Cron
        {
            // Seconds are always 0; Minutes fills the second field and Hours the third.
            get { return $"0 {Minutes} {Hours} * * ?"; }
            set
            {
                // Null becomes empty. A value with fewer than three parts, such as "ACTIVE", is
                // ignored and leaves the current selection unchanged.
                var parts = (value ?? "").Split(' ');
                if (parts.Length >= 3)
                {
                    Minutes = parts[1];
                    Hours = parts[2];
                }
            }
        }

        /// <summary>
        /// 保存的 Cron 对应的执行周期：今天、明天、后天、激活日，其余为自定义
        /// </summary>
        public static string CycleText(string cron)
        {
            // An empty cron or the daily midnight cron both count as 今天.
            if (string.IsNullOrEmpty(cron) || cron == "0 0 0 * * ?") return "今天";
            if (cron == "ACTIVE") return "激活日";
            for (var d = 1; d <= 2; d++)
            {
                // Compared with the one-time crons for today + 1 and today + 2, taken at call
                // time. A saved date cron therefore shows 自定义 once its date has passed or is
                // further ahead.
                if (cron == DateCron(DateTime.Today.AddDays(d))) return d == 1 ? "明天" : "后天";
            }
            return "自定义";
        }

        /// <summary>
        /// 某一天零点执行一次
        /// </summary>
        public static string DateCron(DateTime day)
        {
            // Day 5 of month 6 gives "0 0 0 5 6 ?" followed by the year, which fires once.
            return $"0 0 0 {day.Day} {day.Month} ? {day.Year}";
        }
    }
}
