/*
 * Encrypt encodes the input with Encoding.Default, encrypts it with OAEP padding under the key
 * pair of a provider created inside the call, and returns the ciphertext as lowercase hex.
 * CommonDecrypt passes the input's Encoding.Default bytes to a new provider's Decrypt with PKCS#1
 * v1.5 padding and hex-encodes the result.
 */
using System.Security.Cryptography;
using System.Text;

namespace TikTokHelper.Common
{
    class RSAHelper
    {
        public static string Encrypt(string input)
        {
            // The provider's default 1024-bit key yields 128 bytes of ciphertext, so 256 hex
            // characters. With OAEP and SHA-1 the input can be at most 128 - 42 = 86 bytes, and
            // longer input throws CryptographicException.
            var bytes = new RSACryptoServiceProvider().Encrypt(Encoding.Default.GetBytes(input), true);

            var sBuilder = new StringBuilder();

            foreach (var t in bytes)

            {

                sBuilder.Append(t.ToString("x2"));

            }
            return sBuilder.ToString();
        }

        public static string CommonDecrypt(string input)
        {
            var bytes = new RSACryptoServiceProvider().Decrypt(Encoding.Default.GetBytes(input), false);

            var sBuilder = new StringBuilder();

            foreach (var t in bytes)

            {

                sBuilder.Append(t.ToString("x2"));

            }
            return sBuilder.ToString();
        }
    }
}
