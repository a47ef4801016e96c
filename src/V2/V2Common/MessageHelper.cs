/*
 * Shows the app's own CommonMsgBox in place of MessageBox.Show. Both methods build a box and open
 * it modally over the given owner, so the caller waits until the user closes it.
 */
using System;
using System.Windows.Forms;
using MetroFramework.Forms;
using TikTokHelper.V2.View;

namespace TikTokHelper.V2.V2Common
{
    /// <summary>
    /// 自定义MessageBox
    /// 替换 MessageBox.Show
    /// </summary>
    internal class MessageHelper
    {
        /// <summary>
        /// 显示一个消息的确认框
        /// </summary>
        /// <param name="owen"></param>
        /// <param name="msg"></param>
        public static void ShowMessage(IWin32Window owen, string msg)
        {
            CommonMsgBox cmBox = new CommonMsgBox(msg);
            // ShowDialog blocks here until the box closes, and nothing is returned to the caller.
            cmBox.ShowDialog(owen);
        }

        /// <summary>
        /// 显示一个双按钮的Dialog，并回调哪个按钮点击
        /// </summary>
        /// <param name="owen"></param>
        /// <param name="msg">提示</param>
        /// <param name="okAction">左侧按钮填充内容:确定</param>
        /// <param name="cancelAction">右侧按钮填充内容:取消</param>
        /// <param name="title">标题</param>
        public static void ShowDialog(IWin32Window owen, string msg, Action okAction, Action cancelAction, string title = "提示")
        {
            // okAction and cancelAction are handed to CommonMsgBox, which decides when each runs;
            // the caller learns the user's choice only through those callbacks, not from a return
            // value.
            CommonMsgBox cmBox = new CommonMsgBox(msg, okAction, cancelAction, title);
            cmBox.ShowDialog(owen);
        }
    }
}
