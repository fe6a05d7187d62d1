// Stand-in for ScreenRecorderLib (screen recorder, not served): device lists; this host has no audio or video capture devices.
using System.Collections.Generic;

namespace ScreenRecorderLib
{
    public enum AudioDeviceSource
    {
        OutputDevices,
        InputDevices
    }

    public class Recorder
    {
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
    }
}
