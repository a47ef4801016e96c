/*
 * 发布窗口共用的小扩展：字符串转整数、按点号路径取 JSON 节点、在界面线程上执行。
 */
using Newtonsoft.Json.Linq;
using System;
using System.Windows.Forms;

namespace TikTokHelper.V2.Utils
{
    public static class UtilsExtensions
    {
        /// <summary>
        /// 转为整数，不是数字时为 0
        /// </summary>
        public static int ToInt(this string value)
        {
            // TryParse sets result to 0 on failure, which includes numbers too large for int.
            int.TryParse((value ?? "").Trim(), out var result);
            return result;
        }

        /// <summary>
        /// 按 a.b.1.c 路径取节点（数字为数组下标），取不到时为 null
        /// </summary>
        public static JToken Token(this JObject obj, string path)
        {
            JToken current = obj;
            foreach (var part in path.Split('.'))
            {
                // A numeric part is used as an index only when the current node is an array; on an
                // object it is treated as a property name.
                if (current is JArray array && int.TryParse(part, out var index))
                    current = index < array.Count ? array[index] : null;
                else if (current is JObject o)
                    current = o[part];
                else
                    current = null;
                // Stops at the first missing step, so a.b.c on {"a":{}} returns null. A JSON null
                // at the last step comes back as a null-valued token, not as null.
                if (current == null) return null;
            }
            return current;
        }

        /// <summary>
        /// 在控件的界面线程上执行（不激活窗口）；控件已释放时不执行
        /// </summary>
        public static void InvokeWithUnActived(this Control control, Action action)
        {
            // Checked first so nothing is sent to a disposed control.
            if (control.IsDisposed) return;
            // Invoke is synchronous: the calling thread waits until the action finishes on the UI
            // thread.
            if (control.InvokeRequired)
                control.Invoke(action);
            else
                action();
        }
    }
}
