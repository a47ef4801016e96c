/*
 * 轮发间隔：文本为分钟数，不是正整数时按 1 分钟。
 */
namespace TikTokHelper.V2.Utils
{
    public class PushCounterInfo
    {
        private readonly string roundTime;

        public PushCounterInfo(string roundTime)
        {
            this.roundTime = roundTime;
        }

        /// <summary>
        /// 轮发间隔（分钟）
        /// </summary>
        public int GetInterval()
        {
            // ToInt gives 0 for null or non-numeric text. Example: "abc" or "-5" gives 1, and " 10
            // " gives 10.
            var minutes = roundTime.ToInt();
            return minutes > 0 ? minutes : 1;
        }
    }
}
