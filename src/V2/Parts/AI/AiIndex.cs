/*
 * AI 绘图页：列出模型目录（程序目录 models）中的模型文件；“下载模型”按 config.ini [AI] ModelUrl / ModelFile 下载模型并显示进度，
 * “批量绘图”以选中的模型打开批量绘图窗口，图片保存在程序目录 AIImages。
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MaterialSkin.Controls;
using TikTokHelper.V2.Common;
using TikTokHelper.V2.V2Common;

namespace TikTokHelper.V2.Parts.AI
{
    public class AiIndex : BaseControls
    {
        private readonly ListBox listModels;
        private readonly MaterialButton btnDownload;
        private readonly MaterialButton btnBatchDraw;

        /// <summary>
        /// 模型目录
        /// </summary>
        public string ModelDir => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "models");

        /// <summary>
        /// 图片保存目录
        /// </summary>
        public string ImageDir => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AIImages");

        public AiIndex()
        {
            this.Name = "AiIndex";
            this.Size = new Size(900, 600);
            listModels = new ListBox { Name = "listModels", Location = new Point(10, 40), Size = new Size(500, 300) };
            btnDownload = new MaterialButton { Name = "btnDownload", Location = new Point(530, 40), Size = new Size(140, 36), Text = "下载模型" };
            btnBatchDraw = new MaterialButton { Name = "btnBatchDraw", Location = new Point(530, 90), Size = new Size(140, 36), Text = "批量绘图" };
            btnDownload.Click += btnDownload_Click;
            btnBatchDraw.Click += btnBatchDraw_Click;
            this.Controls.Add(new MaterialLabel { Location = new Point(10, 10), Size = new Size(500, 24), Text = "模型" });
            this.Controls.AddRange(new Control[] { listModels, btnDownload, btnBatchDraw });
            // Models are listed on Load rather than in the constructor, so the list shows the
            // folder as it is when the control loads.
            this.Load += (s, e) => LoadModels();
        }

        /// <summary>
        /// 列出模型目录中的文件，选中当前模型
        /// </summary>
        private void LoadModels()
        {
            listModels.Items.Clear();
            // A missing models folder leaves the list empty, so "批量绘图" then shows the download
            // prompt.
            if (!Directory.Exists(ModelDir)) return;
            // Every file in the folder is listed by name, in sorted order, whatever its type.
            foreach (var file in Directory.GetFiles(ModelDir).Select(Path.GetFileName).OrderBy(n => n))
            {
                listModels.Items.Add(file);
            }
            listModels.SelectedItem = GlobalParams.GlobalAISettings.CurrentModel;
            // If CurrentModel is null or not among the files, nothing is selected after the line
            // above, and this falls back to the first entry.
            if (listModels.SelectedIndex < 0 && listModels.Items.Count > 0) listModels.SelectedIndex = 0;
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
            // ModelUrl and ModelFile are read again from config.ini on each click and passed on
            // unchanged.
            var ini = new IniFileHelper("config.ini");
            using (var download = new DownLoadInfo
            {
                DownloadUrl = ini.IniReadValue("AI", "ModelUrl"),
                FilePath = ModelDir,
                FileName = ini.IniReadValue("AI", "ModelFile"),
                ModelFolder = ModelDir
            })
            {
                // ShowDialog blocks until the download window closes, so LoadModels below picks up
                // a newly downloaded file. The using block disposes the dialog.
                download.ShowDialog(this.FindForm());
            }
            LoadModels();
        }

        private void btnBatchDraw_Click(object sender, EventArgs e)
        {
            if (listModels.SelectedItem == null)
            {
                MessageBox.Show(this, "请先下载模型");
                return;
            }
            // The chosen file name is stored globally before the batch window opens.
            GlobalParams.GlobalAISettings.CurrentModel = listModels.SelectedItem.ToString();
            // Each click creates a new SDHelper and a new non-modal window owned by the parent
            // form, so several batch windows can be open at once.
            new AI_BatchDraw { Helper = new StableDiffusionSharp.SDHelper(), ImgDir = ImageDir }.Show(this.FindForm());
        }
    }
}
