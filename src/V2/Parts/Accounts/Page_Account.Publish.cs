/*
 * 账号页的发布按钮：单账号发布（VideoPush）与选择账号排队发布（SelectAccounts）。
 */
using System;
using MaterialSkin.Controls;
using TikTokHelper.V2.Forms.Accounts;

namespace TikTokHelper.V2.Parts.Accounts
{
    public partial class Page_Account
    {
        private MaterialButton btnVideoPush;
        private MaterialButton btnSelectAccounts;

        private void btnVideoPush_Click(object sender, EventArgs e)
        {
            // The dialog is modal with the page as its owner, and using disposes it once
            // ShowDialog returns.
            using (var form = new VideoPush())
            {
                form.ShowDialog(this);
            }
        }

        private void btnSelectAccounts_Click(object sender, EventArgs e)
        {
            // The list is refreshed after this dialog closes whatever its DialogResult, even when
            // the user cancelled.
            using (var form = new SelectAccounts())
            {
                form.ShowDialog(this);
            }
            // 排队后任务数有变化
            btnRefshAccountList_Click(sender, e);
        }
    }
}
