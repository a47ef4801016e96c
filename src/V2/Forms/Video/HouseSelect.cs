/*
 * 列出可获取的特效名，确定后关闭。
 */
using System.Drawing;
using System.Windows.Forms;

namespace TikTokHelper.V2.Forms.Video
{
    public class HouseSelect : BaseModalForm
    {
        private ListBox listNames;

        public HouseSelect(string[] names)
        {
            listNames = new ListBox { Name = "listNames", Dock = DockStyle.Fill };
            if (names != null)
            {
                listNames.Items.AddRange(names);
            }
            Name = "HouseSelect";
            Text = "获取更多";
            ClientSize = new Size(300, 300);
            Controls.Add(listNames);
        }
    }
}
