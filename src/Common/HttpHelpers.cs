/*
 * Wraps HttpWebRequest for GET, form POST, raw-body POST and multipart upload, each returning the
 * response body either as a string or as T (JSON or ChangeType). Every request method builds a
 * fresh request and stores it in the shared _webrequest field. It applies the instance's Timeout,
 * ContentType and UserAgent, writes any body, then reads the whole response through
 * GetResponseAsString with HTTPEncoding. A 200 response is logged as success through
 * LogHelper.WriteUploadLog; any other status that reaches the check is logged with -1 and yields
 * default. The static helpers build query strings and URLs, fetch a URL into memory, and get HTML
 * in a chosen encoding.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Cache;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Web;

namespace TikTokHelper.Common
{
    /// <summary>
    /// HTTP请求与响应的辅助类，该文件支持 GET，POST 请求,
    /// 以及用多部分的方式上传文件, 支持 HTTPS, 可以设定 Cookie, UserAgent
    /// </summary>
    public sealed class HttpHelpers
    {
        /// <summary>
        /// Each request method replaces this with its new request, so one instance carries one
        /// request at a time. Calls on the same instance from several threads overwrite each
        /// other's request.
        /// </summary>
        private HttpWebRequest _webrequest;
        /// <summary>
        /// Milliseconds; applied to both HttpWebRequest.Timeout and ReadWriteTimeout of the
        /// requests built here.
        /// </summary>
        private int _timeout;
        private string _useragent;
        /// <summary>
        /// Decodes response bodies only; form, stream and multipart bodies are always encoded as
        /// UTF-8.
        /// </summary>
        private Encoding _httpencoding;
        private string _contenttype;
        private X509CertificateCollection _clientcertificates;

        /// <summary>
        /// HTTP请求的地址
        /// </summary>
        public string RequestUriString { get; set; }

        /// <summary>
        /// HTTP请求对象
        /// </summary>
        public HttpWebRequest HttpRequest
        {
            get { return _webrequest; }
            set { _webrequest = value; }
        }

        /// <summary>
        /// 请求头中的Timeout
        /// </summary>
        public int Timeout
        {
            get { return _timeout; }
            set { _timeout = value; }
        }

        /// <summary>
        /// 请求头中的PropertyUserAgent
        /// </summary>
        public string UserAgent
        {
            get { return _useragent; }
            set { _useragent = value; }
        }

        /// <summary>
        /// 请求头中的Encoding
        /// </summary>
        public Encoding HTTPEncoding
        {
            get { return _httpencoding; }
            set { _httpencoding = value; }
        }

        /// <summary>
        /// 请求头中的Http内容类型
        /// </summary>
        public string ContentType
        {
            get { return _contenttype; }
            set { _contenttype = value; }
        }

        /// <summary>
        /// 请求头中的证书
        /// </summary>
        public X509CertificateCollection ClientCertificates
        {
            get { return _clientcertificates; }
        }

        /// <summary>
        /// 构造方法, 可初始化超时时间, 编码方式
        /// </summary>
        /// <param name="timeout">超时时间</param>
        /// <param name="httpEncoding">编码方式</param>
        public HttpHelpers(Int32? timeout = null, Encoding httpEncoding = null)
        {
            // A null timeout gives 60 * 1000 = 60000 ms (one minute). A null encoding gives
            // gb2312, so UTF-8 responses need HTTPEncoding set to UTF-8, as GetHtml does.
            if (timeout != null)
            {
                Timeout = int.Parse(timeout.ToString());
            }
            else
            {
                Timeout = 60 * 1000;
            }
            if (httpEncoding != null)
            {
                HTTPEncoding = httpEncoding;
            }
            else
            {
                HTTPEncoding = Encoding.GetEncoding("gb2312");
            }
        }

        /// <summary>
        /// GET 请求
        /// </summary>
        /// <param name="url">请求地址</param>
        /// <param name="parameters">参数字典集合</param>
        /// <param name="cookieColl">cookie</param>
        /// <returns></returns>
        public T DoGet<T>(string url, IDictionary<String, String> parameters = null, System.Net.CookieCollection cookieColl = null, String deserializeType = "json")
        {
            string content = string.Format("{0}", url.Trim());
            if ((parameters != null) && (parameters.Count > 0))
            {
                content = BuildGetUrl(url, parameters);
            }
            _webrequest = (HttpWebRequest)WebRequest.Create(content);
            _webrequest.Method = "GET";
            // HttpWebRequest starts with Timeout 100000 ms and ReadWriteTimeout 300000 ms, so
            // these raise untouched defaults to 1200000 and 12000000 ms. The assignments from
            // Timeout below then replace both, so the instance's Timeout is what takes effect.
            if (_webrequest.Timeout == 100000) _webrequest.Timeout = 1200000;
            if (_webrequest.ReadWriteTimeout == 300000) _webrequest.ReadWriteTimeout = 12000000;

            // ConnectionLimit belongs to the ServicePoint shared by all requests to the same host,
            // so this lifts the limit for every request to it. With KeepAlive off, each connection
            // closes after its response.
            _webrequest.ServicePoint.ConnectionLimit = int.MaxValue;    //定义最大连接数 
            _webrequest.KeepAlive = false;
            _webrequest.ReadWriteTimeout = Timeout;
            _webrequest.ContentType = ContentType;
            _webrequest.UserAgent = UserAgent;
            _webrequest.Timeout = Timeout;

            // A new CookieContainer per request holds the given cookies and any the server sets.
            // It stays reachable through HttpRequest.CookieContainer until the next request
            // replaces _webrequest.
            if (cookieColl != null)
            {
                _webrequest.CookieContainer = new CookieContainer();
                _webrequest.CookieContainer.Add(cookieColl);
            }
            if (_clientcertificates != null)
            {
                _webrequest.ClientCertificates = _clientcertificates;
            }
            HttpWebResponse _webresponse = null;
            // GetResponse throws WebException for error statuses (4xx, 5xx) and for timeouts.
            // After a first failure it is called once more on the same request, and an exception
            // from that second call goes to the caller.
            try
            {
                _webresponse = (HttpWebResponse)_webrequest.GetResponse();
            }
            catch (System.Exception ex)
            {
                _webresponse = (HttpWebResponse)_webrequest.GetResponse();
            }
            string httpResult = GetResponseAsString(_webresponse, _httpencoding);
            // Since error statuses throw above, this branch sees only other non-200 codes, e.g.
            // 201 or 204. These are logged with platform id -1 and return default(T).
            if (!_webresponse.IsNullPro() && _webresponse.StatusCode != HttpStatusCode.OK)
            {
                var strFailInfo = string.Format("GET 请求{0}失败,异常信息{1}", _webresponse.ResponseUri, httpResult);
                LogHelper.WriteUploadLog(strFailInfo, -1);
                return default(T);
            }
            else
            {
                var strSucInfo = string.Format("GET 请求{0}成功,返回{1}", _webresponse.ResponseUri, httpResult);
                LogHelper.WriteUploadLog(strSucInfo);
            }
            // Any deserializeType other than "json" (compared case-insensitively) converts the
            // trimmed body with ChangeType<T>; "json" parses the untrimmed body with
            // Newtonsoft.Json.
            if (deserializeType.ToLower() != "json")
            {
                return (T)httpResult.Trim().ChangeType<T>();
            }
            else
            {
                return JsonConvert.DeserializeObject<T>(httpResult);
            }
        }
        /// <summary>
        /// Same request steps as DoGet&lt;T&gt;, but returns the raw body, or null when the status
        /// check fails.
        /// </summary>
        public string DoGet(string url, IDictionary<String, String> parameters = null, System.Net.CookieCollection cookieColl = null)
        {
            string content = string.Format("{0}", url.Trim());
            if ((parameters != null) && (parameters.Count > 0))
            {
                content = BuildGetUrl(url, parameters);
            }
            _webrequest = (HttpWebRequest)WebRequest.Create(content);
            _webrequest.Method = "GET";
            if (_webrequest.Timeout == 100000) _webrequest.Timeout = 1200000;
            if (_webrequest.ReadWriteTimeout == 300000) _webrequest.ReadWriteTimeout = 12000000;

            _webrequest.ServicePoint.ConnectionLimit = int.MaxValue;    //定义最大连接数 
            _webrequest.KeepAlive = false;
            _webrequest.ReadWriteTimeout = Timeout;
            _webrequest.ContentType = ContentType;
            _webrequest.UserAgent = UserAgent;
            _webrequest.Timeout = Timeout;

            if (cookieColl != null)
            {
                _webrequest.CookieContainer = new CookieContainer();
                _webrequest.CookieContainer.Add(cookieColl);
            }
            if (_clientcertificates != null)
            {
                _webrequest.ClientCertificates = _clientcertificates;
            }
            HttpWebResponse _webresponse = null;
            try
            {
                _webresponse = (HttpWebResponse)_webrequest.GetResponse();
            }
            catch (System.Exception ex)
            {
                _webresponse = (HttpWebResponse)_webrequest.GetResponse();
            }
            string httpResult = GetResponseAsString(_webresponse, _httpencoding);
            if (!_webresponse.IsNullPro() && _webresponse.StatusCode != HttpStatusCode.OK)
            {
                var strFailInfo = string.Format("GET 请求{0}失败,异常信息{1}", _webresponse.ResponseUri, httpResult);
                LogHelper.WriteUploadLog(strFailInfo, -1);
                return default(String);
            }
            else
            {
                var strSucInfo = string.Format("GET 请求{0}成功,返回{1}", _webresponse.ResponseUri, httpResult);
                LogHelper.WriteUploadLog(strSucInfo);
            }
            return httpResult;
        }
        /// <summary>
        /// POST 请求, 提交表单数据
        /// </summary>
        /// <param name="url">请求地址</param>
        /// <param name="textParams">字典集合</param>
        /// <param name="cookieColl">Cookie</param>
        /// <returns></returns>
        public T DoPostJson<T>(string url, IDictionary<String, String> textParams = null, System.Net.CookieCollection cookieColl = null, String deserializeType = "json")
        {
            // GetWebRequest builds the request as GET, and Method switches it to POST before any
            // body is written.
            _webrequest = GetWebRequest(url, cookieColl);
            _webrequest.Method = "POST";
            // The form type is sent unless the ContentType property is set, which then replaces it.
            _webrequest.ContentType = "application/x-www-form-urlencoded; charset=utf-8";
            if (ContentType != null) _webrequest.ContentType = ContentType;
            // The body is BuildQuery's output in UTF-8, e.g. {a: "1", b: "2"} sends "a=1&b=2";
            // with null textParams no body is written. The body must be written and its stream
            // closed before GetResponse is called.
            if (textParams != null)
            {
                Byte[] data = Encoding.UTF8.GetBytes(BuildQuery(textParams));
                using (Stream requestStream = _webrequest.GetRequestStream())
                {
                    requestStream.Write(data, 0, data.Length);
                    requestStream.Flush();
                    requestStream.Close();
                }
            }
            if (_clientcertificates != null)
            {
                _webrequest.ClientCertificates = _clientcertificates;
            }
            HttpWebResponse _webresponse = null;
            try
            {
                _webresponse = (HttpWebResponse)_webrequest.GetResponse();
            }
            catch (System.Exception ex)
            {
                _webresponse = (HttpWebResponse)_webrequest.GetResponse();
            }
            string httpResult = GetResponseAsString(_webresponse, _httpencoding);
            if (!_webresponse.IsNullPro() && _webresponse.StatusCode != HttpStatusCode.OK)
            {
                var strSucInfo = string.Format("POST 请求{0}失败,异常信息{1}", _webresponse.ResponseUri, httpResult);
                LogHelper.WriteUploadLog(strSucInfo, -1);
                return default(T);
            }
            else
            {
                var strSucInfo = string.Format("POST 请求{0}成功,返回{1}", _webresponse.ResponseUri, httpResult);
                LogHelper.WriteUploadLog(strSucInfo);
            }
            if (deserializeType.ToLower() != "json")
            {
                return (T)httpResult.Trim().ChangeType<T>();
            }
            else
            {
                return JsonConvert.DeserializeObject<T>(httpResult);
            }
        }
        /// <summary>
        /// Form POST like DoPostJson&lt;T&gt;, returning the raw body, or null when the status
        /// check fails.
        /// </summary>
        public string DoPost(string url, IDictionary<String, String> textParams = null, System.Net.CookieCollection cookieColl = null)
        {
            _webrequest = GetWebRequest(url, cookieColl);
            _webrequest.Method = "POST";
            _webrequest.ContentType = "application/x-www-form-urlencoded; charset=utf-8";
            if (ContentType != null) _webrequest.ContentType = ContentType;
            if (textParams != null)
            {
                Byte[] data = Encoding.UTF8.GetBytes(BuildQuery(textParams));
                using (Stream requestStream = _webrequest.GetRequestStream())
                {
                    requestStream.Write(data, 0, data.Length);
                    requestStream.Flush();
                    requestStream.Close();
                }
            }
            if (_clientcertificates != null)
            {
                _webrequest.ClientCertificates = _clientcertificates;
            }
            HttpWebResponse _webresponse = null;
            try
            {
                _webresponse = (HttpWebResponse)_webrequest.GetResponse();
            }
            catch (System.Exception ex)
            {
                _webresponse = (HttpWebResponse)_webrequest.GetResponse();
            }
            string httpResult = GetResponseAsString(_webresponse, _httpencoding);
            if (!_webresponse.IsNullPro() && _webresponse.StatusCode != HttpStatusCode.OK)
            {
                var strSucInfo = string.Format("POST 请求{0}失败,异常信息{1}", _webresponse.ResponseUri, httpResult);
                LogHelper.WriteUploadLog(strSucInfo, -1);
                return default(String);
            }
            else
            {
                var strSucInfo = string.Format("POST 请求{0}成功,返回{1}", _webresponse.ResponseUri, httpResult);
                LogHelper.WriteUploadLog(strSucInfo);
            }
            return httpResult;
        }
        /// <summary>
        /// POST 请求, 提交流数据
        /// </summary>
        /// <param name="url">请求地址</param>
        /// <param name="stringStream">提交的内容</param>
        /// <param name="cookieColl">Cookie</param>
        /// <returns></returns>
        public T DoPostStream<T>(string url, string stringStream, System.Net.CookieCollection cookieColl = null, String deserializeType = "json")
        {
            // GetWebRequest uppercases "post" to POST. ContentLength has to be set before
            // GetRequestStream, because HttpWebRequest refuses it once writing has started, and it
            // must equal the bytes written: "ab中" is 5 UTF-8 bytes.
            _webrequest = GetWebRequest(url, cookieColl, "post");
            var byteArray = Encoding.UTF8.GetBytes(stringStream);
            _webrequest.ContentLength = byteArray.Length;
            using (var stream = _webrequest.GetRequestStream())
            {
                stream.Write(byteArray, 0, byteArray.Length);
            }
            if (_clientcertificates != null)
            {
                _webrequest.ClientCertificates = _clientcertificates;
            }
            // No second attempt here: a WebException from an error status or a timeout goes
            // straight to the caller.
            HttpWebResponse _webresponse = (HttpWebResponse)_webrequest.GetResponse();
            string httpResult = GetResponseAsString(_webresponse, _httpencoding);
            if (!_webresponse.IsNullPro() && _webresponse.StatusCode != HttpStatusCode.OK)
            {
                var strSucInfo = string.Format("POST 请求{0}失败,异常信息{1}", _webresponse.ResponseUri, httpResult);
                LogHelper.WriteUploadLog(strSucInfo, -1);
                return default(T);
            }
            else
            {
                var strSucInfo = string.Format("POST 请求{0}成功,返回{1}", _webresponse.ResponseUri, httpResult);
                LogHelper.WriteUploadLog(strSucInfo);
            }
            if (deserializeType.ToLower() != "json")
            {
                return (T)httpResult.Trim().ChangeType<T>();
            }
            else
            {
                return JsonConvert.DeserializeObject<T>(httpResult);
            }
        }
        /// <summary>
        /// stream.Length needs a seekable stream, and CopyTo sends from the current position, so
        /// the stream must sit at 0 for the bytes sent to match ContentLength. The caller keeps
        /// ownership; the stream is not disposed here.
        /// </summary>
        public T DoPostStream<T>(string url, Stream stream, System.Net.CookieCollection cookieColl = null, String deserializeType = "json")
        {
            _webrequest = GetWebRequest(url, cookieColl, "post");
            _webrequest.ContentLength = stream.Length;
            using (var streams = _webrequest.GetRequestStream())
            {
                stream.CopyTo(streams);
            }
            if (_clientcertificates != null)
            {
                _webrequest.ClientCertificates = _clientcertificates;
            }
            HttpWebResponse _webresponse = (HttpWebResponse)_webrequest.GetResponse();
            string httpResult = GetResponseAsString(_webresponse, _httpencoding);
            if (!_webresponse.IsNullPro() && _webresponse.StatusCode != HttpStatusCode.OK)
            {
                var strSucInfo = string.Format("POST 请求{0}失败,异常信息{1}", _webresponse.ResponseUri, httpResult);
                LogHelper.WriteUploadLog(strSucInfo, -1);
                return default(T);
            }
            else
            {
                var strSucInfo = string.Format("POST 请求{0}成功,返回{1}", _webresponse.ResponseUri, httpResult);
                LogHelper.WriteUploadLog(strSucInfo);
            }
            if (deserializeType.ToLower() != "json")
            {
                return (T)httpResult.Trim().ChangeType<T>();
            }
            else
            {
                return JsonConvert.DeserializeObject<T>(httpResult);
            }
        }
        /// <summary>
        /// String-body POST returning the raw response body, or null when the status check fails.
        /// </summary>
        public string DoPostStream(string url, string stringStream, System.Net.CookieCollection cookieColl = null)
        {
            _webrequest = GetWebRequest(url, cookieColl, "post");
            var byteArray = Encoding.UTF8.GetBytes(stringStream);
            _webrequest.ContentLength = byteArray.Length;
            using (var stream = _webrequest.GetRequestStream())
            {
                stream.Write(byteArray, 0, byteArray.Length);
            }
            if (_clientcertificates != null)
            {
                _webrequest.ClientCertificates = _clientcertificates;
            }
            HttpWebResponse _webresponse = (HttpWebResponse)_webrequest.GetResponse();
            string httpResult = GetResponseAsString(_webresponse, _httpencoding);
            if (!_webresponse.IsNullPro() && _webresponse.StatusCode != HttpStatusCode.OK)
            {
                var strSucInfo = string.Format("POST 请求{0}失败,异常信息{1}", _webresponse.ResponseUri, httpResult);
                LogHelper.WriteUploadLog(strSucInfo, -1);
                return default(String);
            }
            else
            {
                var strSucInfo = string.Format("POST 请求{0}成功,返回{1}", _webresponse.ResponseUri, httpResult);
                LogHelper.WriteUploadLog(strSucInfo);
            }
            return httpResult;
        }
        /// <summary>
        /// Stream-body POST with the same length and position rules as the generic stream overload,
        /// returning the raw body.
        /// </summary>
        public string DoPostStream(string url, Stream stream, System.Net.CookieCollection cookieColl = null)
        {
            _webrequest = GetWebRequest(url, cookieColl, "post");
            _webrequest.ContentLength = stream.Length;
            using (var streams = _webrequest.GetRequestStream())
            {
                stream.CopyTo(streams);
            }
            if (_clientcertificates != null)
            {
                _webrequest.ClientCertificates = _clientcertificates;
            }
            HttpWebResponse _webresponse = (HttpWebResponse)_webrequest.GetResponse();
            string httpResult = GetResponseAsString(_webresponse, _httpencoding);
            if (!_webresponse.IsNullPro() && _webresponse.StatusCode != HttpStatusCode.OK)
            {
                var strSucInfo = string.Format("POST 请求{0}失败,异常信息{1}", _webresponse.ResponseUri, httpResult);
                LogHelper.WriteUploadLog(strSucInfo, -1);
                return default(String);
            }
            else
            {
                var strSucInfo = string.Format("POST 请求{0}成功,返回{1}", _webresponse.ResponseUri, httpResult);
                LogHelper.WriteUploadLog(strSucInfo);
            }
            return httpResult;
        }

        /// <summary>
        /// POST 请求, 以 Mulitpart 的方式提交数据, 可用来上传文件
        /// </summary>
        /// <param name="url">请求地址</param>
        /// <param name="fileParams">文件列表</param>
        /// <param name="textParams">参数列表</param>
        /// <param name="cookieColl">Cookie</param>
        /// <returns></returns>
        public T DoPostJson<T>(string url, IDictionary<String, FileItem> fileParams, IDictionary<String, String> textParams = null, System.Net.CookieCollection cookieColl = null)
        {
            if (fileParams == null)
            {
                fileParams = new Dictionary<String, FileItem>();
            }
            if (textParams == null)
            {
                textParams = new Dictionary<String, String>();
            }
            String httpResult = "";
            // The boundary is "----" plus the current tick count in lowercase hex; every part line
            // then starts with "--" in front of it.
            var boundary = "----" + DateTime.Now.Ticks.ToString("x");
            _webrequest = GetWebRequest(url, cookieColl);
            _webrequest.Method = "POST";
            _webrequest.ContentType = "multipart/form-data;charset=UTF-8;boundary=" + boundary;

            using (var stream = _webrequest.GetRequestStream())
            {
                // File parts are written first, each rendered by FileItem.ToMultipartObj with the
                // boundary, then the text parts, then the closing delimiter.
                foreach (var f in fileParams)
                {
                    stream.Write(f.Value.ToMultipartObj(boundary));
                }
                foreach (var kvp in textParams)
                {
                    // For boundary "----abc", key "title" and value "hi", a part reads
                    // "------abc\r\nContent-Disposition: form-data; name=\"title\"\r\n\r\nhi\r\n".
                    // Names and values are inserted as they are, without escaping.
                    var tpl = "--{0}\r\nContent-Disposition: form-data; " +
                              "name=\"{1}\"\r\n\r\n{2}\r\n";
                    var item = Encoding.UTF8.GetBytes(String.Format(tpl, boundary, kvp.Key, kvp.Value));
                    stream.Write(item, 0, item.Length);
                }
                // The closing delimiter "--" + boundary + "--" marks the end of the multipart
                // body.
                var foot = Encoding.UTF8.GetBytes(String.Format("--{0}--\r\n", boundary));
                stream.Write(foot, 0, foot.Length);
            }
            if (_clientcertificates != null)
            {
                _webrequest.ClientCertificates = _clientcertificates;
            }
            HttpWebResponse _webresponse = null;
            try
            {
                _webresponse = (HttpWebResponse)_webrequest.GetResponse();
            }
            catch (System.Exception ex)
            {
                _webresponse = (HttpWebResponse)_webrequest.GetResponse();
            }
            httpResult = GetResponseAsString(_webresponse, _httpencoding);
            if (!_webresponse.IsNullPro() && _webresponse.StatusCode != HttpStatusCode.OK)
            {
                var strSucInfo = string.Format("POST 请求{0}失败,异常信息{1}", _webresponse.ResponseUri, httpResult);
                LogHelper.WriteUploadLog(strSucInfo, -1);
                return default(T);
            }
            else
            {
                var strSucInfo = string.Format("POST 请求{0}成功,返回{1}", _webresponse.ResponseUri, httpResult);
                LogHelper.WriteUploadLog(strSucInfo);
            }
            // A string T returns the raw body through ChangeType, and any other T is parsed as
            // JSON; this overload has no deserializeType switch.
            if (typeof(T) == typeof(String))
            {
                return (T)httpResult.ChangeType<T>();
            }
            else
            {
                return JsonConvert.DeserializeObject<T>(httpResult);
            }
        }
        /// <summary>
        /// Multipart POST like the file overload of DoPostJson&lt;T&gt;, returning the raw body, or
        /// null when the status check fails.
        /// </summary>
        public String DoPost(string url, IDictionary<String, FileItem> fileParams, IDictionary<String, String> textParams = null, System.Net.CookieCollection cookieColl = null)
        {
            if (fileParams == null)
            {
                fileParams = new Dictionary<String, FileItem>();
            }
            if (textParams == null)
            {
                textParams = new Dictionary<String, String>();
            }
            String httpResult = "";
            var boundary = "----" + DateTime.Now.Ticks.ToString("x");
            _webrequest = GetWebRequest(url, cookieColl);
            _webrequest.Method = "POST";
            _webrequest.ContentType = "multipart/form-data;charset=UTF-8;boundary=" + boundary;

            using (var stream = _webrequest.GetRequestStream())
            {
                foreach (var f in fileParams)
                {
                    stream.Write(f.Value.ToMultipartObj(boundary));
                }
                foreach (var kvp in textParams)
                {
                    var tpl = "--{0}\r\nContent-Disposition: form-data; " +
                              "name=\"{1}\"\r\n\r\n{2}\r\n";
                    var item = Encoding.UTF8.GetBytes(String.Format(tpl, boundary, kvp.Key, kvp.Value));
                    stream.Write(item, 0, item.Length);
                }
                var foot = Encoding.UTF8.GetBytes(String.Format("--{0}--\r\n", boundary));
                stream.Write(foot, 0, foot.Length);
            }
            if (_clientcertificates != null)
            {
                _webrequest.ClientCertificates = _clientcertificates;
            }
            HttpWebResponse _webresponse = null;
            try
            {
                _webresponse = (HttpWebResponse)_webrequest.GetResponse();
            }
            catch (System.Exception ex)
            {
                _webresponse = (HttpWebResponse)_webrequest.GetResponse();
            }
            httpResult = GetResponseAsString(_webresponse, _httpencoding);
            if (!_webresponse.IsNullPro() && _webresponse.StatusCode != HttpStatusCode.OK)
            {
                var strSucInfo = string.Format("POST 请求{0}失败,异常信息{1}", _webresponse.ResponseUri, httpResult);
                LogHelper.WriteUploadLog(strSucInfo, -1);
                return default(String);
            }
            else
            {
                var strSucInfo = string.Format("POST 请求{0}成功,返回{1}", _webresponse.ResponseUri, httpResult);
                LogHelper.WriteUploadLog(strSucInfo);
            }
            return httpResult;
        }

        /// <summary>
        /// 验证SSL证书 
        /// </summary>
        public static bool CheckValidationResult(object sender, X509Certificate certificate, X509Chain chain, System.Net.Security.SslPolicyErrors errors)
        {
            // Has the RemoteCertificateValidationCallback signature and accepts a server
            // certificate only when SslPolicyErrors is None.
            return errors == System.Net.Security.SslPolicyErrors.None;
        }

        /// <summary>
        /// 初始化HTTP的WebRequest
        /// </summary>
        /// <param name="url"></param>
        /// <param name="cookieColl"></param>
        /// <param name="method"></param>
        /// <returns></returns>
        public HttpWebRequest GetWebRequest(string url, CookieCollection cookieColl = null, string method = "GET")
        {
            // Also stores the request in _webrequest, so the returned object and the instance
            // field are the same request.
            _webrequest = (HttpWebRequest)WebRequest.Create(url);
            // A null or empty method becomes GET; anything else is uppercased, so "post" becomes
            // POST.
            _webrequest.Method = string.IsNullOrEmpty(method) ? "GET" : method.ToUpper();
            _webrequest.Timeout = Timeout;
            _webrequest.ContentType = ContentType;
            _webrequest.UserAgent = UserAgent;
            _webrequest.Timeout = Timeout;
            _webrequest.ReadWriteTimeout = Timeout;
            // These checks run after Timeout is applied, so they fire only when Timeout itself
            // equals those values. Timeout = 100000 gives a request timeout of 1200000 ms, and
            // Timeout = 300000 gives a read/write timeout of 12000000 ms.
            if (_webrequest.Timeout == 100000) _webrequest.Timeout = 1200000;
            if (_webrequest.ReadWriteTimeout == 300000) _webrequest.ReadWriteTimeout = 12000000;

            _webrequest.ServicePoint.ConnectionLimit = int.MaxValue;    //定义最大连接数 
            _webrequest.KeepAlive = false;
            // NoCacheNoStore sends every call to the server and keeps the response out of the
            // cache.
            _webrequest.CachePolicy = new RequestCachePolicy(RequestCacheLevel.NoCacheNoStore);
            // WebRequest.Create has already rejected relative urls, so this test only excludes
            // absolute urls that are not well formed, such as one with an unescaped space. Those
            // keep HTTP/1.1, while the rest are sent as HTTP/1.0.
            if (Uri.IsWellFormedUriString(url, UriKind.Absolute))
            {
                _webrequest.ProtocolVersion = HttpVersion.Version10;
            }
            if (cookieColl != null)
            {
                _webrequest.CookieContainer = new CookieContainer();
                _webrequest.CookieContainer.Add(cookieColl);
            }
            return _webrequest;
        }

        /// <summary>
        /// 设置反向代理
        /// </summary>
        /// <param name="newUrl"></param>
        public static void ReverseProxy(string newUrl)
        {
            // Reads newUrl's body with StreamReader's default UTF-8 and writes it to
            // HttpContext.Current.Response. That response exists only while an ASP.NET request is
            // being handled.
            var proxyWebRequest = (HttpWebRequest)WebRequest.Create(newUrl);
            var responseFromServer = (HttpWebResponse)proxyWebRequest.GetResponse();
            var proxyStream = responseFromServer.GetResponseStream();
            if (proxyStream != null)
            {
                var streamReader = new StreamReader(proxyStream);
                var myProxyString = streamReader.ReadToEnd(); // the response
                streamReader.Close();
                responseFromServer.Close();

                HttpContext.Current.Response.Write(myProxyString);
            }

        }

        #region 工具方法

        /// <summary>
        /// 将 HTTP 返回的结果转换为字符串
        /// </summary>
        /// <param name="rsp">返回对象</param>
        /// <param name="encoding">编码方式</param>
        /// <returns></returns>
        public static string GetResponseAsString(HttpWebResponse rsp, Encoding encoding)
        {
            // Decodes with the charset named by the response, else with the given encoding, and
            // reads the whole body into memory; a null stream gives an empty string.
            var charset = System.Text.RegularExpressions.Regex.Match(rsp.ContentType ?? "", @"charset=([\w-]+)", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            if (charset.Success)
            {
                encoding = Encoding.GetEncoding(charset.Groups[1].Value);
            }
            var stream = rsp.GetResponseStream();
            if (stream != null)
            {
                var reader = new StreamReader(stream, encoding);
                var content = reader.ReadToEnd();
                stream.Close();
                reader.Close();
                return content;
            }
            return "";
        }

        /// <summary>
        /// 构建 GET 请求的 URL
        /// </summary>
        /// <param name="url"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public static string BuildGetUrl(string url, IDictionary<string, string> parameters)
        {
            if (parameters != null && parameters.Count > 0)
            {
                if (url.Contains("?"))
                {
                    url = url + "&" + BuildQuery(parameters);
                }
                else
                {
                    url = url + "?" + BuildQuery(parameters);
                }
            }
            return url;
        }

        /// <summary>
        /// 转换表单项
        /// </summary>
        /// <param name="parameters">表单</param>
        /// <returns></returns>
        public static string BuildQuery(IDictionary<string, string> parameters)
        {
            if (parameters == null || parameters.Count == 0)
                return "";
            var postData = new StringBuilder();
            var hasParams = false;
            // Pairs come out in the dictionary's enumeration order.
            var dem = parameters.GetEnumerator();
            while (dem.MoveNext())
            {
                var name = dem.Current.Key;
                var value = dem.Current.Value;
                // 忽略参数名或参数值为空的参数
                if (!String.IsNullOrEmpty(name) && !String.IsNullOrEmpty(value))
                {
                    if (hasParams)
                    {
                        postData.Append("&");
                    }
                    // Values are URL-encoded, names are not: {a: "1", b: "x&y"} gives
                    // "a=1&b=x%26y", which reads back as two fields.
                    postData.Append(name);
                    postData.Append("=");
                    postData.Append(HttpUtility.UrlEncode(value));
                    hasParams = true;
                }
            }
            return postData.ToString();
        }

        /// <summary>
        /// 获取URL对应内容的内存流
        /// </summary>
        /// <param name="url">URL地址</param>
        /// <returns></returns>
        public static MemoryStream GetStream(string url)
        {
            // A static call using HttpWebRequest defaults, not any instance's timeout, headers or
            // cookies.
            var request = (HttpWebRequest)WebRequest.Create(url);
            using (var response = (HttpWebResponse)request.GetResponse())
            using (var responseStream = response.GetResponseStream())
            {
                // The whole body is buffered in memory, and Position is reset to 0 so callers read
                // from the start. The caller owns and disposes the returned stream, and a null
                // response stream gives an empty one.
                var memoryStream = new MemoryStream();
                if (responseStream != null)
                {
                    responseStream.CopyTo(memoryStream);
                }
                memoryStream.Position = 0;
                return memoryStream;
            }
        }

        /// <summary>
        /// 通过Key获得编码方式
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static Encoding GetEncoding(String name)
        {
            // Throws ArgumentException for a name the platform does not know.
            return Encoding.GetEncoding(name);
        }

        /// <summary>
        /// 获得HTML文本
        /// </summary>
        /// <param name="url">URL地址</param>
        /// <param name="encoding">编码格式</param>
        /// <returns></returns>
        public static String GetHtml(String url, String encoding)
        {
            // The new instance gets the default 60000 ms timeout, and a null or empty encoding
            // falls back to UTF-8. The result is DoGet's raw body, or null when the status check
            // fails.
            var httpHelpers = new HttpHelpers();
            httpHelpers.HTTPEncoding = GetEncoding(String.IsNullOrEmpty(encoding) ? "UTF-8" : encoding);
            return httpHelpers.DoGet(url);
        }
        #endregion
    }
}
