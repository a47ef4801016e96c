/*
 * 批量合成的配置窗：编辑 config/config.ini [Config] 下的授权与存储配置，点“保存”写入。
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TikTokHelper.V2.V2Common;

namespace TikTokHelper.V2.Parts.AutoRecord
{
    /// <summary>
    /// Builds its label and text-box rows in code from Keys, one row per key, and writes every box
    /// back to the ini file when saved.
    /// </summary>
    public class SettingIni : Form
    {
        /// <summary>
        /// 配置键与显示名称
        /// </summary>
        private static readonly string[,] Keys =
        {
            { "filebin", "授权方式" },
            { "YinlvCode", "授权码" },
            { "free21", "允许使用人数" },
            { "free22", "授权码(人数)" },
            { "oss_endpoint", "阿里云Endpoint" },
            { "oss_bucketName", "阿里云Bucket" },
            { "shortURLId", "短网址ID" },
            { "VoiceOutputType", "配音方式" },
        };

        private readonly IniFileHelper iniFileHelper = new IniFileHelper(AppDomain.CurrentDomain.BaseDirectory + "config/config.ini");
        private readonly Dictionary<string, TextBox> boxes = new Dictionary<string, TextBox>();

        public SettingIni()
        {
            this.Name = "SettingIni";
            this.Text = "配置";
            this.StartPosition = FormStartPosition.CenterParent;
            // The height is a 40 px top, 32 px per row and a 40 px bottom; with the 8 keys that is
            // 336 px.
            this.ClientSize = new Size(420, 40 + Keys.GetLength(0) * 32 + 40);
            for (int i = 0; i < Keys.GetLength(0); i++)
            {
                // Row i sits at y = 20 + 32·i; the text box below starts 2 px higher so the two
                // line up.
                this.Controls.Add(new Label { Text = Keys[i, 1], Location = new Point(12, 20 + i * 32), Size = new Size(120, 24) });
                // Each box is prefilled with the current ini value, or with empty text when the
                // key is missing.
                var box = new TextBox { Name = "txt" + Keys[i, 0], Text = iniFileHelper.ReadString("Config", Keys[i, 0], ""), Location = new Point(140, 18 + i * 32), Size = new Size(260, 24) };
                // Boxes are keyed by config key so that saving writes each one back under the same
                // key.
                boxes[Keys[i, 0]] = box;
                this.Controls.Add(box);
            }
            // The button sits below the last row: 30 + 8·32 = 286.
            var btnSave = new Button { Name = "btnSave", Text = "保存", Location = new Point(325, 30 + Keys.GetLength(0) * 32), Size = new Size(75, 28) };
            btnSave.Click += this.btnSave_Click;
            this.Controls.Add(btnSave);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            foreach (var box in boxes)
            {
                // Every key is written, changed or not, with its text trimmed; an empty box writes
                // an empty value.
                iniFileHelper.WriteString("Config", box.Key, box.Value.Text.Trim());
            }
            // Closes without setting a DialogResult.
            this.Close();
        }
    }
}
