// Stand-in for AxWMPLib (the Windows Media Player ActiveX control), which exists only on Windows.
// The control plays its URL with ffplay (found on PATH) and stops the player when stopped or disposed.
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace AxWMPLib
{
    public partial class AxWindowsMediaPlayer : Panel
    {
        public AxWindowsMediaPlayer() { Ctlcontrols = new Controls(this); BackColor = System.Drawing.Color.Black; }

        public string URL { get; set; }

        public Controls Ctlcontrols { get; }

        /// <summary>The running player process, if any.</summary>
        public Process Process { get; private set; }

        public partial class Controls
        {
            private readonly AxWindowsMediaPlayer owner;
            internal Controls(AxWindowsMediaPlayer owner) { this.owner = owner; }

            public void play()
            {
                stop();
                string url = Environment.OSVersion.Platform == PlatformID.Win32NT ? owner.URL : owner.URL.Replace('\\', '/');
                owner.Process = Process.Start(new ProcessStartInfo("ffplay", "-loglevel error \"" + url + "\"") { UseShellExecute = false, CreateNoWindow = true });
            }

            public void stop()
            {
                try
                {
                    if (owner.Process != null && !owner.Process.HasExited) owner.Process.Kill();
                }
                catch (InvalidOperationException) { }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Ctlcontrols.stop();
            base.Dispose(disposing);
        }
    }
}
