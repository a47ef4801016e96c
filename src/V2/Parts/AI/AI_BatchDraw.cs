/*
 * AI 批量绘图：每行一条提示词，点“添加”为每条提示词建一个 ImageItem；张数、宽高与放大设置由 ImageParam 提供给各条目。
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MaterialSkin.Controls;

namespace TikTokHelper.V2.Parts.AI
{
    /// <summary>
    /// Built entirely in code: a top panel holds the inputs, and a filling flow panel below holds
    /// one ImageItem per prompt, appended on each click.
    /// </summary>
    public class AI_BatchDraw : BaseForm
    {
        /// <summary>
        /// Its Lines are split into prompts by btnAddItems_Click, one prompt per non-blank line.
        /// </summary>
        private readonly MaterialMultiLineTextBox2 txtPrompts;
        private readonly NumericUpDown numImageNum;
        private readonly NumericUpDown numWidth;
        private readonly NumericUpDown numHeight;
        private readonly MaterialCheckbox chkUpScaler;
        private readonly MaterialButton btnAddItems;
        /// <summary>
        /// Holds the added items in order. Its current item count sets the next item's
        /// SerialNumber.
        /// </summary>
        private readonly FlowLayoutPanel flowItems;

        /// <summary>
        /// 绘图引擎（已加载当前模型）
        /// </summary>
        public StableDiffusionSharp.SDHelper Helper { get; set; }

        /// <summary>
        /// 图片保存目录
        /// </summary>
        public string ImgDir { get; set; }

        /// <summary>
        /// Builds a new ImageParam from the controls on every read, so readers always get the
        /// current settings. With the defaults this is 2 images of 512×512 without upscaling.
        /// </summary>
        public ImageParam ImageParam => new ImageParam
        {
            ImageNum = (int)numImageNum.Value,
            ImageWidth = (int)numWidth.Value,
            ImageHeight = (int)numHeight.Value,
            IsUpScaler = chkUpScaler.Checked
        };

        public AI_BatchDraw()
        {
            this.Name = "AI_BatchDraw";
            this.Text = "AI 批量绘图";
            this.ClientSize = new Size(1000, 760);
            // The panel is 130 px high to fit the 110 px prompt box, which starts at y = 10.
            var top = new Panel { Name = "panelTop", Dock = DockStyle.Top, Height = 130 };
            txtPrompts = new MaterialMultiLineTextBox2 { Name = "txtPrompts", Location = new Point(10, 10), Size = new Size(560, 110) };
            // The image count ranges from 1 to 16 and starts at 2.
            numImageNum = new NumericUpDown { Name = "numImageNum", Location = new Point(660, 10), Minimum = 1, Maximum = 16, Value = 2 };
            // Width and height range from 64 to 2048 and start at 512. The arrows step by 64, but
            // typed values are not forced to multiples of 64.
            numWidth = new NumericUpDown { Name = "numWidth", Location = new Point(660, 40), Minimum = 64, Maximum = 2048, Increment = 64, Value = 512 };
            numHeight = new NumericUpDown { Name = "numHeight", Location = new Point(660, 70), Minimum = 64, Maximum = 2048, Increment = 64, Value = 512 };
            chkUpScaler = new MaterialCheckbox { Name = "chkUpScaler", Location = new Point(800, 10), AutoSize = true, Text = "高清放大" };
            btnAddItems = new MaterialButton { Name = "btnAddItems", Location = new Point(800, 70), Size = new Size(120, 36), Text = "添加" };
            btnAddItems.Click += btnAddItems_Click;
            top.Controls.Add(txtPrompts);
            top.Controls.Add(new MaterialLabel { Location = new Point(580, 12), Size = new Size(75, 20), Text = "张数" });
            top.Controls.Add(new MaterialLabel { Location = new Point(580, 42), Size = new Size(75, 20), Text = "宽" });
            top.Controls.Add(new MaterialLabel { Location = new Point(580, 72), Size = new Size(75, 20), Text = "高" });
            top.Controls.AddRange(new Control[] { numImageNum, numWidth, numHeight, chkUpScaler, btnAddItems });
            // Top-down flow without wrapping, plus AutoScroll, gives a single vertical list that
            // scrolls once items overflow.
            flowItems = new FlowLayoutPanel { Name = "flowItems", Dock = DockStyle.Fill, AutoScroll = true, FlowDirection = FlowDirection.TopDown, WrapContents = false };
            // flowItems is added before top. WinForms docks the last-added control first, so top
            // claims the upper edge and Fill gets the rest.
            this.Controls.Add(flowItems);
            this.Controls.Add(top);
        }

        private void btnAddItems_Click(object sender, EventArgs e)
        {
            // Each line is trimmed and blank lines are dropped; duplicates are kept. For example,
            // "  cat", "", " dog" gives cat and dog.
            var prompts = txtPrompts.Lines.Select(l => l.Trim()).Where(l => l != "").ToList();
            if (prompts.Count == 0)
            {
                MessageBox.Show(this, "请输入提示词，每行一条");
                return;
            }
            foreach (var content in prompts)
            {
                // SerialNumber continues after the items already shown: with 3 present, the next
                // two prompts get 4 and 5. Every item gets the same sampler settings and an empty
                // negative prompt. Its width is set once, from the panel's current client width
                // minus 30 px.
                flowItems.Controls.Add(new ImageItem
                {
                    SerialNumber = flowItems.Controls.Count + 1,
                    ImgDir = ImgDir,
                    helper = Helper,
                    Content = content,
                    prompt = content,
                    nevprompt = "",
                    sampleMethod = "euler_a",
                    sampleSteps = 20,
                    cfgScale = 7,
                    seed = -1,
                    Width = flowItems.ClientSize.Width - 30
                });
            }
        }
    }
}
