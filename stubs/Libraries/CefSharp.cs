// Stand-in for CefSharp (the embedded Chromium browser), which NuGet does not serve here and which
// would need a browser engine. The browser control keeps its address, raises the load events for
// it and keeps the cookies set through its request context's cookie manager; it renders nothing.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace CefSharp
{
    public partial class CefSettings
    {
        public string CachePath { get; set; }
        public string Locale { get; set; }
        public string UserAgent { get; set; }
    }

    public static partial class Cef
    {
        public static bool IsInitialized { get; private set; }
        public static bool Initialize(CefSettings settings) => IsInitialized = true;
        public static void Shutdown() => IsInitialized = false;
    }

    public partial class Cookie
    {
        public string Name { get; set; }
        public string Value { get; set; }
        public string Domain { get; set; }
        public string Path { get; set; }
    }

    public interface ICompletionCallback { void OnComplete(); }
    public interface ISetCookieCallback { void OnComplete(bool success); }

    public interface ICookieVisitor : IDisposable
    {
        bool Visit(Cookie cookie, int count, int total, ref bool deleteCookie);
    }

    public interface ICookieManager
    {
        bool SetCookie(string url, Cookie cookie, ISetCookieCallback callback = null);
        bool VisitAllCookies(ICookieVisitor visitor);
        bool VisitUrlCookies(string url, bool includeHttpOnly, ICookieVisitor visitor);
    }

    /// <summary>Cookies kept in memory, each under the host of the address it was set for.</summary>
    public partial class CookieManager : ICookieManager
    {
        private readonly List<KeyValuePair<string, Cookie>> cookies = new List<KeyValuePair<string, Cookie>>();

        private static string HostOf(string url) => Uri.TryCreate(url, UriKind.Absolute, out var u) ? u.Host : url;

        public bool SetCookie(string url, Cookie cookie, ISetCookieCallback callback = null)
        {
            if (cookie.Domain == null) cookie.Domain = HostOf(url);
            lock (cookies)
            {
                cookies.RemoveAll(c => c.Value.Name == cookie.Name && c.Value.Domain == cookie.Domain);
                cookies.Add(new KeyValuePair<string, Cookie>(HostOf(url), cookie));
            }
            callback?.OnComplete(true);
            return true;
        }

        public bool VisitAllCookies(ICookieVisitor visitor) => Visit(cookies.Select(c => c.Value), visitor);

        public bool VisitUrlCookies(string url, bool includeHttpOnly, ICookieVisitor visitor)
        {
            var host = HostOf(url);
            return Visit(cookies.Where(c => c.Key == host || host.EndsWith("." + c.Value.Domain.TrimStart('.'))).Select(c => c.Value), visitor);
        }

        private bool Visit(IEnumerable<Cookie> source, ICookieVisitor visitor)
        {
            List<Cookie> list;
            lock (cookies) list = source.ToList();
            for (int i = 0; i < list.Count; i++)
            {
                bool delete = false;
                if (!visitor.Visit(list[i], i, list.Count, ref delete)) break;
                if (delete) lock (cookies) cookies.RemoveAll(c => c.Value == list[i]);
            }
            visitor.Dispose();
            return true;
        }
    }

    public interface IRequestContext
    {
        ICookieManager GetCookieManager(ICompletionCallback callback);
    }

    public partial class RequestContext : IRequestContext
    {
        private readonly CookieManager manager = new CookieManager();
        public ICookieManager GetCookieManager(ICompletionCallback callback) { callback?.OnComplete(); return manager; }
    }

    public interface IRequestHandler { }

    public interface IWebBrowser
    {
        string Address { get; }
        void Load(string url);
    }

    public partial class LoadingStateChangedEventArgs : EventArgs
    {
        public LoadingStateChangedEventArgs(bool isLoading) { IsLoading = isLoading; }
        public bool IsLoading { get; }
    }

    public partial class FrameLoadEndEventArgs : EventArgs
    {
        public FrameLoadEndEventArgs(string url) { Url = url; }
        public string Url { get; }
        public int HttpStatusCode { get; } = 200;
    }

    public partial class FrameLoadStartEventArgs : EventArgs
    {
        public FrameLoadStartEventArgs(string url) { Url = url; }
        public string Url { get; }
    }

    public partial class AddressChangedEventArgs : EventArgs
    {
        public AddressChangedEventArgs(string address) { Address = address; }
        public string Address { get; }
    }
}

namespace CefSharp.Handler
{
    /// <summary>Base request handler; the stand-in browser makes no requests, so nothing is called.</summary>
    public partial class RequestHandler : IRequestHandler { }
}

namespace CefSharp.WinForms
{
    public partial class ChromiumWebBrowser : Control, IWebBrowser
    {
        public ChromiumWebBrowser(string address, IRequestContext requestContext = null)
        {
            RequestContext = requestContext ?? new RequestContext();
            Address = address;
            HandleCreated += (s, e) => Load(Address);
        }

        public string Address { get; private set; }
        public IRequestContext RequestContext { get; }
        public IRequestHandler RequestHandler { get; set; }
        public bool IsBrowserInitialized => IsHandleCreated;

        public event EventHandler<AddressChangedEventArgs> AddressChanged;
        public event EventHandler<FrameLoadStartEventArgs> FrameLoadStart;
        public event EventHandler<FrameLoadEndEventArgs> FrameLoadEnd;
        public event EventHandler<LoadingStateChangedEventArgs> LoadingStateChanged;

        /// <summary>Takes the address and raises the load events for it, in the order a browser would.</summary>
        public void Load(string url)
        {
            Address = url;
            AddressChanged?.Invoke(this, new AddressChangedEventArgs(url));
            LoadingStateChanged?.Invoke(this, new LoadingStateChangedEventArgs(true));
            FrameLoadStart?.Invoke(this, new FrameLoadStartEventArgs(url));
            FrameLoadEnd?.Invoke(this, new FrameLoadEndEventArgs(url));
            LoadingStateChanged?.Invoke(this, new LoadingStateChangedEventArgs(false));
        }
    }
}
