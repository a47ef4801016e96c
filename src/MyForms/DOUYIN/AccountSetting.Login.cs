/*
 * 账号页：检测当前行账号的登录状态（用保存的 Cookie 向后台查账号信息）。
 */
using System.Collections.Generic;
using System.Windows.Forms;
using TikTokHelper.TKSDK.DYHelper;

namespace TikTokHelper.MyForms.DOUYIN
{
    public partial class AccountSetting
    {
        /// <summary>
        /// Finds the account whose id matches the selected row's col_Id cell and posts its saved
        /// cookie to douyin_GetAccountInfo. Login counts as valid only when the server answers
        /// "200" and returns the same uid the account has stored, so a cookie that signs into a
        /// different account is reported as expired.
        /// </summary>
        private void CheckAccountLoginState()
        {
            if (!(dv1.CurrentRow is DataGridViewRow row))
            {
                MsgHelper.ShowInfo("请先选择一行~");
                return;
            }
            var account = AccountList.Find(c => c.id == row.Cells["col_Id"].Value.ObjToInt());
            var ret = ApiHelpers.PostToServer(new SortedDictionary<string, string> { { "cookies", account?.cookie ?? "" } }, "douyin_GetAccountInfo");
            var ok = ret.Code == "200" && ret.MsgPack?["uid"]?.ToString() == account.douyinUid;
            var msg = $"抖音账号_{account?.douyinUid}_{(ok ? "登录有效" : "登录已失效")}";
            // Inserting at index 0 keeps the newest check at the top of the log list.
            this.litbox_Log.Items.Insert(0, msg);
            ToastNotice.ShowToastOnTopOf(this.FindForm(), msg);
        }
    }
}
