/*
 * Declares TestHelper, whose only method, TestDelete, has an empty body and does nothing when
 * called.
 */
using Quartz;
using System.IO.Compression;
using System.Net.Http;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using TikTokHelper.Common;
using Aliyun.OSS;

namespace TikTokHelper.Common
{
    public class TestHelper
    {
		public static void TestDelete()
		{
		}
	}
}
