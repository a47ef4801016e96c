/*
 * V1 窗口的数据入口：账号列表读写本地账号数据（data\accounts.json，经 DouYinModel）。删除只打删除标记。
 */
using System.Collections.Generic;
using System.Linq;
using TikTokHelper.Enitys;
using TikTokHelper.Models;
using TikTokHelper.V2.DataMehtodHelper;

namespace TikTokHelper.MyForms
{
    public class BLLFactory
    {
        public static BLLFactory Instance { get; } = new BLLFactory();

        public MyAccountListBLL MyAccountListBLL { get; } = new MyAccountListBLL();

        /// <summary>
        /// 执行一项账号操作（func 以 setField 为参数），返回其结果信息
        /// </summary>
        public string NewWork(WhereItemModel<string, dynamic> work)
        {
            // Calls the operation's own delegate with its setField value and returns whatever
            // message string the delegate builds.
            return work.func(work.setField);
        }
    }

    public class MyAccountListBLL
    {
        /// <summary>
        /// 账号列表（不含已删除的账号）
        /// </summary>
        public List<DouYinAccount> GetAccountLists()
        {
            // Deleted accounts stay stored and are only hidden by this is_del filter; the count
            // and uid lookups below go through it, while delete and batch updates do not.
            return DouYinModel.SelectAllAccountList().Where(a => a.is_del != 1).ToList();
        }

        /// <summary>
        /// 未删除的账号
        /// </summary>
        public List<DouYinAccount> GetAccountListBy()
        {
            return GetAccountLists();
        }

        public int GetAccountCount()
        {
            return GetAccountListBy().Count;
        }

        public DouYinAccount GetAccountByUserId(string uid)
        {
            // Null when no live account has this uid; a deleted account with the same uid is
            // skipped, so AddAccount then adds a fresh one.
            return GetAccountListBy().FirstOrDefault(a => a.DouYinUID == uid);
        }

        /// <summary>
        /// 标记删除，返回是否有这个账号
        /// </summary>
        public bool DelAccount(int id)
        {
            // Soft delete: is_del becomes 1, and the result is true when UpdateAccounts returns
            // more than zero.
            return DouYinModel.UpdateAccounts(new[] { id }, a => a.is_del = 1) > 0;
        }

        /// <summary>
        /// 按账号编号批量写一个字段（字段名为账号属性名）
        /// </summary>
        public void SetAccountBatFieldIntBy(IEnumerable<WhereItemModel<int, string>> items, string field)
        {
            // field must match a public DouYinAccount property name exactly; it is looked up once
            // and reused for every item.
            var property = typeof(DouYinAccount).GetProperty(field);
            foreach (var item in items.ToList())
            {
                // One update per item: the row whose Id equals whereField gets the string
                // setField, so the property must accept a string.
                DouYinModel.UpdateAccounts(new[] { item.whereField }, a => property.SetValue(a, item.setField));
            }
        }

        /// <summary>
        /// 新增账号（编号取最大编号加一），已有同一抖音号时更新其 Cookie 和昵称
        /// </summary>
        public DouYinAccount AddAccount(string uid, string nickname, string cookie)
        {
            var old = GetAccountByUserId(uid);
            if (old != null)
            {
                DouYinModel.UpdateAccounts(new[] { old.Id }, a => { a.cookie = cookie; a.AccountNickName = nickname; });
                return old;
            }
            var account = new DouYinAccount { DouYinUID = uid, AccountNickName = nickname, cookie = cookie };
            DouYinModel.AddAccount(account);
            return account;
        }
    }
}
