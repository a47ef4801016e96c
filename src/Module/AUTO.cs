/*
 * 本地保存的键值设置（程序目录下 dyserver\auto.json），以及 V1 窗口共用的配置值。
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace TikTokHelper.Module
{
    /// <summary>
    /// Every read and write loads the whole JSON file, and each set rewrites it completely. The
    /// lock orders these calls within this process only.
    /// </summary>
    public static class AUTO
    {
        private static readonly object locker = new object();

        /// <summary>
        /// Resolved from the application's base directory, not the current working directory.
        /// </summary>
        private static string FilePath => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dyserver", "auto.json");

        private static Dictionary<string, string> Load()
        {
            // A missing file, or a file holding JSON null, gives an empty dictionary. Invalid JSON
            // throws.
            return File.Exists(FilePath) ? JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(FilePath)) ?? new Dictionary<string, string>() : new Dictionary<string, string>();
        }

        public static string GetValue(string key)
        {
            lock (locker)
            {
                // A missing key gives null rather than an exception.
                return Load().TryGetValue(key, out string value) ? value : null;
            }
        }

        public static void SetValue(string key, string value)
        {
            lock (locker)
            {
                var values = Load();
                values[key] = value;
                // Creates the dyserver folder before the first write.
                Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
                File.WriteAllText(FilePath, JsonConvert.SerializeObject(values));
            }
        }

        /// <summary>
        /// 计数加一（如登录次数）
        /// </summary>
        public static void SetAutoIncreaseString(string key)
        {
            lock (locker)
            {
                // Taking the same lock again inside GetValue and SetValue works because C# locks
                // are reentrant. A missing or non-numeric value leaves count at 0, so the first
                // call stores "1"; "41" becomes "42".
                int.TryParse(GetValue(key), out int count);
                SetValue(key, (count + 1).ToString());
            }
        }
    }

    /// <summary>
    /// Reached through Current. It mixes values kept only in memory (parameters, Connections) with
    /// values written through AUTO (Write, GetValue).
    /// </summary>
    public class ConfigValue
    {
        public static ConfigValue Current { get; } = new ConfigValue();

        public StatusSettings 设置状态集合 { get; } = new StatusSettings();

        public SysOptions SYSOption { get; set; } = new SysOptions();

        public int appId { get; set; }

        /// <summary>
        /// 运行期参数
        /// </summary>
        private readonly Dictionary<string, string> parameters = new Dictionary<string, string>();

        /// <summary>
        /// 已配置的数据库连接
        /// </summary>
        public List<string> Connections { get; } = new List<string>();

        /// <summary>
        /// code 为 0 时成功，否则提示 msg
        /// </summary>
        public bool msgError(int code, string msg)
        {
            // msgError(0, "x") returns true without showing anything. msgError(5, "x") shows "x"
            // and returns false.
            if (code == 0)
            {
                return true;
            }
            MessageBox.Show(msg, "提示");
            return false;
        }

        public void 参数设置(string key, string value)
        {
            // Kept in memory for this process only and not written to auto.json. A repeated key
            // overwrites the earlier value.
            parameters[key] = value;
        }

        public void Write(string key, string value)
        {
            // Persists immediately to auto.json, so the value survives a restart.
            AUTO.SetValue(key, value);
        }

        public string GetValue(string key)
        {
            return AUTO.GetValue(key);
        }

        public void LC_SqlLite_Connect_New(string connection)
        {
            // Exact-match duplicates are skipped, so adding the same string twice keeps one entry.
            if (!Connections.Contains(connection))
            {
                Connections.Add(connection);
            }
        }

        /// <summary>
        /// 当前服务器线路
        /// </summary>
        public int RotateKey0()
        {
            // Converts the enum member to its underlying int, which is 0.
            return Convert.ToInt32(VendorLibrary._自己开发的服务器);
        }
    }

    public class StatusSettings
    {
        public int 聊天间隔条数 { get; set; }
        /// <summary>
        /// Defaults to true. The two int settings start at 0.
        /// </summary>
        public bool 显示 { get; set; } = true;
        public int 自动发布视频刷新ck天数 { get; set; }
    }

    public class SysOptions
    {
        public string close { get; set; }
        /// <summary>
        /// Created up front so open_option.close_remote can be read without a null check.
        /// </summary>
        public OpenOption open_option { get; set; } = new OpenOption();
    }

    public class OpenOption
    {
        public string close_remote { get; set; }
    }

    public enum VendorLibrary
    {
        /// <summary>
        /// The Description attribute holds display text that can be read through reflection; the
        /// member's value is 0.
        /// </summary>
        [Description("自己开发的服务器")]
        _自己开发的服务器 = 0
    }

    public enum DataOperInType
    {
        [Description("正式版")]
        正式版 = 0
    }

    public static class VersionInfo
    {
        public static string Version => typeof(VersionInfo).Assembly.GetName().Version.ToString();
    }
}
