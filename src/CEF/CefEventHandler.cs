/*
 * Supplies the CefSharp handlers a browser window plugs in: a file chooser that always answers
 * with one preset path, F5 reload, popup suppression, context-menu trimming with an open-folder
 * item, downloads through a save dialog, and request rewriting. On every resource request,
 * KsRequestHandler (and RequestHandler in DouyinRequestHandler.cs) returns a new resource handler,
 * which rewrites matching upload and publish POST requests and then lets the load continue. Each
 * resource handler keeps the account and path of the handler that built it.
 */
using CefSharp;
using CefSharp.Handler;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Remoting.Contexts;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using TikTokHelper.AliOSS;
using TikTokHelper.Enitys;
using TikTokHelper.Tools;
using static TikTokHelper.Tools.ClsWindowsAPI;

namespace TikTokHelper.CEF
{
    /// <summary>
    /// Answers every page file chooser with the path given to the constructor, so the native
    /// chooser is not shown.
    /// </summary>
    public class ChromiumCustomUploadDialogHandler : IDialogHandler
    {
        string filePath;

        public ChromiumCustomUploadDialogHandler(string selectFilePath)
        {
            filePath = selectFilePath;
        }

        public bool OnFileDialog(IWebBrowser chromiumWebBrowser, IBrowser browser, CefFileDialogMode mode, string title, string defaultFilePath, List<string> acceptFilters, IFileDialogCallback callback)
        {
            // ShowFileDialog is imported statically from ClsWindowsAPI and gets the callback and
            // preset path; returning true tells CEF the dialog is handled, so CEF's own dialog is
            // skipped.
            ShowFileDialog(chromiumWebBrowser, callback, filePath);
            return true;
        }
    }

    public class KeyBoardHander : IKeyboardHandler
    {
        public bool OnKeyEvent(IWebBrowser browserControl, IBrowser browser, KeyType type, int windowsKeyCode, int nativeKeyCode, CefEventFlags modifiers, bool isSystemKey)
        {
            return false;
        }

        public bool OnPreKeyEvent(IWebBrowser browserControl, IBrowser browser, KeyType type, int windowsKeyCode, int nativeKeyCode, CefEventFlags modifiers, bool isSystemKey, ref bool isKeyboardShortcut)
        {
            // Only an F5 RawKeyDown is consumed, in the pre-key stage before the page sees it;
            // every other key returns false and reaches the page unchanged.
            if (type == KeyType.RawKeyDown && (int)System.Windows.Forms.Keys.F5 == windowsKeyCode)
            {
                browser.Reload();
                return true;
            }
            return false;
        }
    }

    public class CefLifeSpanHandler : ILifeSpanHandler
    {
        public bool DoClose(IWebBrowser browserControl, IBrowser browser)
        {
            return false;
        }

        public void OnAfterCreated(IWebBrowser browserControl, IBrowser browser)
        {

        }

        public void OnBeforeClose(IWebBrowser browserControl, IBrowser browser)
        {

        }

        /// <summary>
        /// Returning true cancels every popup, and newBrowser must be left null when cancelling.
        /// </summary>
        public bool OnBeforePopup(IWebBrowser browserControl, IBrowser browser, IFrame frame, string targetUrl, string targetFrameName, WindowOpenDisposition targetDisposition, bool userGesture, IPopupFeatures popupFeatures, IWindowInfo windowInfo, IBrowserSettings browserSettings, ref bool noJavascriptAccess, out IWebBrowser newBrowser)
        {
            newBrowser = null;

             // Reloads the opener tab instead, so a link that targets a new window keeps the user
             // in the current window.
             browser.Reload();//防止被新窗口弹出
            return true;
        }
    }

    /// <summary>
    /// Clears the model before display, so a right-click shows no menu at all.
    /// </summary>
    public class NullMenuHandler : IContextMenuHandler
    {
        public bool RunContextMenu(IWebBrowser browserControl, IBrowser browser, IFrame frame, IContextMenuParams parameters, IMenuModel model, IRunContextMenuCallback callback)
        {
            return false;
        }

        public void OnBeforeContextMenu(IWebBrowser browserControl, IBrowser browser, IFrame frame, IContextMenuParams parameters, IMenuModel model)
        {
            model.Clear();
        }

        public void OnContextMenuDismissed(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame)
        {

        }

        public bool OnContextMenuCommand(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IContextMenuParams parameters, CefMenuCommand commandId, CefEventFlags eventFlags)
        {
            return false;
        }
    }

    public class MenuHandler : IContextMenuHandler
    {
        public void OnBeforeContextMenu(IWebBrowser browserControl, IBrowser browser, IFrame frame, IContextMenuParams parameters, IMenuModel model)
        {
            {
                // The four named entries are removed first; RemoveAt(0) then drops whichever item
                // is left at the top.
                model.Remove((CefMenuCommand)CefSharpMenuOption.BackCommand);
                model.Remove((CefMenuCommand)CefSharpMenuOption.DevTools);
                model.Remove((CefMenuCommand)CefSharpMenuOption.ViewSource);
                model.Remove((CefMenuCommand)CefSharpMenuOption.Print);
                model.RemoveAt(0);

                model.AddItem((CefMenuCommand)CefSharpMenuOption.PasteCommand, "粘贴");

                model.AddItem((CefMenuCommand)CefSharpMenuOption.CopyCommand, "复制");

                model.AddItem((CefMenuCommand)CefSharpMenuOption.CutCommand, "剪切");

                // Id 15 is a custom command; it must match the case in OnContextMenuCommand, which
                // opens the folder.
                model.AddItem((CefMenuCommand)15, "打开目录");
            }
        }

        private void paste_menu(object sender, EventArgs e)
        {

        }

        private void copy_menu(object sender, EventArgs e)
        {

        }

        private void cut_menu(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Only id 15 is handled here. Paste, copy and cut fall to default and return false, so CEF
        /// runs its built-in action.
        /// </summary>
        public bool OnContextMenuCommand(IWebBrowser browserControl, IBrowser browser, IFrame frame, IContextMenuParams parameters, CefMenuCommand commandId, CefEventFlags eventFlags)
        {
            try
            {
                switch (commandId)
                {
                    // Takes the part of the frame URL after "?file=" and turns forward slashes
                    // into backslashes; for example "...?file=C:/clips/a.mp4" gives
                    // "C:\clips\a.mp4". A URL without "?file=" makes index [1] throw, and the
                    // catch ends the command quietly.
                    case (CefMenuCommand)15:
                        {
                            //打开目录
                            string path = frame.Url.Split(new string[] { "?file=" }, StringSplitOptions.RemoveEmptyEntries)[1].Replace("/", @"\");

                            // Relative paths are ignored.
                            if (Path.IsPathRooted(path))
                            {
                                DirectoryInfo folder = new DirectoryInfo(path);
                                if (!folder.Exists)
                                {
                                    // A file path is not an existing directory, so its parent is
                                    // tried; C:\clips\a.mp4 becomes C:\clips.
                                    folder = folder.Parent;
                                }
                                if (folder.Exists)
                                {
                                    //打开
                                    Process.Start(folder.FullName);
                                }
                            }
                        }

                        break;
                    default:
                        return false;
                }

            }
            catch (Exception ex)
            {
            }

            return false;
        }

        public void OnContextMenuDismissed(IWebBrowser browserControl, IBrowser browser, IFrame frame)
        {
        }

        public bool RunContextMenu(IWebBrowser browserControl, IBrowser browser, IFrame frame, IContextMenuParams parameters, IMenuModel model, IRunContextMenuCallback callback)
        {
            return false;
        }
    }

    /// <summary>
    /// Allows every download and lets the user choose where to save it.
    /// </summary>
    public class DownloadHandler : IDownloadHandler
    {
        public bool CanDownload(IWebBrowser chromiumWebBrowser, IBrowser browser, string url, string requestMethod)
        {
            return true;
        }

        public void OnBeforeDownload(IWebBrowser chromiumWebBrowser, IBrowser browser, DownloadItem downloadItem, IBeforeDownloadCallback callback)
        {
            if (!callback.IsDisposed)
            {
                //这里可以更改保存路径
                using (callback)
                {
                    // The suggested name is the default, and showDialog true opens the save
                    // dialog; the using block disposes the callback once it has been continued.
                    callback.Continue(downloadItem.SuggestedFileName, showDialog: true);
                }
            }
        }

        public void OnDownloadUpdated(IBrowser browser, DownloadItem downloadItem, IDownloadItemCallback callback)
        {
            // A cancel on the callback is only issued while the item is in progress, marked
            // cancelled, and the browser is not disposed.
            if (downloadItem.IsInProgress)
            {
                if (!browser.IsDisposed)
                {
                    using (browser.GetHost())
                    {
                        if (downloadItem.IsCancelled && !callback.IsDisposed)
                        {
                            callback.Cancel();
                        }
                    }
                }
            }
        }

        public bool OnDownloadUpdated(DownloadItem downloadItem)
        {
            return true;
        }

        public void OnDownloadUpdated(IWebBrowser chromiumWebBrowser, IBrowser browser, DownloadItem downloadItem, IDownloadItemCallback callback)
        {
        }
    }

    /// <summary>
    /// Rewrites Kuaishou cover-upload and publish requests for the account set at construction.
    /// </summary>
    internal class KsCefResourceRequestHandler : ResourceRequestHandler
    {
        /// <summary>
        /// Per instance, so each handler keeps the account it was constructed with.
        /// </summary>
        private DouYinAccountExtend AccountExtend;
        private string FileFullpath;
        public KsCefResourceRequestHandler(DouYinAccountExtend KuaiShouAccount, string fileFullpath)
        {
            AccountExtend = KuaiShouAccount;
            FileFullpath = fileFullpath;
        }
        protected override CefReturnValue OnBeforeResourceLoad(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IRequest request, IRequestCallback callback)
        {
            try
            {
                // A request to the image CDN host gets the cover file from CovorShutPath appended
                // as its body, with referrer, origin and image-upload headers set.
                if (request.Url.ToString().Contains("https://imgs.ssl.kscdn.com"))
                {
                    var cover = AccountExtend.CovorShutPath;
                    byte[] buffer = HttpHelper.GetFileBytes(cover);
                    request.SetReferrer("https://imgs.ssl.kscdn.com", ReferrerPolicy.Default);

                    var list = new NameValueCollection(request.Headers);
                    list.Set("origin", "https://imgs.ssl.kscdn.com");
                    // The cookie header is taken by name. Its api_ph pair becomes x-ph-token. For
                    // "a=1; api_ph=xyz" the token is "xyz"; with no api_ph pair it stays empty.
                    string cookieString = request.Headers["cookie"] ?? "";
                    String[] cookiePairs = cookieString.Split(';');
                    String value = "";
                    foreach (var pair in cookiePairs)
                    {
                        String[] item = pair.Split('=');
                        // Only the text between the first and second '=' is kept as the value.
                        if (item[0].Trim().Equals("api_ph"))
                        {
                            value = item[1];
                            break;
                        }
                    }
                    list.Set("content-type", "image/jpeg");
                    list.Set("accept", "application/json, text/plain, */*");
                    list.Add("x-ph-kpf", "KUAISHOU_BROWSER_VISION");
                    list.Add("x-kpn", "KUAISHOU_BROWSER_VISION");
                    list.Add("x-ph-client", "PC_VISION");
                    list.Add("x-ph-token", value);
                    list.Add("x-upload-options", "crossOrigin");
                    // The headers were edited on a copy, so the whole collection is assigned back
                    // here in one step.
                    request.Headers = list;
                    request.PostData.AddData(buffer);

                }
                // A POST to the API host gets new origin and referer headers. Its JSON body is
                // then rewritten by ChangePostData.
                if (request.Url.ToString().Contains("http://apimcnvision.kuaishou.com")&& request.Method== "POST")
                {
                    var list = new NameValueCollection(request.Headers);
                    list.Set("origin", "http://vision.cpc.inkuai.cn");
                    list.Set("referer", "http://vision.cpc.inkuai.cn/video/oemanage/uploadVideo");
                    request.Headers = list;

                    // The bytes are read before the element is removed, and at least one body
                    // element must exist. The rewritten JSON then replaces it as the only element.
                    byte[] bytes = request.PostData.Elements[0].Bytes;
                    var value = ChangePostData(bytes);
                    request.PostData.RemoveElement(request.PostData.Elements[0]);
                    request.PostData.AddData(Encoding.UTF8.GetBytes(value));

              
                }

                // Every request, matched or not, gets the app's user agent; the true flag
                // overwrites any existing value.
                request.SetHeaderByName("user-agent", HttpHelper.UserAgent, true);
              
            }
            catch (Exception ex)
            {
                // A failure is logged and the request still continues with whatever changes were
                // already applied.
                LogHelper.LogError(ex);
            }
          
            return CefReturnValue.Continue;
        }

        /// <summary>
        /// Nulls binding_method, timing_method and publish_ext_info under post_web_info, and puts
        /// the cover file there as Base64 text. The body must contain a post_web_info object.
        /// </summary>
        private string ChangePostData(byte[] bytes)
        {
            string s = Encoding.UTF8.GetString(bytes);
            JSONObject jSONObject1 = JSONHelper.ParseJSONObject(s);
            var cover = AccountExtend.CovorShutPath;

            byte[] buffer = HttpHelper.GetFileBytes(cover);

            string image = Convert.ToBase64String(buffer);

            jSONObject1["post_web_info"]["binding_method"] = null;
            jSONObject1["post_web_info"]["timing_method"] = null;
            jSONObject1["post_web_info"]["publish_ext_info"] = null;
            jSONObject1["post_web_info"]["cover"] = image;

            return JSONHelper.ToJSON(jSONObject1);
        }
    }

    /// <summary>
    /// Routes every resource request through a new KsCefResourceRequestHandler; all other callbacks
    /// return false, so CEF's default behaviour applies.
    /// </summary>
    public class KsRequestHandler : IRequestHandler
    {
        private DouYinAccountExtend AccountExtend;
        private string FileFullpath;
        public KsRequestHandler(DouYinAccountExtend KuaiShouAccount, string fileFullpath)
        {
            AccountExtend = KuaiShouAccount;
            FileFullpath = fileFullpath;

        }
        public bool OnBeforeBrowse(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IRequest request, bool userGesture, bool isRedirect)
        {
            return false;
        }

        public bool OnCertificateError(IWebBrowser chromiumWebBrowser, IBrowser browser, CefErrorCode errorCode, string requestUrl, ISslInfo sslInfo, IRequestCallback callback)
        {
            return false;
        }

        public bool OnOpenUrlFromTab(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, string targetUrl, WindowOpenDisposition targetDisposition, bool userGesture)
        {
            return false;
        }

        public void OnRenderProcessTerminated(IWebBrowser chromiumWebBrowser, IBrowser browser, CefTerminationStatus status)
        {

        }

        public void OnRenderViewReady(IWebBrowser chromiumWebBrowser, IBrowser browser)
        {
        }

        public bool OnSelectClientCertificate(IWebBrowser chromiumWebBrowser, IBrowser browser, bool isProxy, string host, int port, X509Certificate2Collection certificates, ISelectClientCertificateCallback callback)
        {
            return false;
        }

        public void OnDocumentAvailableInMainFrame(IWebBrowser chromiumWebBrowser, IBrowser browser)
        {
          
        }

        public IResourceRequestHandler GetResourceRequestHandler(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IRequest request, bool isNavigation, bool isDownload, string requestInitiator, ref bool disableDefaultHandling)
        {
            // Each construction gives the new resource handler this handler's account and path.
            return new KsCefResourceRequestHandler(AccountExtend,FileFullpath);
        }

        public bool GetAuthCredentials(IWebBrowser chromiumWebBrowser, IBrowser browser, string originUrl, bool isProxy, string host, int port, string realm, string scheme, IAuthCallback callback)
        {
            return false;
        }
    }

    /// <summary>
    /// Rewrites Douyin publish requests using the account's location, mini-app URL and hashtags.
    /// </summary>
    internal class CefResourceRequestHandler : ResourceRequestHandler
    {
        private DouYinAccountExtend douYinAccountExtend;
        private string smallApp;
        private CookieContainer _cookieContainer;

        /// <summary>
        /// SmallAppUrl is copied once here, so later changes to the account object are not picked
        /// up until a new handler is built.
        /// </summary>
        public CefResourceRequestHandler(DouYinAccountExtend douYinAccount, CookieContainer _cookie)
        {
            douYinAccountExtend = douYinAccount;
            smallApp = douYinAccountExtend.SmallAppUrl;
            _cookieContainer = _cookie;
        }

        protected override CefReturnValue OnBeforeResourceLoad(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IRequest request, IRequestCallback callback)
        {
            // The first body element is replaced by the JSON that ChangePostData returns.
            if (request.Method == "POST" && request.Url.Contains("v4/juhuasuan/square/index"))
            {
                byte[] bytes = request.PostData.Elements[0].Bytes;            
                var value = ChangePostData(bytes);
                request.PostData.RemoveElement(request.PostData.Elements[0]);
                request.PostData.AddData(Encoding.UTF8.GetBytes(value));
            }

            if (request.Method == "POST" && request.Url.EndsWith("api/douyin/aweme/v1/aweme/publish/"))
            {
                Dictionary<string, string> dictionary = publishExtInfo(new Dictionary<string, string>());
                // The publish body is replaced by the raw bytes of VideoFullPath. When that file
                // is missing, QuickConfig\tmp.mp4 under the startup folder is sent instead.
                string filepath = douYinAccountExtend.VideoFullPath;
                if (!File.Exists(filepath))
                {
                    filepath = System.Windows.Forms.Application.StartupPath + @"\QuickConfig\tmp.mp4";
                }

                request.PostData.RemoveElement(request.PostData.Elements[0]);
                request.PostData.AddData(File.ReadAllBytes(filepath));
			}

            request.SetHeaderByName("user-agent", HttpHelper.UserAgent, true);
            return CefReturnValue.Continue;
        }
        /// <summary>
        /// 修改发布配置发布信息post请求
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        private string ChangePostData(byte[] bytes)
        {
            // Sets rn_data.identity and writes the same poi_info text twice: as a field of the
            // string publish_extra, and inside the publish_param object. Location must be integer
            // text. "0012" gives poi_id "12" and poi_name "0012"; a non-numeric value throws
            // FormatException out of this method.
            string text = Encoding.UTF8.GetString(bytes);
            JSONObject jSONObject1 = JSONHelper.ParseJSONObject(text);
            jSONObject1["rn_data"]["identity"] = "campus";

            JSONObject jSONObject2 = new JSONObject();
            jSONObject2["poi_info"] = "{\"poi_id\":\"" + int.Parse(douYinAccountExtend.Location) + "\",\"micro_app_type\":1,\"is_micro_app\":true,\"micro_app_url\":\"" + smallApp + "\",\"micro_app_id\":\"\",\"poi_name\":\"" + douYinAccountExtend.Location + "\"}";
            if (!string.IsNullOrEmpty(douYinAccountExtend.HashTag))
            {
                jSONObject2["hash_tag_list"] = douYinAccountExtend.HashTag;
            }
            // publish_extra is stored as serialized JSON text, while publish_param below is a
            // nested object.
            jSONObject1["publish_extra"] = jSONObject2.ToString();

            JSONObject jSONObject3 = new JSONObject();
            if (!string.IsNullOrEmpty(douYinAccountExtend.HashTag))
            {
                jSONObject3["hash_tag_list"] = douYinAccountExtend.HashTag;
            }
            jSONObject3["poi_info"] = "{\"poi_id\":\"" + int.Parse(douYinAccountExtend.Location) + "\",\"micro_app_type\":1,\"is_micro_app\":true,\"micro_app_url\":\"" + smallApp + "\",\"micro_app_id\":\"\",\"poi_name\":\"" + douYinAccountExtend.Location + "\"}";
            jSONObject1["rn_data"]["publish_param"] = jSONObject3;
            return JSONHelper.ToJSON(jSONObject1);
        }

        /// <summary>
        /// 加入#
        /// </summary>
        /// <param name="postString"></param>
        /// <returns></returns>
        private Dictionary<string, string> publishExtInfo(Dictionary<string, string> postString)
        {
            // Splits HashTag on spaces and drops empty entries. "a  b" is stored as the JSON array
            // ["a","b"] under hashtags, and nothing is stored when the split is empty. category_id
            // and poi_info are always added. Add throws if the dictionary passed in already holds
            // these keys.
            List<string> list = new List<string>();
            if (!string.IsNullOrEmpty(douYinAccountExtend.HashTag))
            {
                list = douYinAccountExtend.HashTag.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries).ToList();
                if (list.Count != 0)
                {
                    postString.Add("hashtags",JSONHelper.ToJSON(list));
                }
            }
            postString.Add("category_id", "76");
            postString.Add("poi_info", "{\"poi_id\":\"" + int.Parse(douYinAccountExtend.Location) + "\",\"poi_name\":\"" + douYinAccountExtend.Location + "\",\"anchor_info\":\"\",\"micro_app_type\":1,\"micro_app_url\":\"" + smallApp + "\"}");
            return postString;
        }
    }
}
