/*
 * 解析链接的查询串（?a=1&b=2），值已解码。
 */
using System.Collections.Specialized;
using System.Web;

namespace TikTokHelper.V2.Utils
{
    public static class HttpUrlUtils
    {
        public static NameValueCollection GetRequest(string query)
        {
            // Expects only the query part, not a full URL. Null gives an empty collection, and a
            // repeated key returns its values joined by commas.
            return HttpUtility.ParseQueryString((query ?? "").TrimStart('?'));
        }
    }
}
