// Stand-in server for the program's back end (sign-in, SMS, registration, password reset, mobile binding, version check,
// keep-online, user centre, the account's Volcengine product list, local-service agreements) on 127.0.0.1. Every answer is computed from the request; sign-in always refuses, as a licence
// server that knows no card key or account would.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using Newtonsoft.Json;

namespace StandInServer
{
    public partial class Server
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly Dictionary<string, Func<NameValueCollection, object>> routes = new Dictionary<string, Func<NameValueCollection, object>>();
        private readonly Dictionary<string, Action<HttpListenerContext>> rawRoutes = new Dictionary<string, Action<HttpListenerContext>>();
        private readonly ConcurrentDictionary<string, string> smsCodes = new ConcurrentDictionary<string, string>();
        private readonly ConcurrentDictionary<string, bool> registered = new ConcurrentDictionary<string, bool>();
        private readonly Random random = new Random();
        /// <summary>The account's Volcengine products as last posted (the request names no account: one list).</summary>
        private Newtonsoft.Json.Linq.JArray accountProducts = new Newtonsoft.Json.Linq.JArray();

        public Server(int port, string latestVersion = "1.0.0.0")
        {
            Port = port;
            LatestVersion = new Version(latestVersion);
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            AddV2CommonRoutes();
            AddPlatformRoutes();
            AddSpeechRoutes();
            AddTemplateRoutes();
            AddTemplateZipRoutes();
            AddVolcRoutes();
            AddAliTtsRoutes();
            AddRegionalRoutes();
            routes["/sts/AssumeRole"] = AssumeRole;
            routes["/template/submit"] = TemplateSubmit;
            AddTemplateAuthorRoutes();
            AddGoodsRoutes();
            AddFinanceRoutes();
            AddV1Routes();
            AddPublishRoutes();
            AddWelcomeRoutes();
            AddAccountsRoutes();
            routes["/api/user/login"] = f => Empty(f["account"]) || Empty(f["cardKey"]) ? Fail("账号和卡密不能为空") : Fail("卡密无效或已过期，请联系客服");
            routes["/api/user/sendSms"] = f => SendCode(f["mobile"]) ? Ok($"验证码已发送至 {f["mobile"]}") : Fail("手机号格式不正确");
            routes["/api/user/register"] = Register;
            routes["/api/user/resetPwd"] = ResetPwd;
            routes["/api/user/bindMobile"] = BindMobile;
            routes["/api/user/keepOnline"] = f => new { msg = "登录已失效，请重新登录", code = 1, data = (object)null };
            routes["/api/user/service"] = f => new { msg = "请先登录", code = 1, data = (object)null };
            routes["/api/version"] = f => Ok("", new { version = LatestVersion.ToString(), description = $"最新版本 {LatestVersion}", pop_times = 0, msg = $"当前版本 {f["version"]}" });
            routes["/api/app/login"] = f => new { success = false, code = -2, msg = Empty(f["username"]) || Empty(f["password"]) ? "账号和密码不能为空" : "账号或密码错误" };
            routes["/api/app/sms"] = AppSms;
            routes["/localService/agreementInfo"] = f => new { msg = "", code = 0, value = (f["keys"] ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToDictionary(k => k, k => new object[0]) };
            routes["/capi/Account/UserLogin"] = f => new { Code = -1, Msg = "账号或密码错误" };
            routes["/capi/Account/GetAccountStatics"] = f => new { Code = -1, Msg = "请先登录" };
            rawRoutes["/capi/Account/UpdateProductApi"] = UpdateProductApi;
            routes["/api/app/checkUpdate"] = f => Older(f["version"])
                ? (object)new { success = true, data = new { Version = LatestVersion.ToString(), Content = $"更新内容：版本 {LatestVersion}", PhotoHeight = "0", PhotoWidth = "0", PhotoColor = "0", DatePickerClr = "0", DatePickerClrText = "0", DouYin_ChatNum = "0" } }
                : new { success = false, data = (object)null };
        }

        public int Port { get; }
        public Version LatestVersion { get; }

        /// <summary>The code last sent to a mobile, as a person would read it on the console.</summary>
        public string CodeSentTo(string mobile) => smsCodes.TryGetValue(mobile, out var code) ? code : null;

        public void Start()
        {
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    try
                    {
                        var context = listener.GetContext();
                        ThreadPool.QueueUserWorkItem(_ => Handle(context));
                    }
                    catch (HttpListenerException) { return; }
                    catch (ObjectDisposedException) { return; }
                }
            }) { IsBackground = true }.Start();
        }

        public void Stop() => listener.Close();

        private void Handle(HttpListenerContext context)
        {
            // a raw route ending in "/" answers every path under it that has no route of its own
            if (rawRoutes.TryGetValue(context.Request.Url.AbsolutePath, out var rawRoute) || !routes.ContainsKey(context.Request.Url.AbsolutePath)
                && (rawRoute = rawRoutes.FirstOrDefault(r => r.Key.EndsWith("/") && context.Request.Url.AbsolutePath.StartsWith(r.Key)).Value) != null) { rawRoute(context); return; }
            int status = 200;
            object reply;
            try
            {
                string body;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8)) body = reader.ReadToEnd();
                var form = HttpUtility.ParseQueryString(body, Encoding.UTF8);
                form.Add(context.Request.QueryString);
                var path = context.Request.Url.AbsolutePath;
                if (routes.TryGetValue(path, out var route)) reply = route(form);
                else { status = 404; reply = new { msg = "not found: " + path, code = 404 }; }
            }
            catch (Exception e)
            {
                status = 400;
                reply = new { msg = e.Message, code = 400 };
            }
            var bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(reply));
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json; charset=utf-8";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private static bool Empty(string s) => string.IsNullOrWhiteSpace(s);
        private static bool IsMobile(string s) => s != null && Regex.IsMatch(s, @"^1[3-9]\d{9}$");
        private static object Ok(string msg, object data = null) => new { msg, code = 0, data };
        private static object Fail(string msg) => new { msg, code = -2, data = (object)null };

        private bool Older(string version) => Version.TryParse(version, out var v) && v < LatestVersion;

        private bool SendCode(string mobile)
        {
            if (!IsMobile(mobile)) return false;
            string code;
            lock (random) code = random.Next(100000, 1000000).ToString();
            smsCodes[mobile] = code;
            Console.WriteLine($"SMS {mobile} {code}");
            return true;
        }

        private bool CodeMatches(string mobile, string code) => code != null && CodeSentTo(mobile) == code;

        private object Register(NameValueCollection f)
        {
            var mobile = f["mobile"];
            if (!IsMobile(mobile)) return Fail("手机号格式不正确");
            if (!CodeMatches(mobile, f["code"])) return Fail("验证码错误");
            if ((f["pwd"] ?? "").Length < 6) return Fail("密码至少6位");
            if (!registered.TryAdd(mobile, true)) return Fail("该手机号已注册");
            smsCodes.TryRemove(mobile, out _);
            return Ok("注册成功", mobile);
        }

        private object ResetPwd(NameValueCollection f)
        {
            var mobile = f["mobile"];
            if (!IsMobile(mobile)) return Fail("手机号格式不正确");
            if ((f["pwd"] ?? "").Length < 6) return Fail("密码至少6位");
            if (!CodeMatches(mobile, f["code"]) || !smsCodes.TryRemove(mobile, out _)) return Fail("验证码错误");
            return Ok("密码已重置", mobile);
        }

        private object BindMobile(NameValueCollection f)
        {
            if (f["cardId"] == null) return new { msg = "请先登录", code = 1, data = (object)null };
            if (!IsMobile(f["mobile"])) return Fail("手机号格式不正确");
            if (!CodeMatches(f["mobile"], f["code"])) return Fail("验证码错误");
            return Fail("卡密不存在，无法绑定手机号");
        }

        /// <summary>Keeps the posted product list (a JSON array) and answers the plain text OK.</summary>
        private void UpdateProductApi(HttpListenerContext context)
        {
            string reply;
            using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
            {
                try
                {
                    accountProducts = Newtonsoft.Json.Linq.JArray.Parse(reader.ReadToEnd());
                    reply = "OK";
                }
                catch (JsonException e)
                {
                    context.Response.StatusCode = 400;
                    reply = "产品列表无效：" + e.Message;
                }
            }
            var bytes = Encoding.UTF8.GetBytes(reply);
            context.Response.ContentType = "text/plain; charset=utf-8";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private object AppSms(NameValueCollection f)
        {
            if (!SendCode(f["mobile"])) return new { success = false, code = -2, msg = "手机号格式不正确" };
            var token = Guid.NewGuid().ToString("N");
            using (var md5 = MD5.Create())
            {
                var sign = BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(f["mobile"] + token))).Replace("-", "").ToLowerInvariant();
                return new { success = true, code = 0, msg = "发送成功", tocken = token, sign };
            }
        }
    }

    public static class Program
    {
        public static void Main(string[] args)
        {
            var server = new Server(args.Length > 0 ? int.Parse(args[0]) : 5080);
            server.Start();
            Console.WriteLine($"stand-in server on http://127.0.0.1:{server.Port}/");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
