// Stand-in for CefSharp (the embedded Chromium browser), which NuGet does not serve here and which
// would need a browser engine. The browser control keeps its address, raises the load events for
// it and keeps the cookies set through its request context's cookie manager; it renders nothing.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace CefSharp
{
    public partial class CefSettings
    {
        public string CachePath { get; set; }
        public string UserAgent { get; set; }
        public string BrowserSubprocessPath { get; set; }
    }

    public static partial class Cef
    {
        /// <summary>
        /// The global manager lives only in memory: cookies are not written under CachePath and are
        /// lost when the process ends, unlike CEF's persistent cookie store.
        /// </summary>
        private static readonly CookieManager globalCookies = new CookieManager();
        public static ICookieManager GetGlobalCookieManager() => globalCookies;
        /// <summary>
        /// This is a plain TaskFactory, so work started through it runs on the thread pool, not on
        /// CEF's UI thread as in CefSharp.
        /// </summary>
        public static TaskFactory UIThreadTaskFactory { get; } = new TaskFactory();
        public static bool IsInitialized { get; private set; }
        /// <summary>
        /// Settings are ignored and every call succeeds. CefSharp allows one Initialize per process
        /// and throws on a second call, even after Shutdown.
        /// </summary>
        public static bool Initialize(CefSettings settings) => IsInitialized = true;
        public static void Shutdown() => IsInitialized = false;
    }

    public partial class Cookie
    {
        public string Name { get; set; }
        public string Value { get; set; }
        public string Domain { get; set; }
        public bool Secure { get; set; }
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
        System.Threading.Tasks.Task<bool> VisitUrlCookiesAsync(string url, bool includeHttpOnly, ICookieVisitor visitor);
        bool DeleteCookies(string url = null, string name = null, IDeleteCookiesCallback callback = null);
    }

    public interface IDeleteCookiesCallback { void OnComplete(int numDeleted); }

    public static partial class CookieManagerExtensions
    {
        private sealed class ListVisitor : ICookieVisitor
        {
            public readonly System.Threading.Tasks.TaskCompletionSource<List<Cookie>> Source = new System.Threading.Tasks.TaskCompletionSource<List<Cookie>>();
            private readonly List<Cookie> list = new List<Cookie>();
            public bool Visit(Cookie cookie, int count, int total, ref bool deleteCookie) { list.Add(cookie); return true; }
            public void Dispose() => Source.TrySetResult(list);
        }

        /// <summary>All cookies, once visited.</summary>
        public static System.Threading.Tasks.Task<List<Cookie>> VisitAllCookiesAsync(this ICookieManager manager)
        {
            var visitor = new ListVisitor();
            if (!manager.VisitAllCookies(visitor)) visitor.Dispose();
            return visitor.Source.Task;
        }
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
                // A cookie replaces an earlier one of the same name and domain whatever its path,
                // and the callback runs at once on the caller's thread. CEF treats the path as
                // part of a cookie's identity and completes asynchronously.
                cookies.RemoveAll(c => c.Value.Name == cookie.Name && c.Value.Domain == cookie.Domain);
                cookies.Add(new KeyValuePair<string, Cookie>(HostOf(url), cookie));
            }
            callback?.OnComplete(true);
            return true;
        }

        /// <summary>
        /// Visits run synchronously on the caller's thread and always report true. CEF visits later
        /// on its own thread and returns false when the cookie store cannot be reached.
        /// </summary>
        public bool VisitAllCookies(ICookieVisitor visitor) => Visit(cookies.Select(c => c.Value), visitor);

        /// <summary>Visits the cookies of the address (all cookies when it is empty).</summary>
        public System.Threading.Tasks.Task<bool> VisitUrlCookiesAsync(string url, bool includeHttpOnly, ICookieVisitor visitor) =>
            System.Threading.Tasks.Task.FromResult(string.IsNullOrEmpty(url) ? VisitAllCookies(visitor) : VisitUrlCookies(url, includeHttpOnly, visitor));
        /// <summary>Deletes the cookies of the address's host (all when no address), by name when one is given.</summary>
        public bool DeleteCookies(string url = null, string name = null, IDeleteCookiesCallback callback = null)
        {
            int n;
            var host = url == null ? null : HostOf(url);
            // With a name but no address, only cookies of that name are removed. CEF deletes every
            // cookie when the address is empty and then ignores the name.
            lock (cookies) n = cookies.RemoveAll(c => (host == null || c.Key == host) && (name == null || c.Value.Name == name));
            callback?.OnComplete(n);
            return true;
        }

        public bool VisitUrlCookies(string url, bool includeHttpOnly, ICookieVisitor visitor)
        {
            var host = HostOf(url);
            // Cookies match by host or parent domain only. includeHttpOnly, Secure and Path are
            // not checked, while CEF also filters on scheme and path. For host a.example.com, a
            // cookie with Domain example.com or .example.com matches, because the host ends with
            // ".example.com".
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
        ICookieManager GetCookieManager();
    }

    public partial class RequestContext : IRequestContext
    {
        private readonly CookieManager manager = new CookieManager();
        /// <summary>
        /// The callback runs synchronously before the manager is returned. CefSharp calls it later,
        /// once cookie storage is ready.
        /// </summary>
        public ICookieManager GetCookieManager(ICompletionCallback callback) { callback?.OnComplete(); return manager; }
        public ICookieManager GetCookieManager() => manager;
    }

    public interface IRequestHandler
    {
        bool OnBeforeBrowse(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IRequest request, bool userGesture, bool isRedirect);
        bool OnCertificateError(IWebBrowser chromiumWebBrowser, IBrowser browser, CefErrorCode errorCode, string requestUrl, ISslInfo sslInfo, IRequestCallback callback);
        bool OnOpenUrlFromTab(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, string targetUrl, WindowOpenDisposition targetDisposition, bool userGesture);
        void OnRenderProcessTerminated(IWebBrowser chromiumWebBrowser, IBrowser browser, CefTerminationStatus status);
        void OnRenderViewReady(IWebBrowser chromiumWebBrowser, IBrowser browser);
        bool OnSelectClientCertificate(IWebBrowser chromiumWebBrowser, IBrowser browser, bool isProxy, string host, int port, X509Certificate2Collection certificates, ISelectClientCertificateCallback callback);
        void OnDocumentAvailableInMainFrame(IWebBrowser chromiumWebBrowser, IBrowser browser);
        IResourceRequestHandler GetResourceRequestHandler(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IRequest request, bool isNavigation, bool isDownload, string requestInitiator, ref bool disableDefaultHandling);
        bool GetAuthCredentials(IWebBrowser chromiumWebBrowser, IBrowser browser, string originUrl, bool isProxy, string host, int port, string realm, string scheme, IAuthCallback callback);
    }

    public interface IResourceRequestHandler
    {
        CefReturnValue OnBeforeResourceLoad(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IRequest request, IRequestCallback callback);
    }

    public enum CefReturnValue { Continue = 1 }
    public enum CefErrorCode { }
    public enum CefTerminationStatus { }
    public enum WindowOpenDisposition { }
    public enum ReferrerPolicy { Default }
    public enum CefFileDialogMode { }
    public enum KeyType { RawKeyDown, KeyDown, KeyUp, Char }
    [Flags] public enum CefEventFlags { None = 0, LeftMouseButton = 1 << 4 }
    public enum MouseButtonType { Left, Middle, Right }
    public enum PaintElementType { View, Popup }
    [Flags] public enum DragOperationsMask : uint { None = 0, Copy = 1, Link = 2, Generic = 4, Private = 8, Move = 16, Delete = 32, Every = uint.MaxValue }

    /// <summary>
    /// The struct keeps none of its constructor arguments, so unlike CefSharp's struct it carries
    /// no position or modifiers.
    /// </summary>
    public struct MouseEvent
    {
        // the stand-in renders nothing, so no input reaches a page
        public MouseEvent(int x, int y, CefEventFlags modifiers) { }
    }

    public struct KeyEvent
    {
        public KeyType Type { get; set; }
        public int WindowsKeyCode { get; set; }
    }

    public interface IDragData { void AddFile(string path, string displayName = null); }

    /// <summary>Drag data: the files dragged.</summary>
    public partial class DragData : IDragData
    {
        public List<string> FileNames { get; } = new List<string>();
        public static IDragData Create() => new DragData();
        public void AddFile(string path, string displayName = null) => FileNames.Add(path);
    }

    public interface IJsDialogHandler { }
    /// <summary>Menu command ids (the program casts its own numbers to it).</summary>
    public enum CefMenuCommand { }

    public interface ISslInfo { }
    public interface IRequestCallback { }
    public interface ISelectClientCertificateCallback { }
    public interface IAuthCallback { }
    public interface IPopupFeatures { }
    public interface IWindowInfo { }
    public interface IBrowserSettings { }
    public interface IContextMenuParams { }
    public interface IRunContextMenuCallback { void Cancel(); }
    public interface IBrowserHost : IDisposable
    {
        void SendMouseClickEvent(MouseEvent mouseEvent, MouseButtonType mouseButtonType, bool mouseUp, int clickCount);
        void Invalidate(PaintElementType type);
        void DragTargetDragEnter(IDragData dragData, MouseEvent mouseEvent, DragOperationsMask allowedOperations);
        void DragTargetDragOver(MouseEvent mouseEvent, DragOperationsMask allowedOperations);
        void SendKeyEvent(KeyEvent keyEvent);
        IRequestContext RequestContext { get; }
    }

    public interface IBrowser
    {
        bool IsDisposed { get; }
        void Reload();
        IBrowserHost GetHost();
        int FrameCount { get; }
        IFrame MainFrame { get; }
        IFrame GetFrame(string name);
    }

    public static partial class BrowserExtensions
    {
        /// <summary>Loads finish at once here, so there is nothing to stop.</summary>
        public static void StopLoad(this IBrowser browser) { }

        /// <summary>Focuses the control behind the host.</summary>
        public static void SetFocus(this IBrowserHost host, bool focus)
        {
            // SetFocus(false) has no effect here, whereas CEF passes the loss of focus on to the
            // browser.
            if (focus && host is WinForms.ChromiumWebBrowser.BrowserStandIn b) b.Focus();
        }
    }

    public interface IFrame
    {
        string Url { get; }
        bool IsMain { get; }
        void LoadUrl(string url);
        /// <summary>No script engine behind the stand-in: the script is accepted and nothing runs.</summary>
        void ExecuteJavaScriptAsync(string code);
    }

    public interface IPostDataElement
    {
        byte[] Bytes { get; }
    }

    public interface IPostData
    {
        IList<IPostDataElement> Elements { get; }
        bool RemoveElement(IPostDataElement element);
        bool AddData(byte[] bytes);
    }

    public interface IRequest
    {
        string Url { get; }
        string Method { get; }
        NameValueCollection Headers { get; set; }
        IPostData PostData { get; }
        void SetReferrer(string referrerUrl, ReferrerPolicy policy);
        void SetHeaderByName(string name, string value, bool overwrite);
    }

    public interface IFileDialogCallback
    {
        void Continue(List<string> filePaths);
    }

    public interface IDialogHandler
    {
        bool OnFileDialog(IWebBrowser chromiumWebBrowser, IBrowser browser, CefFileDialogMode mode, string title, string defaultFilePath, List<string> acceptFilters, IFileDialogCallback callback);
    }

    public interface IKeyboardHandler
    {
        bool OnKeyEvent(IWebBrowser chromiumWebBrowser, IBrowser browser, KeyType type, int windowsKeyCode, int nativeKeyCode, CefEventFlags modifiers, bool isSystemKey);
        bool OnPreKeyEvent(IWebBrowser chromiumWebBrowser, IBrowser browser, KeyType type, int windowsKeyCode, int nativeKeyCode, CefEventFlags modifiers, bool isSystemKey, ref bool isKeyboardShortcut);
    }

    public interface ILifeSpanHandler
    {
        bool DoClose(IWebBrowser chromiumWebBrowser, IBrowser browser);
        void OnAfterCreated(IWebBrowser chromiumWebBrowser, IBrowser browser);
        void OnBeforeClose(IWebBrowser chromiumWebBrowser, IBrowser browser);
        bool OnBeforePopup(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, string targetUrl, string targetFrameName, WindowOpenDisposition targetDisposition, bool userGesture, IPopupFeatures popupFeatures, IWindowInfo windowInfo, IBrowserSettings browserSettings, ref bool noJavascriptAccess, out IWebBrowser newBrowser);
    }

    public interface IMenuModel
    {
        bool Clear();
        bool Remove(CefMenuCommand commandId);
        bool RemoveAt(int index);
        bool AddItem(CefMenuCommand commandId, string label);
    }

    public interface IContextMenuHandler
    {
        void OnBeforeContextMenu(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IContextMenuParams parameters, IMenuModel model);
        bool OnContextMenuCommand(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IContextMenuParams parameters, CefMenuCommand commandId, CefEventFlags eventFlags);
        void OnContextMenuDismissed(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame);
        bool RunContextMenu(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IContextMenuParams parameters, IMenuModel model, IRunContextMenuCallback callback);
    }

    public partial class DownloadItem
    {
        public string SuggestedFileName { get; set; }
        public bool IsInProgress { get; set; }
        public bool IsCancelled { get; set; }
    }

    public interface IBeforeDownloadCallback : IDisposable
    {
        bool IsDisposed { get; }
        void Continue(string downloadPath, bool showDialog);
    }

    public interface IDownloadItemCallback : IDisposable
    {
        bool IsDisposed { get; }
        void Cancel();
    }

    public interface IDownloadHandler
    {
        bool CanDownload(IWebBrowser chromiumWebBrowser, IBrowser browser, string url, string requestMethod);
        void OnBeforeDownload(IWebBrowser chromiumWebBrowser, IBrowser browser, DownloadItem downloadItem, IBeforeDownloadCallback callback);
        void OnDownloadUpdated(IWebBrowser chromiumWebBrowser, IBrowser browser, DownloadItem downloadItem, IDownloadItemCallback callback);
    }

    public interface IWebBrowser
    {
        string Address { get; }
        void Load(string url);
    }

    public static partial class WebBrowserExtensions
    {
        /// <summary>The main frame's source: the stand-in renders nothing, so it is read from the address itself (http or file).</summary>
        public static Task<string> GetSourceAsync(this IWebBrowser browser)
        {
            // The page is fetched again with a new WebClient request that has none of the
            // browser's cookies or headers. An address that is null or not absolute throws here at
            // once. CefSharp instead returns the source of the frame it already loaded.
            var address = new Uri(browser.Address);
            return Task.Run(() => { using (var client = new WebClient { Encoding = Encoding.UTF8 }) return client.DownloadString(address); });
        }

        /// <summary>No script engine behind the stand-in: the script is accepted and nothing runs.</summary>
        public static void ExecuteScriptAsync(this IWebBrowser browser, string script) { }

        /// <summary>As ExecuteScriptAsync, once the page has loaded: accepted, and nothing runs.</summary>
        public static void ExecuteScriptAsyncWhenPageLoaded(this IWebBrowser browser, string script, bool oneTime = true) { }

        /// <summary>The stand-in has no developer tools window: nothing opens.</summary>
        public static void ShowDevTools(this IWebBrowser browser) { }
    }

    public partial class FrameLoadEndEventArgs : EventArgs
    {
        public FrameLoadEndEventArgs(string url, IBrowser browser = null) { Url = url; Browser = browser; Frame = browser?.MainFrame; }
        public IBrowser Browser { get; }
        public IFrame Frame { get; }
        public string Url { get; }
        /// <summary>
        /// Every load reports status 200, even for a file or page that does not exist; CefSharp
        /// reports the response's real status.
        /// </summary>
        public int HttpStatusCode { get; } = 200;
    }

    public partial class FrameLoadStartEventArgs : EventArgs
    {
        public FrameLoadStartEventArgs(string url) { Url = url; }
        public string Url { get; }
    }

    public partial class TitleChangedEventArgs : EventArgs
    {
        public TitleChangedEventArgs(string title) { Title = title; }
        public string Title { get; }
    }

    public enum CefState { Default, Enabled, Disabled }

    public partial class BrowserSettings
    {
        public CefState WebGl { get; set; }
        public CefState WebSecurity { get; set; }
        public CefState TabToLinks { get; set; }
        public CefState Javascript { get; set; }
        public bool ApplicationCacheDisabled { get; set; }
        public bool FileAccessFromFileUrlsAllowed { get; set; }
        public bool CaretBrowsingDisabled { get; set; }
        public bool JavascriptCloseWindowsDisabled { get; set; }
        public string DefaultEncoding { get; set; }
        /// <summary>ARGB colour painted before page content.</summary>
        public uint BackgroundColor { get; set; }
    }

    public partial class JavascriptMessageReceivedEventArgs : EventArgs
    {
        public JavascriptMessageReceivedEventArgs(object message) { Message = message; }
        public object Message { get; }
    }

    public static partial class CefSharpSettings
    {
        public static bool ConcurrentTaskExecution { get; set; }
        public static bool SubprocessExitIfParentProcessClosed { get; set; }
        public static bool LegacyJavascriptBindingEnabled { get; set; }
        public static bool ShutdownOnExit { get; set; }
    }

    public partial class AddressChangedEventArgs : EventArgs
    {
        public AddressChangedEventArgs(string address) { Address = address; }
        public string Address { get; }
    }
}

namespace CefSharp.Handler
{
    /// <summary>Default file-dialog handler: hands every dialog back to the browser.</summary>
    public partial class DialogHandler : IDialogHandler
    {
        public virtual bool OnFileDialog(IWebBrowser chromiumWebBrowser, IBrowser browser, CefFileDialogMode mode, string title, string defaultFilePath, List<string> acceptFilters, IFileDialogCallback callback) => false;
    }

    /// <summary>Base request handler: every callback keeps CEF's default (the stand-in browser makes no requests itself).</summary>
    public partial class RequestHandler : IRequestHandler
    {
        protected virtual bool OnBeforeBrowse(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IRequest request, bool userGesture, bool isRedirect) => false;
        protected virtual bool OnCertificateError(IWebBrowser chromiumWebBrowser, IBrowser browser, CefErrorCode errorCode, string requestUrl, ISslInfo sslInfo, IRequestCallback callback) => false;
        protected virtual bool OnOpenUrlFromTab(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, string targetUrl, WindowOpenDisposition targetDisposition, bool userGesture) => false;
        protected virtual void OnRenderProcessTerminated(IWebBrowser chromiumWebBrowser, IBrowser browser, CefTerminationStatus status) { }
        protected virtual void OnRenderViewReady(IWebBrowser chromiumWebBrowser, IBrowser browser) { }
        protected virtual bool OnSelectClientCertificate(IWebBrowser chromiumWebBrowser, IBrowser browser, bool isProxy, string host, int port, X509Certificate2Collection certificates, ISelectClientCertificateCallback callback) => false;
        protected virtual void OnDocumentAvailableInMainFrame(IWebBrowser chromiumWebBrowser, IBrowser browser) { }
        protected virtual IResourceRequestHandler GetResourceRequestHandler(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IRequest request, bool isNavigation, bool isDownload, string requestInitiator, ref bool disableDefaultHandling) => null;
        protected virtual bool GetAuthCredentials(IWebBrowser chromiumWebBrowser, IBrowser browser, string originUrl, bool isProxy, string host, int port, string realm, string scheme, IAuthCallback callback) => false;

        bool IRequestHandler.OnBeforeBrowse(IWebBrowser w, IBrowser b, IFrame f, IRequest r, bool g, bool d) => OnBeforeBrowse(w, b, f, r, g, d);
        bool IRequestHandler.OnCertificateError(IWebBrowser w, IBrowser b, CefErrorCode e, string u, ISslInfo i, IRequestCallback c) => OnCertificateError(w, b, e, u, i, c);
        bool IRequestHandler.OnOpenUrlFromTab(IWebBrowser w, IBrowser b, IFrame f, string u, WindowOpenDisposition d, bool g) => OnOpenUrlFromTab(w, b, f, u, d, g);
        void IRequestHandler.OnRenderProcessTerminated(IWebBrowser w, IBrowser b, CefTerminationStatus s) => OnRenderProcessTerminated(w, b, s);
        void IRequestHandler.OnRenderViewReady(IWebBrowser w, IBrowser b) => OnRenderViewReady(w, b);
        bool IRequestHandler.OnSelectClientCertificate(IWebBrowser w, IBrowser b, bool p, string h, int port, X509Certificate2Collection c, ISelectClientCertificateCallback cb) => OnSelectClientCertificate(w, b, p, h, port, c, cb);
        void IRequestHandler.OnDocumentAvailableInMainFrame(IWebBrowser w, IBrowser b) => OnDocumentAvailableInMainFrame(w, b);
        IResourceRequestHandler IRequestHandler.GetResourceRequestHandler(IWebBrowser w, IBrowser b, IFrame f, IRequest r, bool n, bool d, string i, ref bool x) => GetResourceRequestHandler(w, b, f, r, n, d, i, ref x);
        bool IRequestHandler.GetAuthCredentials(IWebBrowser w, IBrowser b, string o, bool p, string h, int port, string r, string s, IAuthCallback c) => GetAuthCredentials(w, b, o, p, h, port, r, s, c);
    }

    /// <summary>Base resource handler: lets every request continue unchanged.</summary>
    public partial class ResourceRequestHandler : IResourceRequestHandler
    {
        protected virtual CefReturnValue OnBeforeResourceLoad(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IRequest request, IRequestCallback callback) => CefReturnValue.Continue;

        CefReturnValue IResourceRequestHandler.OnBeforeResourceLoad(IWebBrowser w, IBrowser b, IFrame f, IRequest r, IRequestCallback c) => OnBeforeResourceLoad(w, b, f, r, c);
    }
}

namespace CefSharp.WinForms
{
    public partial class ChromiumWebBrowser : Control, IWebBrowser
    {
        public ChromiumWebBrowser() : this(null) { }

        public ChromiumWebBrowser(string address, IRequestContext requestContext = null)
        {
            RequestContext = requestContext ?? new RequestContext();
            Address = address;
            // Loading starts when the window handle is created: IsBrowserInitializedChanged and
            // then the load events are raised on the UI thread, even for a null address. CefSharp
            // raises these from its own threads.
            HandleCreated += (s, e) => { IsBrowserInitializedChanged?.Invoke(this, EventArgs.Empty); Load(Address); };
        }

        public string Address { get; set; }
        public IRequestContext RequestContext { get; }
        /// <summary>
        /// The handlers, BrowserSettings and RegisterJsObject bindings set on this control are
        /// stored and never called in this stub. CefSharp consults them for requests, downloads,
        /// popups, dialogs and scripts.
        /// </summary>
        public IRequestHandler RequestHandler { get; set; }
        public IDialogHandler DialogHandler { get; set; }
        public IDownloadHandler DownloadHandler { get; set; }
        public ILifeSpanHandler LifeSpanHandler { get; set; }
        public bool IsBrowserInitialized => IsHandleCreated;
        public IJsDialogHandler JsDialogHandler { get; set; }
        /// <summary>The stand-in loads at once, so it is never still loading.</summary>
        public bool IsLoading => false;
        public event EventHandler IsBrowserInitializedChanged;
        private BrowserStandIn browser;
        /// <summary>The browser behind the control: one main frame at the control's address; its host renders nothing and takes input without effect.</summary>
        public IBrowser GetBrowser() => browser ?? (browser = new BrowserStandIn(this));

        public event EventHandler<AddressChangedEventArgs> AddressChanged;
        public event EventHandler<FrameLoadStartEventArgs> FrameLoadStart;
        public event EventHandler<FrameLoadEndEventArgs> FrameLoadEnd;
        public event EventHandler<TitleChangedEventArgs> TitleChanged;
        public BrowserSettings BrowserSettings { get; set; }
        /// <summary>Raised for a page's postMessage; no page script runs in the stand-in.</summary>
        public event EventHandler<JavascriptMessageReceivedEventArgs> JavascriptMessageReceived;

        /// <summary>Objects bound for page script, by the name the page sees (legacy binding).</summary>
        public Dictionary<string, object> JsObjects { get; } = new Dictionary<string, object>();
        public void RegisterJsObject(string name, object objectToBind) => JsObjects[name] = objectToBind;

        /// <summary>Takes the address and raises the load events for it, in the order a browser would.</summary>
        public void Load(string url)
        {
            Address = url;
            AddressChanged?.Invoke(this, new AddressChangedEventArgs(url));
            FrameLoadStart?.Invoke(this, new FrameLoadStartEventArgs(url));
            // All three events fire on the caller's thread before Load returns, FrameLoadEnd
            // included. In CefSharp, Load returns at once and the events follow later from CEF
            // threads.
            FrameLoadEnd?.Invoke(this, new FrameLoadEndEventArgs(url, GetBrowser()));
            // 标题取自页面的 <title>（http 或 file），像浏览器一样在别的线程上报
            if (TitleChanged != null && Uri.TryCreate(url, UriKind.Absolute, out var uri) && (uri.IsFile || uri.Scheme.StartsWith("http")))
                this.GetSourceAsync().ContinueWith(t =>
                {
                    var m = t.Status == TaskStatus.RanToCompletion ? System.Text.RegularExpressions.Regex.Match(t.Result, "<title>(.*?)</title>", System.Text.RegularExpressions.RegexOptions.Singleline) : null;
                    if (m != null && m.Success) TitleChanged?.Invoke(this, new TitleChangedEventArgs(m.Groups[1].Value.Trim()));
                });
        }
    }
}

namespace CefSharp.WinForms
{
    public partial class ChromiumWebBrowser
    {
        internal class BrowserStandIn : IBrowser, IBrowserHost, IFrame
        {
            private readonly ChromiumWebBrowser control;
            public BrowserStandIn(ChromiumWebBrowser control) { this.control = control; }
            public bool IsDisposed => control.IsDisposed;
            public void Reload() => control.Load(control.Address);
            public IBrowserHost GetHost() => this;
            public int FrameCount => 1;
            public IFrame MainFrame => this;
            /// <summary>
            /// Any frame name yields the main frame here, while CefSharp gives null for a name that
            /// no frame has.
            /// </summary>
            public IFrame GetFrame(string name) => this;
            public string Url => control.Address;
            public bool IsMain => true;
            public void LoadUrl(string url) => control.Load(url);
            public void ExecuteJavaScriptAsync(string code) { }
            public void SendMouseClickEvent(MouseEvent mouseEvent, MouseButtonType mouseButtonType, bool mouseUp, int clickCount) { }
            public void Invalidate(PaintElementType type) { }
            public void DragTargetDragEnter(IDragData dragData, MouseEvent mouseEvent, DragOperationsMask allowedOperations) { }
            public void DragTargetDragOver(MouseEvent mouseEvent, DragOperationsMask allowedOperations) { }
            public void SendKeyEvent(KeyEvent keyEvent) { }
            public IRequestContext RequestContext => control.RequestContext;
            public void Focus() { if (control.CanFocus) control.Focus(); }
            public void Dispose() { }
        }
    }

    public static partial class ChromiumWebBrowserExtensions
    {
        public static IBrowserHost GetBrowserHost(this ChromiumWebBrowser browser) => browser.GetBrowser().GetHost();
        public static IFrame GetMainFrame(this ChromiumWebBrowser browser) => browser.GetBrowser().MainFrame;
        public static void LoadUrl(this ChromiumWebBrowser browser, string url) => browser.Load(url);
        /// <summary>No developer tools without an engine.</summary>
        public static void ShowDevTools(this ChromiumWebBrowser browser) { }
    }
}
