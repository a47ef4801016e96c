/*
 * Fetches a Douyin scan-login QR code from the backend and turns it into an Image. A successful
 * reply also fills Token and the two CSRF properties. These are the values the QrCodeCheck
 * constructor takes, so GetQrCode has to run before a scan check is built.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace TikTokHelper.TKSDK.DYHelper
{
    using Helpers;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    /// <summary>
    /// 获取扫码登录的二维码
    /// </summary>
    public class QrCode
    {
        /// <summary>
        /// 二维码的token
        /// </summary>
        public string Token { get; set; }
        /// <summary>
        /// csrf
        /// </summary>
        public string Passport_Csrf_Token { get; set; }
        /// <summary>
        /// csrf默认
        /// </summary>
        public string Passport_Csrf_Token_Default { get; set; }
        /// <summary>
        /// 获取二维码图片
        /// </summary>
        /// <returns></returns>
        public Image GetQrCode()
        {
            var ret = ApiHelpers.PostToServer(null, "douyin_GetQrCode");
            
            if (ret.Code!="200")
            {
                LogHelper.GetLog4Net().Error(ret.Msg);
                // On a non-200 reply the error is logged and null is returned, and Token and the
                // CSRF properties keep their earlier values.
                return null;
            }
            else
            {
                this.Passport_Csrf_Token = ret.MsgPack["passport_csrf_token"].ToString();
                this.Passport_Csrf_Token_Default = ret.MsgPack["passport_csrf_token_default"].ToString();
                this.Token = ret.MsgPack["token"].ToString();
                List<byte> byts = new List<byte>();
                // The image arrives as comma-separated decimal byte values such as "1,2,3". A
                // value outside 0–255, or one that is not a number, makes byte.Parse throw.
                string[] strs = ret.MsgPack["image"].ToString().Split(',');
                foreach (var item in strs)
                {
                    byts.Add(byte.Parse(item));
                }
                // Image.FromStream decodes the collected bytes in whatever image format they
                // encode.
                return Image.FromStream(new System.IO.MemoryStream(byts.ToArray()));
            }
        }
    }
}
