/*
 * 文本转哈希字节：AESHelper 用它把文本密钥和向量变成 16 字节（MD5）。
 */
using System.Security.Cryptography;
using System.Text;

namespace TikTokHelper.Common
{
    public class HashHelper
    {
        /// <summary>
        /// 文本的 MD5 字节（16 字节），null 按空串处理
        /// </summary>
        public static byte[] ToHashByte(string text)
        {
            using (var md5 = MD5.Create())
                return md5.ComputeHash(Encoding.UTF8.GetBytes(text ?? ""));
        }
    }
}
