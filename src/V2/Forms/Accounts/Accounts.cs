/*
 * 按分类取本地账号，分类 0 为全部。
 */
using System.Collections.Generic;
using System.Linq;
using TikTokHelper.Enitys;
using TikTokHelper.V2.DataMehtodHelper;

namespace TikTokHelper.V2.Forms.Accounts
{
    public static class Accounts
    {
        public static List<DouYinAccount> GetAccountListByCategoryId(int cid)
        {
            // Loads the full account list on every call and filters it in memory, returning a new
            // list the caller may change.
            return DouYinModel.SelectAllAccountList().Where(a => cid == 0 || a.cate_id == cid).ToList();
        }
    }
}
