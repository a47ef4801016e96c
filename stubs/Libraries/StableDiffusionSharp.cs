// Stand-in for StableDiffusionSharp (a .NET wrapper of stable-diffusion.cpp), which NuGet does not serve here.
// Only the members the program calls. No model runs: TxtToImage draws a picture of the requested size with
// System.Drawing, its colours and shapes computed from the prompt and the seed (the same prompt and seed give the
// same picture; a negative seed draws a fresh random one), and the upscaler enlarges with bicubic resampling.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;

namespace StableDiffusionSharp
{
    public static partial class Structs
    {
        public enum SdLogLevel { Debug, Info, Warn, Error }

        /// <summary>Text-to-image settings.</summary>
        public partial class TextToImageParams
        {
            public long Seed { get; set; }
            public int Width { get; set; }
            public int Height { get; set; }
        }

        public static partial class SetConfig
        {
            public static TextToImageParams textToImageParamsSetConfig(string sampleMethod, int sampleSteps, float cfgScale, long seed, int width, int height, string controlImagePath, bool canny) =>
                new TextToImageParams { Seed = seed, Width = width, Height = height };
        }

        /// <summary>ESRGAN upscaler: upscaler_name becomes the model's name once upscaler_ESRGAN is set.</summary>
        public partial class UpscalerSharp
        {
            private string model = "";
            public float upscaler_2d { get; set; } = 2;
            public string upscaler_name { get; private set; } = "";
            public string upscaler_ESRGAN
            {
                get => model;
                set { model = value ?? ""; upscaler_name = Path.GetFileNameWithoutExtension(model); }
            }

            public Image Scale(Image image)
            {
                var result = new Bitmap((int)(image.Width * upscaler_2d), (int)(image.Height * upscaler_2d));
                using (var g = Graphics.FromImage(result))
                {
                    g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    g.DrawImage(image, 0, 0, result.Width, result.Height);
                }
                return result;
            }
        }
    }

    public partial class SDHelper
    {
        private static int counter;

        public Structs.TextToImageParams t2iparam { get; set; } = new Structs.TextToImageParams { Width = 512, Height = 512, Seed = -1 };
        public Structs.UpscalerSharp Upscaler { get; set; }

        /// <summary>Draws the picture for the prompt into folder as a new PNG and returns its path.</summary>
        public string TxtToImage(string prompt, string negativePrompt, string folder)
        {
            var p = t2iparam;
            var seed = p.Seed < 0 ? Guid.NewGuid().GetHashCode() : (int)(p.Seed ^ (p.Seed >> 32));
            var random = new Random((prompt ?? "").Aggregate(seed, (h, c) => unchecked(h * 31 + c)));
            Color Next() => Color.FromArgb(random.Next(256), random.Next(256), random.Next(256));
            Directory.CreateDirectory(folder);
            var path = Path.Combine(folder, $"{DateTime.Now:yyyyMMddHHmmss}_{Interlocked.Increment(ref counter)}.png");
            using (var bitmap = new Bitmap(p.Width, p.Height))
            using (var g = Graphics.FromImage(bitmap))
            {
                using (var back = new LinearGradientBrush(new Rectangle(0, 0, p.Width, p.Height), Next(), Next(), (float)random.Next(360)))
                    g.FillRectangle(back, 0, 0, p.Width, p.Height);
                g.SmoothingMode = SmoothingMode.AntiAlias;
                for (int i = 0; i < 12; i++)
                    using (var brush = new SolidBrush(Color.FromArgb(140, Next())))
                        g.FillEllipse(brush, random.Next(-p.Width / 4, p.Width), random.Next(-p.Height / 4, p.Height), random.Next(p.Width / 8, p.Width / 2 + 1), random.Next(p.Height / 8, p.Height / 2 + 1));
                using (var font = new Font(FontFamily.GenericSansSerif, Math.Max(8, p.Height / 24f)))
                    g.DrawString(prompt ?? "", font, Brushes.White, new RectangleF(8, 8, p.Width - 16, p.Height - 16));
                bitmap.Save(path, ImageFormat.Png);
            }
            return path;
        }
    }
}
