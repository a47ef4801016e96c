/*
 * 输入框校验：只允许输入正整数。
 */
using System.Windows.Forms;

namespace TikTokHelper.Tools
{
    public static class FormValidationHelper
    {
        /// <summary>
        /// 只接受数字和退格键，其它按键被吃掉
        /// </summary>
        public static void IsPositive(TextBox textBox, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != '\b')
            {
                e.Handled = true;
            }
        }
    }
}
