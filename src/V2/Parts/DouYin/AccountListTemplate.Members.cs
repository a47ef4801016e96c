/*
 * 抖音账号卡片：关闭采集用的浏览器；账号配置改动后按本地数据重新填充（账号已删除时移除卡片）。
 */
using System.Linq;
using TikTokHelper.V2.DataMehtodHelper;

namespace TikTokHelper.V2.Parts.DouYin
{
    public partial class AccountListTemplate
    {
        /// <summary>
        /// 释放采集登录信息的浏览器
        /// </summary>
        public void ClearWeb()
        {
            // Setting webBrowser to null after disposing it makes a second call do nothing.
            webBrowser?.Dispose();
            webBrowser = null;
        }

        /// <summary>
        /// 重新读取本账号（listModel 为当前频道，where 为列表的筛选条件）
        /// </summary>
        public void LoadData(string listModel, string where = "")
        {
            // The account is matched by the card's Id, not by uid. If no local account has that
            // Id, the card removes itself from its parent and skips FillData.
            var account = DouYinModel.SelectAllAccountList().FirstOrDefault(a => a.Id == Id);
            if (account == null)
            {
                Parent?.Controls.Remove(this);
                return;
            }
            RemarkName = account.RemarkName;
            DisplayName = account.AccountNickName;
            FillData();
        }
    }
}
