/*
 * Starts the application. It installs error handlers first, then uses a named mutex so that only
 * the first process opens the entrance window. Any later process signals the running instance and
 * exits. Once the message loop ends, CefSharp is shut down.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using TikTokHelper.V2.V2Common;

namespace TikTokHelper
{
    internal static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            // CatchException sends UI-thread exceptions to ThreadException instead of letting them
            // end the process. It takes effect only when set before any window is created.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Application.ThreadException += Application_ThreadException;

            // This is a second ThreadException handler, and both handlers run for every UI-thread
            // exception in subscription order. After the alerting handler has run, this one adds a
            // LogWriter record.
            Application.ThreadException += delegate(object sender, ThreadExceptionEventArgs e)
            {
                AppLogHelper.ErrorWithNoWrite($"错误位置：{e.Exception.StackTrace} 错误信息：{e.Exception.Message}");
                Log.LogWriter.WriteLog($"Application ThreadException:{e.Exception.StackTrace}:{e.Exception.Message}");
            };

            var path = Directory.GetCurrentDirectory();
            Console.WriteLine("Path: " + path);

            bool isFirstRun;

            // The mutex is named after the product name. isFirstRun is false whenever another
            // process already has a mutex of that name open.
            Mutex mutex = new Mutex(false, Application.ProductName, out isFirstRun);
            if (isFirstRun)
            {
                // 设置DPI感知级别
                SetDPIScaling();
                // 启动主程序窗口
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new TikTokHelper.Form_Entrance());
            }
            else //如果程序已经启动过
            {
                // Asks the instance that is already running to show its window. This process then
                // leaves without ever starting a message loop.
                CommonFuncs.OptionActionFromOtherWay("ShowThisWindow");
                Application.Exit();
            }
            //保证在应用程序生命周期内该Mutex不会被垃圾回收器回收。
            GC.KeepAlive(mutex);
            // Runs only after Application.Run returns, or straight after the second-instance
            // branch.
            CefSharp.Cef.Shutdown();
        }

        /// <summary>
        /// 设置DPI感知：Windows 上由系统按实际像素绘制，其他系统无此设置
        /// </summary>
        private static void SetDPIScaling()
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                SetProcessDPIAware();
            }
        }

        [DllImport("user32.dll")]
        private static extern bool SetProcessDPIAware();

        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            AppLogHelper.ErrorWithNoWrite($"错误位置：{e.Exception.StackTrace} 错误信息：{e.Exception.Message}");
            MessageBoxHelper.ErrorAlert(e.Exception.Message);
        }

        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // ex is null when the thrown object is not an Exception, which is why the later
            // accesses are null-conditional. Environment.Exit(1) then ends the process once every
            // report has been made.
            Exception ex = e.ExceptionObject as Exception;
            MessageBox.Show("程序出错，退出！\n\n" + e.ExceptionObject.ToString());
            Log.LogWriter.WriteLog($"CurrentDomain_UnhandledException:{e.ExceptionObject.ToString()}");
            AppLogHelper.ErrorWithNoWrite($"错误位置：{ex?.StackTrace} 错误信息：{ex?.Message}");
            MessageBoxHelper.ErrorAlert(e.ExceptionObject.ToString());
            Environment.Exit(1);

        }
    }
}
