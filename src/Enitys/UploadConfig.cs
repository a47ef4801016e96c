/*
 * Holds every setting for one video upload as plain properties with no checks, so unset strings
 * stay null, ints stay 0 and the flag stays false.
 */
namespace TikTokHelper.Enitys
{
    public class UploadConfig
    {
        public string SmallAppUrl { get; set; }

        public string FialePath { get; set; }

        public string VideoTitle { get; set; }

        public string VideoTiming { get; set; }

        /// <summary>
        /// Kept separate from VideoTiming, which is a string, so nothing here ties this flag to
        /// that text being set.
        /// </summary>
        public bool TimingPublishStatus { get; set; }

        public int AnchorType { get; set; }

        public string PoiName { get; set; }

        public string PoiId { get; set; }

        public int PublishModel { get; set; }

        public string TextTag { get; set; }

        public string Challenges { get; set; }

        public string Text_extra { get; set; }

        public string ShopUrl { get; set; }

        public string ShopName { get; set; }

        public string Mentions { get; set; }

        public string MentionsUid { get; set; }

        /// <summary>
        /// Kept as a raw JSON tree, so goods data of any shape fits and its keys are read by name.
        /// </summary>
        public Newtonsoft.Json.Linq.JObject GoodsInfo { get; set; }

        public string FirstDomain { get; set; }

        public string SecondDomain { get; set; }
    }
}
