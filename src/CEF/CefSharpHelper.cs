/*
 * 内嵌浏览器的初始化与按键输入。
 */
using CefSharp;

namespace TikTokHelper.CEF
{
    /// <summary>
    /// Initialization is guarded by Cef.IsInitialized, so only the first call sets up CEF and later
    /// calls do nothing. The browser cache goes under Consts.AppDataPath\Cache. SendKeyEvent posts
    /// a single key event of the given type.
    /// </summary>
    public static class CefSharpHelper
    {
        /// <summary>
        /// 浏览器环境已初始化
        /// </summary>
        public static bool WebViewCEFIsInit => Cef.IsInitialized;

        public static void InitCefSharpWebBrowserSettings()
        {
            if (!Cef.IsInitialized)
            {
                Cef.Initialize(new CefSettings { CachePath = TikTokHelper.Utils.Consts.AppDataPath + "\\Cache" });
            }
        }

        /// <summary>
        /// 发一个按键事件
        /// </summary>
        public static void SendKeyEvent(IBrowserHost host, KeyType type, int windowsKeyCode)
        {
            // Only the type and key code are set. The other KeyEvent fields keep their defaults,
            // so no modifier keys are sent.
            host.SendKeyEvent(new KeyEvent { Type = type, WindowsKeyCode = windowsKeyCode });
        }
    }
}
