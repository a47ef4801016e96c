/*
 * Encrypts and decrypts with AES (RijndaelManaged) in a chosen cipher mode and padding, CBC with
 * PKCS7 by default. The byte-level Encrypt and Decrypt take an AesModel whose text Key and IV are
 * turned into byte arrays by HashHelper.ToHashByte before use. The string overloads wrap these,
 * turning plain text into GB2312 bytes and cipher bytes into Base64. Decrypting succeeds only with
 * the same key, IV, mode and padding that were used to encrypt.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace TikTokHelper.Common
{
    /// <summary>
    /// AES对称加密
    /// </summary>
    public class AESHelper
    {
        /// <summary>
        /// AES加密
        /// </summary>
        /// <param name="aesModel"></param>
        /// <returns></returns>
        public static byte[] Encrypt(AesModel aesModel)
        {
            var rm = new RijndaelManaged();

            // Key and IV go through the same derivation, so the same text for both gives the same
            // bytes; a derived length RijndaelManaged does not accept makes the setter throw
            // CryptographicException.
            rm.Key = HashHelper.ToHashByte(aesModel.Key);
            rm.IV = HashHelper.ToHashByte(aesModel.IV);
            rm.Mode = aesModel.Mode;
            rm.Padding = aesModel.Padding;

            byte[] result;
            // TransformFinalBlock handles the whole buffer at once; PKCS7 on the 16-byte block
            // always adds padding, so a 20-byte input becomes 32 bytes and a 16-byte input also
            // becomes 32.
            using (ICryptoTransform encryptor = rm.CreateEncryptor(rm.Key, rm.IV))
                result = encryptor.TransformFinalBlock(aesModel.Data, 0, aesModel.Data.Length);

            return result;
        }
        /// <summary>
        /// AES解密
        /// </summary>
        /// <param name="aesModel"></param>
        /// <returns></returns>
        public static byte[] Decrypt(AesModel aesModel)
        {
            var rm = new RijndaelManaged();
            rm.Key = HashHelper.ToHashByte(aesModel.Key);
            rm.IV = HashHelper.ToHashByte(aesModel.IV);
            rm.Mode = aesModel.Mode;
            rm.Padding = aesModel.Padding;

            byte[] result;
            // A wrong key or IV normally shows up here as a CryptographicException from the
            // padding check.
            using (ICryptoTransform decryptor = rm.CreateDecryptor(rm.Key, rm.IV))
                result = decryptor.TransformFinalBlock(aesModel.Data, 0, aesModel.Data.Length);

            return result;
        }
        /// <summary>
        /// AES在指定密钥和偏移量下加密源字符串
        /// </summary>
        /// <param name="data"></param>
        /// <param name="key"></param>
        /// <param name="iv"></param>
        /// <returns></returns>
        public static string Encrypt(string data,string key,string iv = "")
        {
            var aesModel = new AesModel();
            // Characters with no GB2312 form are replaced during encoding, so such text does not
            // come back unchanged from Decrypt.
            aesModel.Data = Encoding.GetEncoding("GB2312").GetBytes(data);
            aesModel.Key = key;
            aesModel.IV = iv;
            return Convert.ToBase64String(Encrypt(aesModel));
        }
        /// <summary>
        /// AES在指定密钥和偏移量下解密源字符串
        /// </summary>
        /// <param name="data"></param>
        /// <param name="key"></param>
        /// <param name="iv"></param>
        /// <returns></returns>
        public static string Decrypt(string data,string key,string iv = "")
        {
            var aesModel = new AesModel();
            // The input must be Base64 as produced by the string Encrypt, otherwise
            // FormatException is thrown before any decryption.
            aesModel.Data = Convert.FromBase64String(data);
            aesModel.Key = key;
            aesModel.IV = iv;
            byte[] plain = Decrypt(aesModel);
            return Encoding.GetEncoding("GB2312").GetString(plain);
        }

        /// <summary>
        /// Mode and Padding default to CBC and PKCS7, so callers that set only Data, Key and IV get
        /// that pairing on both sides.
        /// </summary>
        public class AesModel
        {
            /// <summary>
            /// 数据源
            /// </summary>
            public byte[] Data { get; set; }
            /// <summary>
            /// 密码
            /// </summary>
            public string Key { get; set; }
            /// <summary>
            /// 向量值
            /// </summary>
            public string IV { get; set; }
            /// <summary>
            /// 加密模式
            /// </summary>
            public CipherMode Mode { get; set; } = CipherMode.CBC;
            /// <summary>
            /// 加密填充模式
            /// </summary>
            public PaddingMode Padding { get; set; } = PaddingMode.PKCS7;

        }
    }
}
