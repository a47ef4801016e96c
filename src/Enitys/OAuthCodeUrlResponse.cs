/*
 * Holds the authorization link returned for an OAuth code request.
 */
using Newtonsoft.Json;

namespace TikTokHelper.Enitys
{
    public class OAuthCodeUrlResponse
    {
        public string Url { get; set; }
    }
}
