/*
 * V1 窗口的数据入口：账号列表读写本地账号数据（data\accounts.json，经 DouYinModel）。
 */
using System.Collections.Generic;
using TikTokHelper.Enitys;
using TikTokHelper.V2.DataMehtodHelper;

namespace TikTokHelper.MyForms
{
    public class BLLFactory
    {
        public static BLLFactory Instance { get; } = new BLLFactory();

        public MyAccountListBLL MyAccountListBLL { get; } = new MyAccountListBLL();
    }

    public class MyAccountListBLL
    {
        /// <summary>
        /// 全部账号
        /// </summary>
        public List<DouYinAccount> GetAccountLists()
        {
            return DouYinModel.SelectAllAccountList();
        }
    }
}
