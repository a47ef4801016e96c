/*
 * 支付宝提现账户授权：显示授权说明。支付宝授权服务不在本程序内，这里只是一个简单的替身窗口。
 */
using System;

namespace TikTokHelper.V2.Forms.Finance
{
    /// <summary>
    /// Shows a fixed message and returns no data to the caller.
    /// </summary>
    public class AliUserAuthForm : BaseModalForm
    {
        private MaterialSkin.Controls.MaterialLabel labMsg;
        private MaterialSkin.Controls.MaterialButton btnOk;

        public AliUserAuthForm()
        {
            this.labMsg = new MaterialSkin.Controls.MaterialLabel { Name = "labMsg", Dock = System.Windows.Forms.DockStyle.Fill, Text = "请在支付宝中完成提现账户授权" };
            this.btnOk = new MaterialSkin.Controls.MaterialButton { Name = "btnOk", Dock = System.Windows.Forms.DockStyle.Bottom, Text = "确定" };
            // Close() on a modal form without a DialogResult makes ShowDialog return Cancel.
            this.btnOk.Click += (s, e) => this.Close();
            // Added before the bottom-docked button, the label is laid out last and fills the
            // space left above it.
            this.Controls.Add(this.labMsg);
            this.Controls.Add(this.btnOk);
            this.ClientSize = new System.Drawing.Size(360, 200);
            this.FormTitle = "支付宝授权";
        }
    }
}
