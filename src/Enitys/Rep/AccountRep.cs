/*
 * 按编号查找账号时返回的简要信息（编号为字符串，与界面上保存的账号编号一致）。
 */
namespace TikTokHelper.Enitys.Rep
{
    public class AccountRep
    {
        public string Id { get; set; }
        public string Name { get; set; }
    }
}
