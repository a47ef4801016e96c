/*
 * 机器码的重新生成。
 */
using System;

namespace TikTokHelper.Tools
{
    public static class LicenceHelper
    {
        /// <summary>
        /// 新机器码：本机信息加一个新的随机数算出，每次不同
        /// </summary>
        public static string createNewMachinCode()
        {
            return EnviromentHelper.Hash(EnviromentHelper.GetMachineCode() + Guid.NewGuid().ToString("N"));
        }
    }
}
