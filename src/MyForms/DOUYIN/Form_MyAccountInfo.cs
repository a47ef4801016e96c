/*
 * 账号概况：显示抖音号总数（扫码添加账号后更新）。
 */
using System.Windows.Forms;

namespace TikTokHelper.MyForms.DOUYIN
{
    public class Form_MyAccountInfo : MetroFormBase
    {
        /// <summary>
        /// A single shared instance is built when the type is first used, so other code can update
        /// the account count without holding a reference. The public constructor still allows
        /// separate instances.
        /// </summary>
        public static Form_MyAccountInfo Instance { get; } = new Form_MyAccountInfo();

        /// <summary>
        /// Public so outside code can write the total directly into the label.
        /// </summary>
        public Label txt_AccountLen = new Label { Name = "txt_AccountLen", Dock = DockStyle.Top };

        public Form_MyAccountInfo()
        {
            this.Controls.Add(this.txt_AccountLen);
            this.Name = "Form_MyAccountInfo";
            this.Text = "账号概况";
        }
    }
}
