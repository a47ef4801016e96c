/*
 * 进程间通知：第二个启动的进程把动作名发给已运行的实例（本机回环端口），
 * 已运行的实例收到后在界面线程执行该动作（如 ShowThisWindow）。
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace TikTokHelper.V2.V2Common
{
    public static class CommonFuncs
    {
        /// <summary>
        /// 本机通知端口，读取 config.ini [App] ActionPort
        /// </summary>
        public static int ActionPort => int.TryParse(new IniFileHelper("config.ini").IniReadValue("App", "ActionPort"), out int port) ? port : 52718;

        /// <summary>
        /// 通知已运行的实例执行动作
        /// </summary>
        public static bool OptionActionFromOtherWay(string action)
        {
            try
            {
                // The newline terminator is required because the listener reads exactly one line
                // per connection.
                using (var client = new TcpClient())
                {
                    client.Connect(IPAddress.Loopback, ActionPort);
                    var bytes = Encoding.UTF8.GetBytes(action + "\n");
                    client.GetStream().Write(bytes, 0, bytes.Length);
                    // Returns true once the bytes are written; it does not wait for the other
                    // process to act. Only SocketException (for example, nothing listening on the
                    // port) is turned into false; other exceptions propagate.
                    return true;
                }
            }
            catch (SocketException)
            {
                return false;
            }
        }

        /// <summary>
        /// 监听其他进程发来的动作，每收到一个就交给 onAction
        /// </summary>
        public static TcpListener ListenActionFromOtherWay(Action<string> onAction)
        {
            // Start throws if the port is already bound, so only one process can listen at a time.
            var listener = new TcpListener(IPAddress.Loopback, ActionPort);
            listener.Start();
            var thread = new Thread(() =>
            {
                while (true)
                {
                    try
                    {
                        // Each connection carries one action: the first line is read, then the
                        // connection is closed. Blank lines are ignored.
                        using (var client = listener.AcceptTcpClient())
                        using (var reader = new StreamReader(client.GetStream(), Encoding.UTF8))
                        {
                            var action = reader.ReadLine();
                            if (!string.IsNullOrEmpty(action))
                            {
                                // Runs on this background thread, not the UI thread, so a UI
                                // callback must marshal to the UI thread itself.
                                onAction(action);
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // Any exception ends the loop for good. This includes one thrown by
                        // onAction and the one AcceptTcpClient throws after the returned listener
                        // is stopped.
                        return;
                    }
                }
            }) { IsBackground = true, Name = "ActionFromOtherWay" };
            thread.Start();
            return listener;
        }
    }
}
