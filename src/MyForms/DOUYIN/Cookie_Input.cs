/*
 * 按 Cookie 添加抖音账号：粘贴登录 Cookie，向后台查出抖音号后存入本地账号。
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TikTokHelper.TKSDK.DYHelper;

namespace TikTokHelper.MyForms.DOUYIN
{
    /// <summary>
    /// Holds a nickname box, a cookie box and one button that checks the cookie and adds the
    /// account.
    /// </summary>
    public class Cookie_Input : MetroFormBase
    {
        private TextBox txtCookie;
        private TextBox txtNickName;
        private Button btnOk;

        public Cookie_Input()
        {
            this.txtNickName = new TextBox { Name = "txtNickName", Location = new System.Drawing.Point(20, 70), Size = new System.Drawing.Size(440, 23) };
            this.txtCookie = new TextBox { Name = "txtCookie", Multiline = true, Location = new System.Drawing.Point(20, 100), Size = new System.Drawing.Size(440, 150) };
            this.btnOk = new Button { Name = "btnOk", Text = "添加账号", Location = new System.Drawing.Point(360, 260), Size = new System.Drawing.Size(100, 30) };
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.Controls.Add(this.txtNickName);
            this.Controls.Add(this.txtCookie);
            this.Controls.Add(this.btnOk);
            this.Name = "Cookie_Input";
            this.Text = "Cookie添加账号";
            this.ClientSize = new System.Drawing.Size(480, 300);
        }

        /// <summary>
        /// Trims the cookie and rejects it if empty, then asks the server for the account behind
        /// it. On any code other than "200" the server's Msg is shown and the form stays open so
        /// the cookie can be corrected. On success it reads the uid from MsgPack and stores it with
        /// the trimmed nickname and cookie, then closes.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Trimming first makes whitespace-only input count as empty, so no request is sent for
            // it.
            var cookie = this.txtCookie.Text.Trim();
            if (cookie.Length == 0)
            {
                MessageBox.Show(this, "请输入Cookie");
                return;
            }
            var ret = ApiHelpers.PostToServer(new SortedDictionary<string, string> { { "cookies", cookie } }, "douyin_GetAccountInfo");
            if (ret.Code != "200")
            {
                MessageBox.Show(this, "Cookie无效：" + ret.Msg);
                return;
            }
            // Whether an existing uid is added twice is left to AddAccount.
            var uid = ret.MsgPack["uid"].ToString();
            // The saved cookie is exactly the text that was verified, so later checks send the
            // same value.
            BLLFactory.Instance.MyAccountListBLL.AddAccount(uid, this.txtNickName.Text.Trim(), cookie);
            MessageBox.Show(this, "添加成功：" + uid);
            this.Close();
        }
    }
}
