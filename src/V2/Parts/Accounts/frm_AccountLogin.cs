/*
 * 添加账号：填写账号名称与平台账号ID，保存到本地账号数据（编号取最大编号加一），平台由打开它的页面给出。
 */
using MaterialSkin.Controls;
using System;
using System.Linq;
using System.Windows.Forms;
using TikTokHelper.Enitys;

namespace TikTokHelper.V2.Parts.Accounts
{
    public class frm_AccountLogin : BaseForm
    {
        private readonly MaterialTextBox2 txtName;
        private readonly MaterialTextBox2 txtUid;
        private readonly MaterialButton btnSave;

        /// <summary>
        /// 添加的账号所属平台：0 抖音，1 快手，2 视频号
        /// </summary>
        public int PlatformType { get; set; }

        /// <summary>
        /// The controls are built in code at fixed positions. The opener must set PlatformType
        /// before Save is clicked, or the account is stored with the default 0.
        /// </summary>
        public frm_AccountLogin()
        {
            txtName = new MaterialTextBox2 { Name = "txtName", Hint = "账号名称", Location = new System.Drawing.Point(20, 80), Size = new System.Drawing.Size(300, 48) };
            txtUid = new MaterialTextBox2 { Name = "txtUid", Hint = "账号ID", Location = new System.Drawing.Point(20, 140), Size = new System.Drawing.Size(300, 48) };
            btnSave = new MaterialButton { Name = "btnSave", Text = "添加", Location = new System.Drawing.Point(20, 200), Size = new System.Drawing.Size(100, 36) };
            btnSave.Click += btnSave_Click;
            Controls.AddRange(new Control[] { txtName, txtUid, btnSave });
            Text = "添加账号";
            ClientSize = new System.Drawing.Size(340, 260);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Only the name is required. The ID may be left empty and is then saved as an empty
            // string, and the name is trimmed only after this check passes.
            if (string.IsNullOrWhiteSpace(txtName.Text))
            {
                MessageBox.Show("请输入账号名称");
                return;
            }
            // The new Id is the current maximum plus one, and 1 for an empty list. With Ids 1, 4
            // and 7 the new account gets 8, and gaps are never reused.
            var list = JsonDb.AccountsDb;
            list.Add(new DouYinAccount
            {
                Id = list.Count == 0 ? 1 : list.Max(a => a.Id) + 1,
                AccountNickName = txtName.Text.Trim(),
                DouYinUID = txtUid.Text.Trim(),
                PlatformType = PlatformType,
                CreateTime = DateTime.Now,
                UpdateTime = DateTime.Now,
            });
            // The whole list is written back, and the OK result set before Close is what a
            // ShowDialog caller sees.
            JsonDb.SaveAccounts(list);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
