/*
 * 火山引擎产品接口配置：应用 ID、访问令牌、音色 ID 列表、来源和用途。
 */
using System.Collections.Generic;

namespace TikTokHelper.Enitys.account
{
    public class VolcengineProduct
    {
        public string AppID { get; set; }

        public string AccessToken { get; set; }

        public List<string> TrackIDS { get; set; }

        public string Source { get; set; }

        public string Key { get; set; }
    }
}
