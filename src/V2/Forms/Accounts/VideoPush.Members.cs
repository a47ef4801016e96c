/*
 * VideoPush 用到而设计器里没有的成员：本窗口的定时任务与当前操作的账号（POI 搜索用其昵称与星图编号）。
 */
using System.Linq;

namespace TikTokHelper.V2.Forms.Accounts
{
    public partial class VideoPush
    {
        /// <summary>
        /// 本窗口的定时发布任务
        /// </summary>
        private readonly TikTokHelper.V2.V2Common.TimingTaskContext taskContext = new TikTokHelper.V2.V2Common.TimingTaskContext(nameof(VideoPush));

        /// <summary>
        /// Name and id pair that OpenBrowser builds anew on every read.
        /// </summary>
        public class BrowserAccount
        {
            public string nickName { get; set; }
            public string xingTuId { get; set; }
        }

        /// <summary>
        /// 双击商品链接框选商品
        /// </summary>
        private void txtShopUrl_DoubleClick(object sender, System.EventArgs e)
        {
            SelectGoods();
        }

        /// <summary>
        /// 当前操作的账号：已选账号中的第一个
        /// </summary>
        private BrowserAccount OpenBrowser
        {
            // Reads accountList on each access, so the result follows the current selection.
            get
            {
                var account = accountList.FirstOrDefault();
                // With no selected account both fields are empty strings, and null names or ids
                // also become empty, so neither field is ever null.
                return new BrowserAccount { nickName = account?.DouYin_Nickname ?? "", xingTuId = account?.DouYinUID ?? "" };
            }
        }
    }
}
