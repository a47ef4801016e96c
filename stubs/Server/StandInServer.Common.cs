// Stand-in server, Common part: an echo endpoint for the program's HTTP client (Common.HttpHelpers). It answers from the
// request itself: method, content type, query, raw body, url-encoded form fields, multipart text fields and file parts,
// as JSON encoded in the charset named by the query's "charset" (utf-8 when absent) and stated in the reply's Content-Type.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using Newtonsoft.Json;

namespace StandInServer
{
    public partial class Server
    {
        private readonly Dictionary<string, Action<HttpListenerContext>> rawRoutes = new Dictionary<string, Action<HttpListenerContext>>();

        private void AddCommonRoutes()
        {
            rawRoutes["/common/echo"] = Echo;
        }

        private static void Echo(HttpListenerContext context)
        {
            var request = context.Request;
            byte[] body;
            using (var ms = new MemoryStream()) { request.InputStream.CopyTo(ms); body = ms.ToArray(); }
            var contentType = request.ContentType ?? "";
            var fields = new Dictionary<string, string>();
            var files = new List<object>();
            var boundary = Regex.Match(contentType, "boundary=([^;]+)").Groups[1].Value;
            if (contentType.StartsWith("multipart/form-data") && boundary != "")
            {
                var latin1 = Encoding.GetEncoding("ISO-8859-1");
                var parts = latin1.GetString(body).Split(new[] { "--" + boundary }, StringSplitOptions.None);
                foreach (var part in parts.Skip(1).Where(p => !p.StartsWith("--")))
                {
                    var split = part.IndexOf("\r\n\r\n", StringComparison.Ordinal);
                    var headers = part.Substring(0, split);
                    var content = latin1.GetBytes(part.Substring(split + 4, part.Length - split - 4 - (part.EndsWith("\r\n") ? 2 : 0)));
                    var name = Regex.Match(headers, "name=\"([^\"]*)\"").Groups[1].Value;
                    var fileName = Regex.Match(headers, "filename=\"([^\"]*)\"");
                    if (!fileName.Success) { fields[name] = Encoding.UTF8.GetString(content); continue; }
                    using (var md5 = MD5.Create())
                        files.Add(new
                        {
                            field = name,
                            filename = fileName.Groups[1].Value,
                            contentType = Regex.Match(headers, "Content-Type: *(.*)").Groups[1].Value.Trim(),
                            length = content.Length,
                            md5 = BitConverter.ToString(md5.ComputeHash(content)).Replace("-", "").ToLowerInvariant()
                        });
                }
            }
            else if (contentType.StartsWith("application/x-www-form-urlencoded"))
            {
                var form = HttpUtility.ParseQueryString(Encoding.UTF8.GetString(body), Encoding.UTF8);
                foreach (string key in form) fields[key] = form[key];
            }
            var charset = request.QueryString["charset"] ?? "utf-8";
            var reply = new
            {
                method = request.HttpMethod,
                contentType,
                query = request.QueryString.AllKeys.ToDictionary(k => k, k => request.QueryString[k]),
                body = Encoding.UTF8.GetString(body),
                fields,
                files
            };
            var bytes = Encoding.GetEncoding(charset).GetBytes(JsonConvert.SerializeObject(reply));
            context.Response.ContentType = "application/json; charset=" + charset;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }
    }
}
