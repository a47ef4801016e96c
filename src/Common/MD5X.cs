/*
 * Computes MD5 digests of strings, salted strings, files, streams and byte arrays, always as 32
 * lowercase hex characters built with "x2". The string variants encode the text with the named
 * encoding first, UTF-8 by default, so the same text gives different digests under different
 * encodings. The MD5Stream overloads return null on any exception, while MD5File lets it reach the
 * caller.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace TikTokHelper.Common
{
    class MD5X
    {
        /// <summary>
        /// 16位md5 加密
        /// </summary>
        /// <param name="input"></param>
        /// <param name="encodingName"></param>
        /// <returns></returns>
        public static string MD5Encrypt16(string input, string encodingName = "UTF-8")
        {
            // Takes hex characters 8 to 23 of the 32-character digest, i.e. bytes 4 to 11 of the
            // hash, giving 16 characters.
            return MD5Encrypt(input, encodingName).Substring(8, 16);
        }
        public static string MD5Encrypt(string input, string encodingName = "UTF-8")
        {
            var md5Hasher = MD5.Create();
            var data = md5Hasher.ComputeHash(Encoding.GetEncoding(encodingName).GetBytes(input));

            var sBuilder = new StringBuilder();

            foreach (var t in data)
            {
                sBuilder.Append(t.ToString("x2"));
            }

            return sBuilder.ToString();
        }
        public static string MD5SaltEncrypt(string input, string salt, string encodingName = "UTF-8")
        {
            // The salt goes after the input: input "abc" with salt "xy" hashes "abcxy".
            var newHash = input + salt;

            var md5Hasher = MD5.Create();
            var data = md5Hasher.ComputeHash(Encoding.GetEncoding(encodingName).GetBytes(newHash));

            var sBuilder = new StringBuilder();

            foreach (var t in data)
            {
                sBuilder.Append(t.ToString("x2"));
            }

            return sBuilder.ToString();
        }

        #region 通过 Filestream 流获取文件的哈希值

        /// <summary>
        /// 通过 Filestream 流获取文件的哈希值
        /// </summary>
        /// <param name="filePath">文件路径</param>
        /// <returns></returns>
        public static string MD5Stream(string filePath)
        {
            var md5 = MD5.Create();
            try
            {
                // A missing or unreadable file makes the catch below return null instead of
                // throwing.
                using (var fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                {
                    var data = md5.ComputeHash(fs);
                    var sBuilder = new StringBuilder();
                    foreach (var t in data)
                    {
                        sBuilder.Append(t.ToString("x2"));
                    }

                    return sBuilder.ToString();
                }
            }
            catch (Exception ex)
            {
                return null;
            }
        }


        /// <summary>
        /// 通过 Filestream 流获取文件的哈希值
        /// </summary>
        /// <param name="fs">文件流</param>
        /// <returns></returns>
        public static string MD5Stream(Stream fs)
        {
            var md5 = MD5.Create();
            try
            {
                // Hashes from the stream's current position to its end and leaves it there without
                // disposing it; rewind first to hash the whole content.
                var data = md5.ComputeHash(fs);
                var sBuilder = new StringBuilder();
                foreach (var t in data)
                {
                    sBuilder.Append(t.ToString("x2"));
                }

                return sBuilder.ToString();
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// 获取流md5
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        public static string MD5Stream(byte[] bytes)
        {
            var md5 = MD5.Create();
            try
            {
                // A null array throws ArgumentNullException inside the try, so the result is null.
                var data = md5.ComputeHash(bytes);
                var sBuilder = new StringBuilder();
                foreach (var t in data)
                {
                    sBuilder.Append(t.ToString("x2"));
                }

                return sBuilder.ToString();
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        #endregion
        /// <summary>
        /// Gives the same digest as MD5Stream(string), but a missing or unreadable file throws to
        /// the caller.
        /// </summary>
        public static string MD5File(string filePath)
        {
            var md5Hasher = MD5.Create();
            using (var fileStream = File.OpenRead(filePath))
            {
                var data = md5Hasher.ComputeHash(fileStream);
                var sBuilder = new StringBuilder();
                foreach (var t in data)
                {
                    sBuilder.Append(t.ToString("x2"));
                }

                return sBuilder.ToString();
            }
        }
    }
}
