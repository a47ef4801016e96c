/*
 * 扫码检查：每秒询问一次微信提现账户是否已绑定，绑定后提示并关闭窗口；窗口关闭时停止。
 */
using Newtonsoft.Json.Linq;
using System;
using System.ComponentModel;
using System.Threading;
using TikTokHelper.Utils;

namespace TikTokHelper.V2.Forms.Finance
{
    public partial class WeChatWithdramAccount
    {
        private void WorkScanCode_DoWork(object sender, DoWorkEventArgs e)
        {
            while (!workClose)
            {
                Thread.Sleep(1000);
                JObject rr = ApiService.CheckWithDrawWeChatScan();
                // Binding counts only when code is 200 and data.bound is true; the ?. passes null
                // instead of indexing a missing data object.
                if (ToolHelper.ToInt32(rr["code"]) == 200 && ToolHelper.ToBoolean(rr["data"]?["bound"]))
                {
                    // Set before closing so this loop stops after the current pass.
                    workClose = true;
                    SnackBarMessage.Show("微信提现账户绑定成功");
                    // Close is queued onto the UI thread, since this loop runs on a worker thread.
                    this.BeginInvoke(new Action(this.Close));
                }
            }
        }
    }
}
