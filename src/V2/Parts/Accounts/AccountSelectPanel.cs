/*
 * 已选账号面板：以 MiniAccountItem 小标签列出选中的账号，并显示已选数量；
 * “选择账号”按钮打开账号选择窗口（AccountList），确认后把勾选的账号加入标签。
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TikTokHelper.V2.Forms.Accounts;

namespace TikTokHelper.V2.Parts.Accounts
{
    public class AccountSelectPanel : BaseControls
    {
        private FlowLayoutPanel flowAccounts;
        private Label lblCount;
        private Button btnSelectAccounts;

        public AccountSelectPanel()
        {
            this.flowAccounts = new FlowLayoutPanel { Name = "flowAccounts", Dock = DockStyle.Fill };
            this.lblCount = new Label { Name = "lblCount", Dock = DockStyle.Top, Text = "已选 0 个账号" };
            this.btnSelectAccounts = new Button { Name = "btnSelectAccounts", Text = "选择账号", Dock = DockStyle.Right, Width = 90 };
            this.btnSelectAccounts.Click += btnSelectAccounts_Click;
            // The button sits inside the count label, docked to its right, so both share one top
            // row.
            this.lblCount.Controls.Add(this.btnSelectAccounts);
            // The Fill panel is added first so the top label is docked first and the panel fills
            // the rest.
            this.Controls.Add(this.flowAccounts);
            this.Controls.Add(this.lblCount);
            this.Name = "AccountSelectPanel";
        }

        /// <summary>
        /// 打开账号选择窗口，确认后把勾选的账号（按昵称）加到已选账号里，已有的不重复
        /// </summary>
        private void btnSelectAccounts_Click(object sender, EventArgs e)
        {
            var frm = new AccountList();
            // The event value is ignored; the picked list is read from the window. Union keeps the
            // existing names first and drops duplicates: [A,B] plus [B,C] gives [A,B,C].
            frm.TransferEvent += value => SetCheckText(new JArray(seledAcccounts.Union(frm.Geted_account_list.Select(a => a.AccountNickName))));
            frm.ShowDialog(this);
        }

        /// <summary>
        /// 已选账号的名称
        /// </summary>
        public List<string> seledAcccounts => flowAccounts.Controls.OfType<MiniAccountItem>().Select(c => c.DouYinName).ToList();

        /// <summary>
        /// 按名称列表选中账号（替换原有选择）
        /// </summary>
        public void SetCheckText(JArray accounts)
        {
            // Disposing a control removes it from its parent, so index 0 is taken again until the
            // panel is empty.
            while (flowAccounts.Controls.Count > 0)
            {
                flowAccounts.Controls[0].Dispose();
            }
            foreach (var name in accounts)
            {
                // Each tag links back to this panel through ParentObj.
                flowAccounts.Controls.Add(new MiniAccountItem { DouYinName = name.ToString(), ParentObj = this });
            }
            RefreshCount();
        }

        /// <summary>
        /// 已选账号名称，以逗号分隔
        /// </summary>
        public string getCheckedAccounts()
        {
            // No selected accounts give an empty string.
            return string.Join(",", seledAcccounts);
        }

        /// <summary>
        /// 重新统计已选账号标签数量
        /// </summary>
        public void RefreshCount()
        {
            // Only MiniAccountItem tags are counted, not other controls in the panel.
            var count = flowAccounts.Controls.OfType<MiniAccountItem>().Count();
            lblCount.Text = string.Format("已选 {0} 个账号", count);
        }
    }
}
