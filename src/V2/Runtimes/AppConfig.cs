/*
 * 运行期配置：主窗口各标签页的标题、当前用户角色、临时目录等。
 */
using System;
using System.IO;

namespace TikTokHelper.V2.Runtimes
{
    public static class AppConfig
    {
        public static Aria2 Aria2 { get; set; }

        public static string TabName01 { get; set; } = "账号管理";
        public static string TabName02 { get; set; } = "作品分析";
        public static string TabName04 { get; set; } = "任务管理";
        public static string TabName05 { get; set; } = "数据统计";
        public static string TabName06 { get; set; } = "升级管理";
        public static string TabName07 { get; set; } = "作品评论";
        public static string TabName08 { get; set; } = "系统设置";
        public static string TabName09 { get; set; } = "工具箱";
        public static string TabName10 { get; set; } = "图片转视频";
        public static string TabName11 { get; set; } = "热门模板";
        public static string TabName20 { get; set; } = "个人中心";
        public static string TabName21 { get; set; } = "使用教程";

        /// <summary>
        /// 登录用户的角色编码
        /// </summary>
        public static string RoleCode { get; set; }

        /// <summary>
        /// 临时目录
        /// </summary>
        public static string TempFilePath { get; set; } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "temp");

        /// <summary>
        /// 发布方式，1 为需要发布服务令牌
        /// </summary>
        public static int TikPublishAction { get; set; }
    }

    /// <summary>
    /// 计划任务的优先级
    /// </summary>
    public static class TriggerPriority
    {
        public const int Low = 1;
        public const int Normal = 5;
        public const int High = 10;
    }

    /// <summary>
    /// aria2 下载器
    /// </summary>
    public class Aria2
    {
    }
}
