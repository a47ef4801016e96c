/*
 * 日志窗口页：InitWindows 把日志窗口恢复为空白的初始状态。
 */
namespace TikTokHelper.V2.Parts.CommonPart
{
    public partial class LogoBox
    {
        private LogPages _pages;

        /// <summary>
        /// Created on first access and reused afterwards, so every call returns the same LogPages
        /// bound to this box.
        /// </summary>
        public LogPages pages => _pages ?? (_pages = new LogPages(this));

        public class LogPages
        {
            private readonly LogoBox owner;

            public LogPages(LogoBox owner)
            {
                this.owner = owner;
            }

            /// <summary>
            /// 初始化日志窗口：清空已有日志
            /// </summary>
            public void InitWindows()
            {
                // Clearing is done entirely by the owner's ClearLog.
                owner.ClearLog();
            }
        }
    }
}
