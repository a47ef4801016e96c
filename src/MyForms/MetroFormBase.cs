/*
 * V1 窗口与控件的基类：窗口共享一份配置值 cv，并提供手机号校验。
 */
using System.Text.RegularExpressions;
using System.Windows.Forms;
using TikTokHelper.Module;

namespace TikTokHelper.MyForms
{
    public class MetroFormBase : MetroFramework.Forms.MetroForm
    {
        public ConfigValue cv => ConfigValue.Current;

        /// <summary>
        /// 是否为 11 位大陆手机号
        /// </summary>
        public bool IsPhone(string mobile)
        {
            return mobile != null && Regex.IsMatch(mobile.Trim(), @"^1[3-9]\d{9}$");
        }
    }

    public class MetroControlBase : UserControl
    {
    }
}
