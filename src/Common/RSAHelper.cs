/*
 * Encrypt encodes the input with Encoding.Default, encrypts it with OAEP padding under the key
 * pair of one provider shared by the class, and returns the ciphertext as lowercase hex.
 * CommonDecrypt turns that hex back into bytes, decrypts them with the same key and OAEP padding
 * and returns the Encoding.Default text.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace TikTokHelper.Common
{
    class RSAHelper
    {
        private static readonly RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
        public static string Encrypt(string input)
        {
            // The provider's default 1024-bit key yields 128 bytes of ciphertext, so 256 hex
            // characters. With OAEP and SHA-1 the input can be at most 128 - 42 = 86 bytes, and
            // longer input throws CryptographicException.
            var bytes = rsa.Encrypt(Encoding.Default.GetBytes(input), true);

            var sBuilder = new StringBuilder();

            foreach (var t in bytes)

            {

                sBuilder.Append(t.ToString("x2"));

            }
            return sBuilder.ToString();
        }

        public static string CommonDecrypt(string input)
        {
            var bytes = rsa.Decrypt(Enumerable.Range(0, input.Length / 2).Select(i => Convert.ToByte(input.Substring(i * 2, 2), 16)).ToArray(), true);

            var sBuilder = new StringBuilder();

            foreach (var t in bytes)

            {

                sBuilder.Append(t.ToString("x2"));

            }
            return Encoding.Default.GetString(bytes);
        }
    }
}
