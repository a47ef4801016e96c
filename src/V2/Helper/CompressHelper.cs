/*
 * 压缩包：解压 zip 到目录。
 */
using System.IO;
using System.IO.Compression;

namespace TikTokHelper.V2.Helper
{
    public class CompressHelper
    {
        public void Decompress(string zipFile, string targetDir)
        {
            Directory.CreateDirectory(targetDir);
            // If any extracted file already exists in targetDir, ExtractToDirectory throws;
            // CreateDirectory above does nothing when the folder exists.
            ZipFile.ExtractToDirectory(zipFile, targetDir);
        }
    }
}
