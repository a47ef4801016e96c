/*
 * Reports system facts: OS bitness, working directory, a fixed machine-name check and the product
 * version.
 */
using Microsoft.Win32;
using System.IO;
using System.Windows.Forms;

namespace TikTokHelper.Common
{
    /// <summary>
    /// 获取系统信息
    /// </summary>
    class SystemHelper
    {
        /// <summary>
        /// 判断系统位数
        /// </summary>
        /// <returns></returns>
        public static int Distinguish64or32System()
        {
            // Reflects the operating system, not the process: a 32-bit process on 64-bit Windows
            // still gets 1.
            return System.Environment.Is64BitOperatingSystem ? 1 : 0;

        }

        /// <summary>
        /// 获取软件当前路径
        /// </summary>
        /// <returns></returns>
        public static string CurrDirectory()
        {
            // The working directory can differ from the executable's folder; the trailing
            // backslash lets callers append file names directly.
            return System.IO.Directory.GetCurrentDirectory() + "\\";

        }

        /// <summary>
        /// 判断是否是设计器模式
        /// </summary>
        /// <returns></returns>
        public static bool IsDesignMode()
        {
            bool isdesignmode = false;
            // True only when the lowercased machine name equals one fixed name.
            if (System.Environment.MachineName.ToLower() == "dorbevex-pc")
                isdesignmode = true;

            return isdesignmode;

        }

        /// <summary>
        /// 获取软件版本号
        /// </summary>
        /// <returns></returns>
        public static string GetAppVer()
        {
            return Application.ProductVersion;

        }

    }




}
