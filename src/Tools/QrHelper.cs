/*
 * 生成二维码图片（QRCoder）。
 */
using System.Drawing;
using System.IO;
using QRCoder;

namespace TikTokHelper.Tools
{
    public static partial class QrHelper
    {
        /// <summary>
        /// 把文本生成二维码图片
        /// </summary>
        public static Image create(string text)
        {
            using (var generator = new QRCodeGenerator())
            using (var data = generator.CreateQrCode(text, QRCodeGenerator.ECCLevel.Q))
            {
                var png = new PngByteQRCode(data).GetGraphic(8);
                using (var stream = new MemoryStream(png))
                {
                    return new Bitmap(Image.FromStream(stream));
                }
            }
        }
    }
}
