/*
 * 标签下拉框的一个选项：显示文字与取值。
 */
namespace TikTokHelper.V2.Parts.Accounts
{
    /// <summary>
    /// Plain pair of string properties, text and value, with no logic.
    /// </summary>
    public class Account
    {
        public string text { get; set; }
        public string value { get; set; }
    }
}
