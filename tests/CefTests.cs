/*
 * Tests the CefSharp handler classes by calling their interface methods directly with small fakes
 * instead of a running browser. Browser counts reloads, Request keeps headers in a
 * NameValueCollection and post data as a list of byte chunks, Menu keeps id and label pairs, and
 * Callbacks records what a handler continued with. Load mirrors CEF's order of first fetching the
 * resource request handler and then calling OnBeforeResourceLoad, so the request-rewriting tests
 * can read back the body, headers and referrer the handler left behind.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Text;
using CefSharp;
using CefSharp.WinForms;
using Newtonsoft.Json.Linq;
using TikTokHelper.CEF;
using TikTokHelper.Enitys;
using TikTokHelper.Tools;
using Xunit;

namespace TikTokHelper.Tests
{
    [Collection("ui")]
    public class CefTests
    {
        // What the browser hands the handlers.
        class Browser : IBrowser, IBrowserHost
        {
            /// <summary>
            /// Counts Reload calls so tests can check that a handler reloaded the page exactly
            /// once.
            /// </summary>
            public int Reloads;
            public bool IsDisposed { get; set; }
            public void Reload() => Reloads++;
            /// <summary>
            /// Returning itself lets a handler that reaches the host through GetHost land on the
            /// same fake.
            /// </summary>
            public IBrowserHost GetHost() => this;
            public void Dispose() { }
            /// <summary>
            /// The remaining members return null or zero or do nothing, so a handler touching them
            /// gets no data.
            /// </summary>
            public int FrameCount => 0;
            public IFrame MainFrame => null;
            public IFrame GetFrame(string name) => null;
            public void SendMouseClickEvent(MouseEvent mouseEvent, MouseButtonType mouseButtonType, bool mouseUp, int clickCount) { }
            public void Invalidate(PaintElementType type) { }
            public void DragTargetDragEnter(IDragData dragData, MouseEvent mouseEvent, DragOperationsMask allowedOperations) { }
            public void DragTargetDragOver(MouseEvent mouseEvent, DragOperationsMask allowedOperations) { }
            public void SendKeyEvent(KeyEvent keyEvent) { }
            public IRequestContext RequestContext => null;
        }

        /// <summary>
        /// Holds the bytes of one post-data chunk.
        /// </summary>
        class Element : IPostDataElement { public byte[] Bytes { get; set; } }

        class Request : IRequest, IPostData
        {
            public string Url { get; set; }
            /// <summary>
            /// POST by default because the rewritten requests carry bodies; the GET case sets
            /// Method itself.
            /// </summary>
            public string Method { get; set; } = "POST";
            public NameValueCollection Headers { get; set; } = new NameValueCollection();
            /// <summary>
            /// The request is its own post data, so a handler reading PostData.Elements reads and
            /// edits the Elements list below.
            /// </summary>
            public IPostData PostData => this;
            public IList<IPostDataElement> Elements { get; } = new List<IPostDataElement>();
            public string Referrer;
            public bool RemoveElement(IPostDataElement element) => Elements.Remove(element);
            public bool AddData(byte[] bytes) { Elements.Add(new Element { Bytes = bytes }); return true; }
            public void SetReferrer(string referrerUrl, ReferrerPolicy policy) => Referrer = referrerUrl;
            /// <summary>
            /// With overwrite, Set replaces every value of the header; without it, Add appends
            /// another value, which NameValueCollection returns comma-joined.
            /// </summary>
            public void SetHeaderByName(string name, string value, bool overwrite) { if (overwrite) Headers.Set(name, value); else Headers.Add(name, value); }
            /// <summary>
            /// Decodes chunk i as UTF-8 so tests can parse the rewritten JSON body.
            /// </summary>
            public string Body(int i) => Encoding.UTF8.GetString(Elements[i].Bytes);
        }

        class Menu : IMenuModel
        {
            public List<KeyValuePair<int, string>> Items = new List<KeyValuePair<int, string>>();
            public bool Clear() { Items.Clear(); return true; }
            /// <summary>
            /// Removes every entry with that id and reports whether any existed.
            /// </summary>
            public bool Remove(CefMenuCommand id) => Items.RemoveAll(i => i.Key == (int)id) > 0;
            public bool RemoveAt(int index) { Items.RemoveAt(index); return true; }
            public bool AddItem(CefMenuCommand id, string label) { Items.Add(new KeyValuePair<int, string>((int)id, label)); return true; }
        }

        /// <summary>
        /// Records the paths or download target a handler continues with; Dispose sets IsDisposed
        /// so tests can see the handler released the callback.
        /// </summary>
        class Callbacks : IFileDialogCallback, IBeforeDownloadCallback
        {
            public List<string> Paths;
            public string DownloadPath;
            public bool ShowDialog;
            public bool IsDisposed { get; set; }
            public void Continue(List<string> filePaths) => Paths = filePaths;
            public void Continue(string downloadPath, bool showDialog) { DownloadPath = downloadPath; ShowDialog = showDialog; }
            public void Dispose() => IsDisposed = true;
        }

        static string TempFile(byte[] bytes)
        {
            // GetTempFileName creates an empty file, which the bytes then overwrite.
            var path = Path.GetTempFileName();
            File.WriteAllBytes(path, bytes);
            return path;
        }

        /// <summary>
        /// Returns what OnBeforeResourceLoad returns, which tells whether loading goes on.
        /// </summary>
        static CefReturnValue Load(IRequestHandler handler, Request request)
        {
            bool disable = false;
            // disable is passed by ref as the interface demands; its value after the call is not
            // checked.
            var resource = handler.GetResourceRequestHandler(null, new Browser(), null, request, false, false, null, ref disable);
            return resource.OnBeforeResourceLoad(null, new Browser(), null, request, null);
        }

        [Fact]
        public void DouyinPublishRequestsCarryThePoiAnchorAndTheVideo()
        {
            var video = TempFile(new byte[] { 1, 2, 3 });
            // Location has leading zeros so the asserts can tell poi_id, which drops them to 12,
            // from poi_name, which keeps 0012.
            var account = new DouYinAccountExtend { Location = "0012", HashTag = "#a #b", UploadConfig = new UploadConfig { SmallAppUrl = "https://app.example/x", FialePath = video } };
            var handler = new RequestHandler(account, new System.Net.CookieContainer());
            // A second handler with a different account is built so the asserts show that the
            // first one still answers with its own account's values.
            new RequestHandler(new DouYinAccountExtend { Location = "7", UploadConfig = new UploadConfig { SmallAppUrl = "https://other.example/y" } }, new System.Net.CookieContainer()); // a second window's account

            var square = new Request { Url = "https://creator.douyin.com/web/api/media/v4/juhuasuan/square/index" };
            square.AddData(Encoding.UTF8.GetBytes("{\"rn_data\":{\"a\":1}}"));
            // Continue means the rewritten request still goes out.
            Assert.Equal(CefReturnValue.Continue, Load(handler, square));
            var body = JObject.Parse(square.Body(0));
            // rn_data gains identity while its existing key a keeps its value.
            Assert.Equal("campus", (string)body["rn_data"]["identity"]);
            Assert.Equal(1, (int)body["rn_data"]["a"]);
            // publish_extra, and poi_info inside it, are JSON stored as strings, so each is parsed
            // again.
            var extra = JObject.Parse((string)body["publish_extra"]);
            Assert.Equal("#a #b", (string)extra["hash_tag_list"]);
            var poi = JObject.Parse((string)extra["poi_info"]);
            Assert.Equal("12", (string)poi["poi_id"]);
            Assert.Equal("0012", (string)poi["poi_name"]);
            Assert.Equal("https://app.example/x", (string)poi["micro_app_url"]);
            // The same poi_info string is also placed under rn_data.publish_param.
            Assert.Equal((string)extra["poi_info"], (string)body["rn_data"]["publish_param"]["poi_info"]);
            Assert.Equal(HttpHelper.UserAgent, square.Headers["user-agent"]);

            var publish = new Request { Url = "https://creator.douyin.com/web/api/douyin/aweme/v1/aweme/publish/" };
            publish.AddData(Encoding.UTF8.GetBytes("{}"));
            Load(handler, publish);
            // The publish body is replaced by the bytes of the video file named in
            // UploadConfig.FialePath.
            Assert.Equal(new byte[] { 1, 2, 3 }, publish.Elements.Single().Bytes);

            // a GET to the same address is left alone
            var get = new Request { Url = square.Url, Method = "GET" };
            Load(handler, get);
            // No body is added, so the rewrite depends on the method as well as the URL.
            Assert.Empty(get.Elements);
        }

        [Fact]
        public void KuaishouCoverUploadAndPublishAreRewritten()
        {
            var cover = TempFile(new byte[] { 9, 8, 7 });
            var handler = new KsRequestHandler(new DouYinAccountExtend { CovorShutPath = cover }, null);
            // As above, a second account's handler must not change what the first one sends.
            new KsRequestHandler(new DouYinAccountExtend { CovorShutPath = TempFile(new byte[] { 1 }) }, null); // a second window's account

            var upload = new Request { Url = "https://imgs.ssl.kscdn.com/upload?x=1" };
            upload.Headers.Add("accept", "*/*");
            upload.Headers.Add("cookie", "a=1; api_ph=tok");
            upload.Headers.Add("host", "imgs.ssl.kscdn.com");
            upload.Headers.Add("referer", "https://cp.kuaishou.com/");
            Load(handler, upload);
            // The api_ph value from the cookie header becomes x-ph-token.
            Assert.Equal("tok", upload.Headers["x-ph-token"]);
            Assert.Equal("image/jpeg", upload.Headers["content-type"]);
            Assert.Equal("application/json, text/plain, */*", upload.Headers["accept"]);
            // The referrer is cut down to the scheme and host of the upload URL, without its path
            // or query.
            Assert.Equal("https://imgs.ssl.kscdn.com", upload.Referrer);
            // The posted body becomes the cover file's bytes, sent as image/jpeg.
            Assert.Equal(new byte[] { 9, 8, 7 }, upload.Elements.Single().Bytes);

            var publish = new Request { Url = "http://apimcnvision.kuaishou.com/rest/publish" };
            publish.AddData(Encoding.UTF8.GetBytes("{\"post_web_info\":{\"binding_method\":1,\"title\":\"t\"}}"));
            Load(handler, publish);
            var info = JObject.Parse(publish.Body(0))["post_web_info"];
            // The cover is embedded as Base64 of the same file bytes, binding_method is set to
            // JSON null, and other fields such as title are kept.
            Assert.Equal(Convert.ToBase64String(new byte[] { 9, 8, 7 }), (string)info["cover"]);
            Assert.Equal(JTokenType.Null, info["binding_method"].Type);
            Assert.Equal("t", (string)info["title"]);
            Assert.Equal("http://vision.cpc.inkuai.cn", publish.Headers["origin"]);
            Assert.Equal(HttpHelper.UserAgent, publish.Headers["user-agent"]);
        }

        [Fact]
        public void KuaishouFailureIsLoggedAndTheRequestGoesOn()
        {
            // The cover path points at no file, so reading it fails.
            var handler = new KsRequestHandler(new DouYinAccountExtend { CovorShutPath = Path.Combine(Path.GetTempPath(), "no-such-cover.jpg") }, null);
            var publish = new Request { Url = "http://apimcnvision.kuaishou.com/rest/publish" };
            publish.AddData(Encoding.UTF8.GetBytes("{\"post_web_info\":{}}"));
            Assert.Equal(CefReturnValue.Continue, Load(handler, publish));
            // The body is left exactly as posted and the request still continues; the failure only
            // goes into the error log under the base directory.
            Assert.Equal("{\"post_web_info\":{}}", publish.Body(0));
            // The log file name carries today's date as yyyyMMdd.
            Assert.Contains("no-such-cover.jpg", File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs", $"error_{DateTime.Now:yyyyMMdd}.log")));
        }

        [Fact]
        public void FileChooserAnswersWithThePresetPath()
        {
            var callback = new Callbacks();
            IDialogHandler handler = new ChromiumCustomUploadDialogHandler(@"C:\clips\a.mp4");
            // With these arguments the handler returns true and continues with the single path
            // given to its constructor.
            Assert.True(handler.OnFileDialog(null, new Browser(), default(CefFileDialogMode), "", "", new List<string>(), callback));
            Assert.Equal(new[] { @"C:\clips\a.mp4" }, callback.Paths);
        }

        [Fact]
        public void F5ReloadsOnlyOnKeyDown()
        {
            IKeyboardHandler handler = new KeyBoardHander();
            var browser = new Browser();
            bool shortcut = false;
            // 116 and 117 are the Windows virtual-key codes of F5 and F6; only F5 with RawKeyDown
            // is handled, and F5 with key type 2 is not.
            Assert.True(handler.OnPreKeyEvent(null, browser, KeyType.RawKeyDown, 116, 0, default(CefEventFlags), false, ref shortcut));
            Assert.False(handler.OnPreKeyEvent(null, browser, KeyType.RawKeyDown, 117, 0, default(CefEventFlags), false, ref shortcut));
            Assert.False(handler.OnPreKeyEvent(null, browser, (KeyType)2, 116, 0, default(CefEventFlags), false, ref shortcut));
            // One reload in total shows that only the first call acted.
            Assert.Equal(1, browser.Reloads);
        }

        [Fact]
        public void PopupIsBlockedAndTheOpenerReloaded()
        {
            ILifeSpanHandler handler = new CefLifeSpanHandler();
            var browser = new Browser();
            bool noJs = false;
            // Returning true cancels the popup; no new browser is handed back and the opening page
            // is reloaded instead.
            Assert.True(handler.OnBeforePopup(null, browser, null, "https://x.example/", "_blank", default(WindowOpenDisposition), true, null, null, null, ref noJs, out var popup));
            Assert.Null(popup);
            Assert.Equal(1, browser.Reloads);
        }

        [Fact]
        public void ContextMenusAreTrimmedOrEmptied()
        {
            var menu = new Menu();
            // Six starting entries with distinct ids, of which only 200 survives.
            foreach (var id in new[] { 100, 101, 26501, 132, 131, 200 })
                menu.Items.Add(new KeyValuePair<int, string>(id, "item" + id));
            IContextMenuHandler handler = new MenuHandler();
            handler.OnBeforeContextMenu(null, new Browser(), null, null, menu);
            // All starting ids except 200 are removed, and then 114, 113, 112 and 15 are appended
            // in that order; the next line checks their labels.
            Assert.Equal(new[] { 200, 114, 113, 112, 15 }, menu.Items.Select(i => i.Key));
            Assert.Equal(new[] { "item200", "粘贴", "复制", "剪切", "打开目录" }, menu.Items.Select(i => i.Value));

            IContextMenuHandler none = new NullMenuHandler();
            // The null handler empties the same menu, whatever it holds.
            none.OnBeforeContextMenu(null, new Browser(), null, null, menu);
            Assert.Empty(menu.Items);
        }

        [Fact]
        public void DownloadAsksWhereToSaveTheSuggestedFile()
        {
            IDownloadHandler handler = new DownloadHandler();
            Assert.True(handler.CanDownload(null, new Browser(), "https://x.example/a.mp4", "GET"));
            var callback = new Callbacks();
            // The callback is continued with the bare suggested name and showDialog true, so CEF
            // asks where to save; then it is disposed.
            handler.OnBeforeDownload(null, new Browser(), new DownloadItem { SuggestedFileName = "a.mp4" }, callback);
            Assert.Equal("a.mp4", callback.DownloadPath);
            Assert.True(callback.ShowDialog);
            Assert.True(callback.IsDisposed);

            // A callback that is already disposed is not continued, so DownloadPath stays null.
            var disposed = new Callbacks { IsDisposed = true };
            handler.OnBeforeDownload(null, new Browser(), new DownloadItem { SuggestedFileName = "a.mp4" }, disposed);
            Assert.Null(disposed.DownloadPath);
        }
    }
}
