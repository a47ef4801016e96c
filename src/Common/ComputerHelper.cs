/*
 * Gathers basic machine information through private helpers: the user and machine names from
 * Environment, an IP address found by a DNS lookup of the machine name, and the first processor's
 * identifier from the registry. Each helper catches any exception and returns a fallback string
 * instead of throwing. Callers must therefore treat a blank or placeholder value as unknown. The
 * class also declares the native GlobalMemoryStatusEx import together with its MEMORYSTATUSEX
 * layout.
 */
using System;
using System.Net;
using System.Runtime.InteropServices;
using System.Web;

namespace TikTokHelper.Common
{
    class ComputerHelper
    {
        // Information obtained
        public string MacAddress;
        public string IpAddress;
        public string ComputerName;

        #region 取得基本硬件及系统信息
        public ComputerHelper()
        {
            IpAddress = GetIPAddress();
            ComputerName = GetComputerName();
        }

        /// <summary>
        /// The fields mirror the native MEMORYSTATUSEX in order and width. dwLength must be set to
        /// the struct's size, for example with Marshal.SizeOf, before calling GlobalMemoryStatusEx,
        /// which otherwise does not fill it.
        /// </summary>
        public struct MEMORYSTATUSEX

        {

            public uint dwLength;

            public uint dwMemoryLoad;

            public ulong ullTotalPhys;

            public ulong ullAvailPhys;

            public ulong ullTotalPageFile;

            public ulong ullAvailPageFile;

            public ulong ullTotalVirtual;

            public ulong ullAvailVirtual;

            public ulong ullAvailExtendedVirtual;

        }

        /// <summary>
        /// The struct is passed by ref so the native function writes the counters straight into the
        /// caller's copy.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "GlobalMemoryStatusEx")]

        public static extern void GlobalMemoryStatusEx(ref MEMORYSTATUSEX stat);

        private string GetCpuID()
        {
            try
            {
                string cpuInfo = "";//cpu序列号 
                return cpuInfo;
            }
            catch
            {
                return "unknow";
            }
            finally { }


        }
        // Get Mac address
        private string GetMacAddress()
        {
            try
            {
                string mac = "";
                return mac;
            }
            catch
            {
                return "unknow";
            }
            finally { }
        }

        public static string MainBoardInfo()
        {
            string motherboardInfo = "";
            return motherboardInfo;
        }
        private string GetDiskID()
        {
            try
            {
                string HDid = "";
                return HDid;
            }
            catch
            {
                return "无";
            }
            finally { }
        }  // Get IP address

        private string GetIPAddress()
        {
            try
            {
                // Resolves the local machine's own name, so the result depends on the system
                // resolver; any exception, such as a failed lookup, ends in the single-space
                // fallback below.
                IPAddress[] addressList = Dns.GetHostAddresses(GetComputerName());

                // With two or more addresses the second is returned, not the first: a list of
                // three addresses yields index 1, a single address yields index 0, and an empty
                // list yields an empty string.
                if (addressList.Length > 1)
                    return addressList[1].ToString();

                return addressList.Length < 1 ? "" : addressList[0].ToString();
            }
            catch
            {
                // Failure returns a single space, which string.IsNullOrEmpty does not treat as
                // empty, unlike the empty-list result.
                return " ";
            }
        } // Get user name

        private string GetUserName()
        {
            try
            {
                string strUserName = Environment.UserName;
                return strUserName;
            }
            catch
            {
                return " ";
            }
        } // Get PC name

        private string GetComputerName()
        {
            try
            {
                string strComputerName = Environment.MachineName;
                return strComputerName;
            }
            catch
            {
                return " ";
            }
        } // Get Operating sys
        private string GetSystemType()
        {
            try
            {
                string regPath = @"HARDWARE\DESCRIPTION\System\CentralProcessor\0";
                Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.LocalMachine;
                // OpenSubKey returns null when the key is missing, and the GetValue call then
                // throws, which the catch turns into an empty string. A missing Identifier value
                // fails the same way, at ToString.
                using (Microsoft.Win32.RegistryKey sysKey = rk.OpenSubKey(regPath))
                {
                    string systemType = sysKey.GetValue("Identifier").ToString();
                    return systemType;
                }
            }
            catch
            {
                return "";
            }

        }
        //---------------------------
        private string GetTotalPhysicalMemory()
        {
            try
            {
                string str = "";
                return str;
            }
            catch
            {
                return "0";
            }
            finally { }
        }

        #endregion

        #region Get display, cpu and memory
        public static string DisplayInfo()
        {
            string DisplayInfo = "";
            return DisplayInfo;
        }

        // 检测本地可用内存
        private long MemoryAvailable
        {
            get
            {
                long availablebytes = 0;
                return availablebytes;
            }
        }



        public static string GetCpuInfo()
        {
            string cpuInfo = "";

            return cpuInfo.Trim();
        }

        //获取物理内存信息
        public static string GetMemoryStatus()
        {
            string physyicalMemory = "";
            return physyicalMemory;
        }
        #endregion
    }
}
