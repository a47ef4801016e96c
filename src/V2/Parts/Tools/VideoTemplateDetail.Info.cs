/*
 * 模板卡片的数据：只设了 Tid 时（模板首页按模板Id 打开），首次显示时按模板Id 向后台取模板信息填入各属性。
 */
using Newtonsoft.Json.Linq;

namespace TikTokHelper.V2.Parts.Tools
{
    public partial class VideoTemplateDetail
    {
        /// <summary>
        /// OnCreateControl runs when the control is first created, so the fetch waits until first
        /// display rather than the constructor. This lets callers set Tid before it runs.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            LoadTemplateInfo();
        }

        /// <summary>
        /// 按 Tid 取模板信息（/Home/Index/GetTemplateInfo）；已有模板包地址或没有 Tid 时不取
        /// </summary>
        private void LoadTemplateInfo()
        {
            // A non-empty mExeData means the data is already present, so no request is sent.
            // Without mTid there is nothing to ask for.
            if (string.IsNullOrEmpty(mTid) || !string.IsNullOrEmpty(mExeData))
            {
                return;
            }
            JObject res = API.调用接口("/Home/Index/GetTemplateInfo", new { id = mTid });
            // A missing code, or any value other than 1, counts as failure. The message is taken
            // from Message, or from msg if Message is missing.
            if (res["code"]?.Value<int>() != 1)
            {
                ShowInfo(res["Message"]?.ToString() ?? res["msg"]?.ToString(), true, true);
                return;
            }
            var data = res["data"];
            // Each value is read as a string. A key absent from data gives null for that property.
            CatId = (string)data["CatId"];
            Title = (string)data["Title"];
            labName.Text = Title;
            SceneCount = (string)data["SceneCount"];
            Duration = (string)data["Duration"];
            MemberName = (string)data["MemberName"];
            BeginVideo = (string)data["BeginVideo"];
            EndVideo = (string)data["EndVideo"];
            VideoUrl = (string)data["VideoUrl"];
            MusicUrl = (string)data["MusicUrl"];
            TemplateData = (string)data["TemplateData"];
            IsCreator = (string)data["IsCreator"];
            ExeData = (string)data["ExeData"];
        }
    }
}
