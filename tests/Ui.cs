// Test helpers: host the stand-in server, answer modal message boxes, pump the UI loop.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace TikTokHelper.Tests
{
    public sealed class ServerFixture : IDisposable
    {
        private readonly StandInServer.Server server;

        /// <summary>The hosted stand-in, or null when one was already running.</summary>
        public StandInServer.Server Server => server;

        public ServerFixture()
        {
            // Mono's file dialogs open in the folder they last used; one an earlier run left may be gone, and then a typed path is not taken
            var dialogs = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".mono", "mwf_config");
            if (System.IO.File.Exists(dialogs)) System.IO.File.Delete(dialogs);
            var port = new Uri(Config.AppServerUrl).Port;
            try
            {
                server = new StandInServer.Server(port);
                server.Start();
            }
            catch (Exception e) when (e is SocketException || e is System.Net.HttpListenerException)
            {
                server = null; // one is already running on that port
            }
        }

        public void Dispose() => server?.Stop();
    }

    [CollectionDefinition("ui")]
    public class UiCollection : ICollectionFixture<ServerFixture> { }

    public static class Ui
    {
        /// <summary>Runs the action; every message box it opens is read and closed. Returns the texts.</summary>
        public static List<string> Run(Action action, Func<bool> until = null, int timeoutMs = 10000)
        {
            var texts = new List<string>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (var notice in Application.OpenForms.OfType<V2.Forms.OffLine>().Where(f => f.Visible).ToList())
                {
                    texts.Add(notice.GetType().Name);
                    notice.Close();
                }
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                    box.Close();
                }
            };
            timer.Start();
            try
            {
                action();
                Pump(() => (until?.Invoke() ?? true), timeoutMs);
                Pump(() => false, 200);
            }
            finally
            {
                timer.Dispose();
            }
            return texts;
        }

        /// <summary>Processes UI messages until the condition holds or the time is up.</summary>
        public static bool Pump(Func<bool> until, int timeoutMs = 10000)
        {
            var end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                if (until()) return true;
                System.Threading.Thread.Sleep(20);
            }
            return until();
        }

        public static T Find<T>(Control root, string name) where T : Control => (T)root.Controls.Find(name, true).Single();

        /// <summary>Shows a tool page filling a form of its own.</summary>
        public static Form Host(Control tool)
        {
            var form = new Form { Size = new System.Drawing.Size(900, 900) };
            tool.Dock = DockStyle.Fill;
            form.Controls.Add(tool);
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>Fills the folder a FolderSelect named name would pick.</summary>
        public static void SetFolder(Control tool, string name, string path) =>
            Find<MaterialSkin.Controls.MaterialTextBox2>(Find<Control>(tool, name), "txtFolder").Text = path;
    }
}
