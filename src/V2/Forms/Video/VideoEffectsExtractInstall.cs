/*
 * 把特效库中的压缩包解压到同名文件夹（安装特效），窗口显示结果。
 */
using System;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;
using TikTokHelper.V2.Helper;

namespace TikTokHelper.V2.Forms.Video
{
    public class VideoEffectsExtractInstall : BaseForm
    {
        private Label labStatus;

        public VideoEffectsExtractInstall(string effectName)
        {
            labStatus = new Label { Name = "labStatus", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
            Name = "VideoEffectsExtractInstall";
            Text = effectName;
            ClientSize = new Size(300, 120);
            Controls.Add(labStatus);
            Load += delegate { labStatus.Text = Install(effectName); };
        }

        /// <summary>
        /// 解压 特效库\effectName 到 特效库\不带扩展名的名字\，返回显示的结果
        /// </summary>
        private static string Install(string effectName)
        {
            string zip = EffectGuid.EffectsDir + effectName;
            string dir = EffectGuid.EffectsDir + Path.GetFileNameWithoutExtension(effectName);
            try
            {
                if (Directory.Exists(dir))
                {
                    return "已安装：" + effectName;
                }
                ZipFile.ExtractToDirectory(zip, dir);
                return "安装完成：" + effectName;
            }
            catch (Exception ex)
            {
                return "安装失败：" + ex.Message;
            }
        }
    }
}
