/*
 * Keeps a product's variant data as a single unparsed string.
 */
namespace TikTokHelper.Enitys
{
    using Newtonsoft.Json;

    public class ProductDetail
    {
        [JsonProperty("Skus")]
        public string Skus { get; set; }
    }
}
