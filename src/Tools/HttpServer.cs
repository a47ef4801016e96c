/*
 * 本机页面服务：在 http://localhost:11011/ 上按名字提供程序内嵌的页面与脚本（录制页面使用）。
 * 监听在进程内只开一次，之后再建的实例共用它。
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Reflection;
using System.Threading.Tasks;

namespace TikTokHelper.Tools
{
    public class HttpServer
    {
        /// <summary>
        /// 服务地址
        /// </summary>
        public const string Prefix = "http://localhost:11011/";

        private static readonly ConcurrentDictionary<string, string> routes = new ConcurrentDictionary<string, string>();
        private static HttpListener listener;
        private static readonly object sync = new object();

        public HttpServer()
        {
            lock (sync)
            {
                if (listener != null)
                {
                    return;
                }
                listener = new HttpListener();
                listener.Prefixes.Add(Prefix);
                listener.Start();
                Task.Run(() => Listen());
            }
        }

        /// <summary>
        /// 页面：name 为访问路径，file 为程序内嵌页面（相对程序命名空间），prefix 为它所在的目录前缀
        /// </summary>
        public void LoadFile(string name, string file, string prefix)
        {
            routes[name] = typeof(HttpServer).Namespace.Split('.')[0] + "." + file;
        }

        /// <summary>
        /// 脚本等资源：name 为访问路径，res 为内嵌资源全名，prefix 为它所在的目录前缀
        /// </summary>
        public void LoadResource(string name, string res, string prefix)
        {
            routes[name] = res;
        }

        private static void Listen()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                try
                {
                    Answer(context);
                }
                catch (Exception)
                {
                }
            }
        }

        private static void Answer(HttpListenerContext context)
        {
            var name = Uri.UnescapeDataString(context.Request.Url.AbsolutePath).TrimStart('/');
            Stream stream = routes.TryGetValue(name, out var res) ? Assembly.GetExecutingAssembly().GetManifestResourceStream(res) : null;
            using (var response = context.Response)
            {
                if (stream == null)
                {
                    response.StatusCode = 404;
                    return;
                }
                using (stream)
                {
                    response.ContentType = (res.EndsWith(".js") ? "application/javascript" : "text/html") + "; charset=utf-8";
                    response.ContentLength64 = stream.Length;
                    stream.CopyTo(response.OutputStream);
                }
            }
        }
    }
}
