using System.Drawing;
using System.Linq;
using MaterialSkin.Controls;

namespace TikTokHelper.V2.Forms.Video
{
    public partial class FFplayer
    {
        /// <summary>
        /// 查找按钮的匹配文字（正则）
        /// </summary>
        private MaterialTextBox2 tbfind = new MaterialTextBox2 { Name = "tbfind", Hint = "查找", Size = new Size(160, 36) };

        /// <summary>
        /// 平移按钮的格数
        /// </summary>
        private MaterialTextBox2 tbx = new MaterialTextBox2 { Name = "tbx", Hint = "平移格数", Size = new Size(160, 36) };

        /// <summary>
        /// 新播放器只带当前按钮的滤镜，其他滤镜按钮的高亮取消
        /// </summary>
        private void onFilterClick(MaterialButton button)
        {
            foreach (MaterialButton item in new[] { materialButton4, materialButton5, materialButton8, materialButton10 }.Where(b => b != button))
            {
                item.Highlight = false;
            }
        }
    }
}
