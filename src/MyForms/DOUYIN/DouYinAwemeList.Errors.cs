/*
 * 作品接口的错误码说明：0 为成功（返回 null）。
 */
namespace TikTokHelper.MyForms.DOUYIN
{
    public partial class DouYinAwemeList
    {
        /// <summary>
        /// Returns null for "0" so callers can test success with a null check. Any other code,
        /// including null input, gets a message, and codes not listed fall to the default text with
        /// the code appended.
        /// </summary>
        private string GetErrMsg(string status_code)
        {
            switch (status_code)
            {
                case "0":
                    return null;
                case "4":
                    return "作品不存在";
                case "5":
                    return "无权操作该作品";
                case "8":
                    return "登录失效";
                default:
                    return "操作失败，错误码：" + status_code;
            }
        }
    }
}
