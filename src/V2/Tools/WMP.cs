/*
 * 媒体播放：在宿主控件里放一个播放器控件并播放文件，宿主释放时播放器随之停止。
 */
using System.Windows.Forms;
using AxWMPLib;

namespace TikTokHelper.V2.Tools
{
    public class WMP
    {
        public AxWindowsMediaPlayer Player { get; }

        public WMP(string path, Control host)
        {
            // Docked to fill, so the player takes up the host's whole client area.
            Player = new AxWindowsMediaPlayer { Dock = DockStyle.Fill };
            host.Controls.Add(Player);
            Player.URL = path;
            // Playback starts in the constructor. Player is exposed so callers can pause or stop
            // it later.
            Player.Ctlcontrols.play();
        }
    }
}
