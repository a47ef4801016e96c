// Stand-in for AlibabaCloud.SDK.Alimt20181012 (Alibaba Cloud machine translation SDK): only MimeUtil.GetMimeType, which
// maps a file extension to its MIME type, and application/octet-stream for an unknown extension.
namespace AlibabaCloud.SDK.Alimt20181012.Utils
{
    public static class MimeUtil
    {
        public static string GetMimeType(string extension) => System.Web.MimeMapping.GetMimeMapping("file" + extension);
    }
}
