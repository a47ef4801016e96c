namespace TikTokHelper.MyForms.DOUYIN.DouyinApi
{
    public static class DouyinApi
    {
    }
}
