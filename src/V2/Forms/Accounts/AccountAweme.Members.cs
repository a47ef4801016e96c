/*
 * 作品查询窗体的共用实例（账号卡片的“作品查询”按钮打开），卡片交来的账号ID与 Cookie；
 * 窗体关闭后执行的回调不再更新已释放的按钮。
 */
using System;
using System.Net;
using System.Windows.Forms;
using TikTokHelper.TikTokServices;

namespace TikTokHelper.V2.Forms.Accounts
{
    public partial class AccountAweme
    {
        /// <summary>
        /// Instance replaces this field with a new form when it is null or the old form was
        /// disposed, for example after the user closed it.
        /// </summary>
        private static AccountAweme _instance;

        /// <summary>
        /// 共用实例，释放后重新创建
        /// </summary>
        public static AccountAweme Instance => (_instance == null || _instance.IsDisposed) ? (_instance = new AccountAweme()) : _instance;

        /// <summary>
        /// 账号ID，同时作为当前操作的账号
        /// </summary>
        public string ckDouYinUID
        {
            get => douyinUid;
            // The chained assignment stores value in douyinUid and then makes it
            // AccountManager.CurrentLoginAccount.
            set => AccountManager.CurrentLoginAccount = douyinUid = value;
        }

        /// <summary>
        /// 账号的登录 Cookie
        /// </summary>
        public CookieContainer ckCookies { get; set; }

        /// <summary>
        /// 窗体关闭（控件已释放）后不再更新它，其余照常在界面线程执行
        /// </summary>
        private static void InvokeIfOpen(Control control, Action action)
        {
            // Invoke runs the action synchronously on the control's UI thread. When the control is
            // disposed or has no handle yet, the action is silently dropped.
            if (!control.IsDisposed && control.IsHandleCreated) control.Invoke(action);
        }
    }
}
