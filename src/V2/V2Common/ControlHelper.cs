/*
 * Checks a NumericUpDown value against an inclusive range. If the value falls outside it, the user
 * is alerted, a default value is restored, and focus returns to the box.
 */
using System.Windows.Forms;

namespace TikTokHelper.V2.V2Common
{
    public class ControlHelper
    {
        /// <summary>
        /// 绑定控件的FormatString改变验证的事件
        /// </summary>
        /// <param name="win">window上下文</param>
        /// <param name="sender">控件</param>
        /// <param name="minValue">最小值</param>
        /// <param name="maxValue">最大值</param>
        public static void BoxValueChangeVerify(IWin32Window win, object sender, int minValue, int maxValue, int defaultValue)
        {
            // A sender that is not a NumericUpDown makes this cast throw. A null sender passes the
            // cast and simply returns.
            NumericUpDown txt = (NumericUpDown)sender;
            if (txt == null)
            {
                return;
            }

            decimal dv = txt.Value;
            // Both bounds are inclusive: with a range of 1 to 10, the value 10 passes and 11 is
            // reset to defaultValue. The control's Tag text names the field in the message.
            if (dv < minValue || dv > maxValue)
            {
                MessageBoxHelper.ErrorAlert(win, $"{txt.Tag}，请设置在{minValue}到{maxValue}之间", "提示");
                txt.Value = defaultValue;
                txt.Focus();
            }
        }
    }
}
