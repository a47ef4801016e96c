/*
 * 本地数据库目录。
 */
using System;

namespace TikTokHelper.Sqlite
{
    public static class SqliteComm
    {
        /// <summary>
        /// 程序目录（以分隔符结尾），数据库文件在其下的 Database 目录
        /// </summary>
        public static string RootDir => AppDomain.CurrentDomain.BaseDirectory;
    }
}
