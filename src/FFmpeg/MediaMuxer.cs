/*
 * Combines separate video and audio sources into one output by building encoder command lines.
 * Each source is first probed by running the encoder with only an input argument and parsing the
 * printed media info. A source must hold exactly one stream of the requested type, otherwise an
 * exception stops the mux. The two-file overload maps stream indexes from inputs 0 and 1 and
 * copies them unchanged. The multi-file overload builds input, map and per-type copy switches for
 * any number of sources and overwrites the destination.
 */
using System;
using TikTokHelper.FFmpeg.Services;
using TikTokHelper.FFmpeg.Extensions;
using System.Collections.Generic;
using System.Linq;

namespace TikTokHelper.FFmpeg
{
    public partial class MediaMuxer : IMediaMuxer
    {
        protected readonly IProcessManagerFactory factory;
        protected readonly IFileSystemService fileSystem;

        /// <summary>
        /// Constructor chain: each shorter overload fills the missing dependency with a default
        /// instance and forwards to the full constructor.
        /// </summary>
        public MediaMuxer() : this(new ProcessManagerFactory()) { }

        public MediaMuxer(IProcessManagerFactory processFactory) : this(processFactory, new FileSystemService()) { }

        public MediaMuxer(IProcessManagerFactory processFactory, IFileSystemService fileSystemService)
        {
            fileSystem = fileSystemService;
            factory = processFactory;
        }

        /// <summary>
        /// Muxes one video file and audio file to one destination file.
        /// 将两个文件进行拼接成一个文件，并且输出到目标地址
        /// </summary>
        /// <param name="videoFile">视频源文件.</param>
        /// <param name="audioFile">音频源文件.</param>
        /// <param name="destination">输出地址.</param>
        /// <param name="options">Optional. 自定义进程对象.</param>
        /// <param name="callback">Optional. 添加响应事件-当进程启动</param>
        public CompletionStatus Muxe(string videoFile, string audioFile, string destination, ProcessOptionsFFmpeg options = null, ProcessStartedEventHandler callback = null)
        {
            // get stream info of the files
            // Only raw audio and video files are allowed.
            FFmpegStream video = GetStreamInfo(videoFile, FFmpegStreamType.Video, options),
                         audio = GetStreamInfo(audioFile, FFmpegStreamType.Audio, options);

            // create muxer command
            var switches = $"-i \"{video.Path}\" -i \"{audio.Path}\"";
            // Input 0 is the video file and input 1 the audio file, so each map picks the single
            // matching stream found by GetStreamInfo; for example, stream indexes 0 and 1 give
            // -map 0:0 -map 1:1.
            var map = $"-map 0:{video.StreamIndex} -map 1:{audio.StreamIndex}";

            // -c copy passes both selected streams through without re-encoding them.
            return ExtractStream($"{switches} {map} -c copy", destination, destination, options, callback);
        }

        /// <summary>
        /// Muxes multiple files to one file.
        /// 将多个文件进行拼接成一个文件，并且输出到目标地址
        /// </summary>
        /// <param name="fileStreams">文件流集合.</param>
        /// <param name="destination">目标地址.</param>
        /// <param name="options">Optional. 自定义进程对象.</param>
        /// <param name="callback">Optional. 添加响应事件-当进程启动</param>
        public CompletionStatus Muxe(IEnumerable<FFmpegStream> fileStreams, string destination, ProcessOptionsFFmpeg options = null, ProcessStartedEventHandler callback = null)
        {
            // get all streams info
            var mediaStreams = fileStreams.Select(f => GetStreamInfo(f.Path, f.StreamType, options));

            // 确保目标的路径文件夹存在
            fileSystem.EnsureDirectoryExists(destination);

            // create muxer command
            var map = "map";
            // mediaStreams is a deferred LINQ query, so each of the three string.Join calls below
            // enumerates it again and reruns GetStreamInfo on every file; the counters only
            // advance while those enumerations run.
            int i = 0, v = 0, a = 0, s = 0;
            var command = $"{string.Join(" ", mediaStreams.Select(f => "-i \"" + f.Path + "\""))}";
            command += $" {string.Join(" ", mediaStreams.Select(f => $"-{map} {i++}:{f.StreamType.GetChar().ToLower()}"))}";
            // Each output stream of a type is numbered by the running count of earlier streams of
            // that type: for inputs video, audio, video the counters give 0, 0 and 1 (-c:v:0,
            // -c:a:0, -c:v:1), and every entry adds a copy codec switch for its stream.
            command += $" {string.Join(" ", mediaStreams.Select(f => $"-c:{f.StreamType.GetChar().ToLower()}:{(f.StreamType == FFmpegStreamType.Audio ? a++ : f.StreamType == FFmpegStreamType.Subtitle ? s++ : v++)} copy"))}";
            // -y makes the encoder overwrite an existing destination file without prompting.
            command = $"{command} -strict -2 -y \"{destination}\"";

            return ExecuteCommand(command, options, callback);
        }

        /// <summary>
        /// 获取源文件的媒体文件流信息
        /// </summary>
        /// <param name="path">源文件路径.</param>
        /// <param name="streamType">流类型.</param>
        /// <param name="options">Optional. 自定义进程对象.</param>
        /// <returns><see cref="FFmpegStream" /></returns>
        private FFmpegStream GetStreamInfo(string path, FFmpegStreamType streamType, ProcessOptionsFFmpeg options)
        {
            // A missing source throws before any encoder process is started.
            var file = fileSystem.FileExist(path) ? path : throw new Exception($"File does not exist: {path}");
            // Probes the file by running the encoder with just an input; FFmpegParser reads the
            // stream list from the console text that run prints.
            var info = FFmpegParser.GetMediaInfo(ExecuteCommand($"-i \"{file}\"", options).Output);

            var streams = info.Streams.Where(f => f.StreamType == streamType).ToArray();
            // Both zero and several matches of the requested type are rejected, so a source with
            // two audio tracks cannot be used here.
            if (streams.Length != 1)
                throw new Exception($"Too many or 0 {streamType} streams in file: {path}");

            return new FFmpegStream(file, streams[0]);
        }
    }
}
