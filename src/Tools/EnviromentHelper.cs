/*
 * 本机环境：由计算机名、用户名、处理器和网卡地址算出的机器码。
 */
using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;

namespace TikTokHelper.Tools
{
    public static class EnviromentHelper
    {
        /// <summary>
        /// 机器码：本机信息的 MD5 前 16 位（大写）
        /// </summary>
        public static string GetMachineCode()
        {
            var mac = NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .Select(n => n.GetPhysicalAddress().ToString())
                .Where(a => !string.IsNullOrEmpty(a))
                .OrderBy(a => a)
                .FirstOrDefault();
            return Hash(string.Join("|", Environment.MachineName, Environment.UserName, Environment.ProcessorCount, SystemInsideService.GetCpu(), mac));
        }

        internal static string Hash(string text)
        {
            using (var md5 = MD5.Create())
            {
                var bytes = md5.ComputeHash(Encoding.UTF8.GetBytes(text));
                return string.Concat(bytes.Take(8).Select(b => b.ToString("X2")));
            }
        }
    }
}
