// Stand-in for ScreenRecorderLib (screen recorder, not served): records the screen area with Debian's ffmpeg (x11grab); this host has no audio or video capture devices.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace ScreenRecorderLib
{
    public enum AudioDeviceSource
    {
        OutputDevices,
        InputDevices
    }

    /// <summary>The screen area to record, in screen pixels.</summary>
    public class DisplayOptions
    {
        public DisplayOptions(int left, int top, int right, int bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public int Left { get; }
        public int Top { get; }
        public int Right { get; }
        public int Bottom { get; }
    }

    public class MouseOptions
    {
        public bool IsMousePointerEnabled { get; set; }
    }

    public class RecorderOptions
    {
        public DisplayOptions DisplayOptions { get; set; }
        public MouseOptions MouseOptions { get; set; }
    }

    public class RecordingCompleteEventArgs : EventArgs
    {
        public string FilePath { get; set; }
    }

    public class RecordingFailedEventArgs : EventArgs
    {
        public string Error { get; set; }
    }

    public class Recorder
    {
        private RecorderOptions options;
        private string path;
        private Process ffmpeg;
        // One ffmpeg recording per stretch between Record/Resume and Pause/Stop; Stop joins them.
        private readonly List<string> parts = new List<string>();

        public event EventHandler<RecordingCompleteEventArgs> OnRecordingComplete;
        public event EventHandler<RecordingFailedEventArgs> OnRecordingFailed;

        public static Recorder CreateRecorder(RecorderOptions options)
        {
            return new Recorder { options = options };
        }

        /// <summary>Names of the audio devices of the given kind: none here.</summary>
        public static List<string> GetSystemAudioDevices(AudioDeviceSource source)
        {
            return new List<string>();
        }

        /// <summary>Names of the video capture devices: none here.</summary>
        public static List<string> GetSystemVideoCaptureDevices()
        {
            return new List<string>();
        }

        /// <summary>Starts recording the area into an H.264 MP4 file at path.</summary>
        public void Record(string path)
        {
            this.path = path;
            Resume();
        }

        /// <summary>
        /// x11grab draws the frame of the area while it records. H.264 wants an even width and
        /// height, so an odd one loses its last pixel.
        /// </summary>
        public void Resume()
        {
            DisplayOptions area = options.DisplayOptions;
            string part = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".mp4");
            parts.Add(part);
            ffmpeg = run($"-f x11grab -framerate 30 -show_region 1 -draw_mouse {(options.MouseOptions.IsMousePointerEnabled ? 1 : 0)} -video_size {(area.Right - area.Left) & ~1}x{(area.Bottom - area.Top) & ~1} -i {Environment.GetEnvironmentVariable("DISPLAY")}+{area.Left},{area.Top} -c:v libx264 -preset ultrafast -pix_fmt yuv420p \"{part}\"");
        }

        public void Pause()
        {
            if (!ffmpeg.HasExited)
                ffmpeg.StandardInput.Write('q');
            ffmpeg.WaitForExit();
        }

        /// <summary>Ends the recording and joins its parts into the file given to Record.</summary>
        public void Stop()
        {
            Pause();
            string list = Path.GetTempFileName();
            File.WriteAllLines(list, parts.Select(part => "file '" + part + "'"));
            Process concat = run($"-f concat -safe 0 -i \"{list}\" -c copy \"{path}\"");
            string error = concat.StandardError.ReadToEnd();
            concat.WaitForExit();
            parts.Add(list);
            parts.ForEach(File.Delete);
            parts.Clear();
            if (concat.ExitCode == 0)
                OnRecordingComplete?.Invoke(this, new RecordingCompleteEventArgs { FilePath = path });
            else
                OnRecordingFailed?.Invoke(this, new RecordingFailedEventArgs { Error = error });
        }

        private static Process run(string arguments)
        {
            return Process.Start(new ProcessStartInfo("ffmpeg", "-y -nostats -loglevel error " + arguments) { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardError = true });
        }
    }
}
