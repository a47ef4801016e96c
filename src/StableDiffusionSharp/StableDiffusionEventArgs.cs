/*
 * Defines the event-argument types raised during image generation: a progress payload carrying
 * step counters, elapsed time and a native image pointer, and a log payload pairing a level with
 * text.
 */
using System;

namespace StableDiffusionSharp
{
    public class StableDiffusionEventArgs
    {
        /// <summary>
        /// Progress is recomputed on every read as Step divided by Steps in double arithmetic, so
        /// step 5 of 20 yields 0.25; when Steps is zero the division does not throw and gives
        /// infinity or NaN instead.
        /// </summary>
        public class StableDiffusionProgressEventArgs : EventArgs
        {
            /// <summary>
            /// 当前步骤
            /// </summary>
            public int Step { get; set; }
            /// <summary>
            /// 总步骤数
            /// </summary>
            public int Steps { get; set; }
            /// <summary>
            /// 当前步骤完成时长
            /// </summary>
            public float Time { get; set; }
            /// <summary>
            /// 当前步骤流程图像结果
            /// </summary>
            public IntPtr Data { get; set; }
            /// <summary>
            /// 进度百分比，0~1
            /// </summary>
            public double Progress { get => Step / (double)Steps; }
            /// <summary>
            /// 每秒钟多少步数
            /// </summary>
            public float IterationsPerSecond { get => Step / Time; }
        }

        public class StableDiffusionLogEventArgs : EventArgs
        {
            public Structs.SdLogLevel Level { get; set; }
            public string Text { get; set; }
        }
    }

}
