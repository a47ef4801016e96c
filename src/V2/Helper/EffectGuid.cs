/*
 * 视频特效：lunxun 轮询队列（后台线程逐个截取视频画面并回调）、特效库中可安装的压缩包名。
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace TikTokHelper.V2.Helper
{
    /// <summary>
    /// 轮询队列中的一项：视频路径与截图回调
    /// </summary>
    public class EntryValue
    {
        public string filepath;

        /// <summary>
        /// The poller does not await the returned task, so it moves to the next entry as soon as
        /// the callback hands back its task.
        /// </summary>
        public Func<EntryValue, byte[], Task> callback;
    }

    public class EffectGuid
    {
        /// <summary>
        /// 特效库目录
        /// </summary>
        public static string EffectsDir => FileHelper.appDir + "Accounts\\视频特效\\";

        /// <summary>
        /// Can be filled from any thread. The background thread started in the constructor drains
        /// it.
        /// </summary>
        public ConcurrentQueue<EntryValue> lunxun = new ConcurrentQueue<EntryValue>();

        public EffectGuid()
        {
            // Each instance starts its own endless background thread. IsBackground lets the
            // process exit without waiting for it.
            new Thread(Poll) { IsBackground = true }.Start();
        }

        private void Poll()
        {
            while (true)
            {
                if (!lunxun.TryDequeue(out EntryValue entry))
                {
                    // An empty queue makes the thread sleep 200 ms before it looks again, so a new
                    // entry can wait up to about that long.
                    Thread.Sleep(200);
                    continue;
                }
                try
                {
                    MemoryStream ms = new MemoryStream();
                    if (File.Exists(entry.filepath))
                    {
                        FFMpegHelper.FFMpeg.GetImage(entry.filepath, TimeSpan.FromSeconds(1.0), ms);
                    }
                    // A missing file or an ffmpeg run that writes nothing leaves the stream empty.
                    // The callback is then skipped and the caller gets no signal.
                    if (ms.Length > 0)
                    {
                        entry.callback?.Invoke(entry, ms.ToArray());
                    }
                }
                catch (Exception ex)
                {
                    // Errors for one entry are only printed, and the loop goes on with the next
                    // entry.
                    Console.WriteLine(ex);
                }
            }
        }

        /// <summary>
        /// 特效库中的 .zip 压缩包名（可解压安装的特效）
        /// </summary>
        public static string[] GetEffectNames()
        {
            if (!Directory.Exists(EffectsDir))
            {
                // Returns null rather than an empty array when the folder is missing.
                return null;
            }
            return Directory.GetFiles(EffectsDir, "*.zip").Select(Path.GetFileName).OrderBy(n => n).ToArray();
        }
    }

    /// <summary>
    /// 简单的服务容器：每个类型一个实例
    /// </summary>
    public class TikTokHelperIoC
    {
        public static TikTokHelperIoC Instance { get; } = new TikTokHelperIoC();

        private readonly ConcurrentDictionary<Type, object> services = new ConcurrentDictionary<Type, object>();

        public T GetService<T>() where T : new()
        {
            // Under contention GetOrAdd may run the factory more than once, but only one instance
            // is stored and every caller gets that one.
            return (T)services.GetOrAdd(typeof(T), t => new T());
        }
    }
}
