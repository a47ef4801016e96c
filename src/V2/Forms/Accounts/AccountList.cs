/*
 * 选择发布账号：列出本地账号（AutoFilter 时只列未删除的抖音账号），勾选后确认，
 * 选中的账号写入 Geted_account_list（先清空），再发出 TransferEvent。
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TikTokHelper.Enitys;
using TikTokHelper.V2.DataMehtodHelper;

namespace TikTokHelper.V2.Forms.Accounts
{
    public class AccountList : BaseModalForm
    {
        public delegate void TransferDelegate(string value);

        /// <summary>
        /// 确认选择后发出，参数为选中的账号数
        /// </summary>
        public event TransferDelegate TransferEvent;

        /// <summary>
        /// 只列出未删除的抖音账号
        /// </summary>
        public bool AutoFilter { get; set; }

        /// <summary>
        /// 选中的账号写入这里
        /// </summary>
        public List<DouYinAccountExtend> Geted_account_list { get; set; } = new List<DouYinAccountExtend>();

        private readonly CheckedListBox listAccounts;
        private readonly Button btnConfirm;
        /// <summary>
        /// accounts stays in the same order as the list items, so a checked index maps directly to
        /// accounts[index].
        /// </summary>
        private List<DouYinAccount> accounts = new List<DouYinAccount>();

        public AccountList()
        {
            this.listAccounts = new CheckedListBox { Name = "listAccounts", Dock = DockStyle.Fill, CheckOnClick = true };
            this.btnConfirm = new Button { Name = "btnConfirm", Text = "确认", Dock = DockStyle.Bottom, Height = 36 };
            this.btnConfirm.Click += btnConfirm_Click;
            this.Controls.Add(this.listAccounts);
            this.Controls.Add(this.btnConfirm);
            this.Name = "AccountList";
            this.Text = "选择发布账号";
            this.ClientSize = new System.Drawing.Size(400, 460);
            this.Load += AccountList_Load;
        }

        private void AccountList_Load(object sender, EventArgs e)
        {
            // With AutoFilter off every account is listed. With it on, only accounts with
            // PlatformType 0 and is_del 0 are listed.
            accounts = DouYinModel.SelectAllAccountList().Where(a => !AutoFilter || (a.PlatformType == 0 && a.is_del == 0)).ToList();
            foreach (var account in accounts)
            {
                // The display text falls back from AccountNickName to DouYin_Nickname to the id
                // only when the earlier value is null. Empty strings are not skipped.
                var index = listAccounts.Items.Add(account.AccountNickName ?? account.DouYin_Nickname ?? account.Id.ToString());
                // Accounts already in Geted_account_list, matched by Id, start out checked, so
                // reopening the form shows the earlier choice.
                listAccounts.SetItemChecked(index, Geted_account_list.Any(a => a.Id == account.Id));
            }
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // Clearing first leaves exactly the confirmed selection, so accounts that were
            // unchecked are dropped.
            Geted_account_list.Clear();
            foreach (int index in listAccounts.CheckedIndices)
            {
                // Each account is round-tripped through JSON to build a separate
                // DouYinAccountExtend that carries the properties both types share.
                Geted_account_list.Add(JsonConvert.DeserializeObject<DouYinAccountExtend>(JsonConvert.SerializeObject(accounts[index])));
            }
            // The event fires even when nothing is checked, and then it passes "0".
            TransferEvent?.Invoke(Geted_account_list.Count.ToString());
            this.Close();
        }
    }
}
