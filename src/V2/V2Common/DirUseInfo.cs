namespace TikTokHelper.V2.V2Common
{
    /// <summary>
    /// 磁盘空间信息
    /// </summary>
    class DirUseInfo
    {
    }
}
