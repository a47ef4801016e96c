/*
 * 字体文件选择：按钮打开字体文件对话框，文本框显示所选文件；改变时执行 FileNameChanged。
 */
using System;
using System.Windows.Forms;

namespace TikTokHelper.V2.Parts.Tools
{
    public partial class FontFileSelect : BaseControls
    {
        /// <summary>
        /// Built in field initializers rather than a designer. The text box fills the control and
        /// the button is docked to the right.
        /// </summary>
        private readonly MaterialSkin.Controls.MaterialTextBox2 txtFont = new MaterialSkin.Controls.MaterialTextBox2 { Name = "txtFont", Dock = DockStyle.Fill };
        private readonly MaterialSkin.Controls.MaterialButton btnSelect = new MaterialSkin.Controls.MaterialButton { Name = "btnSelect", Text = "选择字体", Dock = DockStyle.Right };

        public event Action FileNameChanged;

        /// <summary>
        /// 所选字体文件
        /// </summary>
        public string FileName
        {
            // Returns the raw text without trimming, unlike FolderSelect.SelectePath.
            get { return txtFont.Text; }
            set { txtFont.Text = value; }
        }

        public FontFileSelect()
        {
            // The fill box is added before the right-docked button. The button therefore claims
            // its edge first and the box fills what is left; reversing the order would let the box
            // cover the button.
            this.Controls.Add(txtFont);
            this.Controls.Add(btnSelect);
            this.Size = new System.Drawing.Size(400, 40);
            // Typed text, the FileName setter and the dialog result all pass through TextChanged,
            // so each of them raises FileNameChanged.
            txtFont.TextChanged += (s, e) => FileNameChanged?.Invoke();
            btnSelect.Click += (s, e) =>
            {
                using (var dialog = new OpenFileDialog { Filter = "字体文件|*.ttf;*.otf;*.ttc" })
                {
                    // Cancelling changes nothing. Choosing a file goes through the FileName setter
                    // and so raises the event.
                    if (dialog.ShowDialog(this) == DialogResult.OK) FileName = dialog.FileName;
                }
            };
        }
    }
}
