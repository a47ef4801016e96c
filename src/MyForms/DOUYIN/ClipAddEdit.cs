/*
 * 剪辑编辑页：歌词与音乐两栏，由音乐提取页双击一行填入。
 */
using System.Windows.Forms;

namespace TikTokHelper.MyForms.DOUYIN
{
    /// <summary>
    /// A music box is docked at the top and a multiline lyric box fills the rest. Both boxes are
    /// public so another page can write into them.
    /// </summary>
    public class ClipAddEdit : MetroControlBase
    {
        public TextBox txtLrc = new TextBox { Name = "txtLrc", Multiline = true };
        public TextBox txtMusic = new TextBox { Name = "txtMusic" };

        public ClipAddEdit()
        {
            this.Name = "ClipAddEdit";
            this.txtMusic.Dock = DockStyle.Top;
            this.txtLrc.Dock = DockStyle.Fill;
            // The lyric box is added before the music box because WinForms lays out docked
            // controls starting from the last one added. The Top box therefore claims its strip
            // first, and the Fill box gets the remaining space.
            this.Controls.Add(this.txtLrc);
            this.Controls.Add(this.txtMusic);
        }
    }
}
