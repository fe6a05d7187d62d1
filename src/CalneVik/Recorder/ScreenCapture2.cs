using System;
using System.Drawing;

namespace Screen_Recorder.Classes
{
    public static class ScreenCapture2
    {
        public static Bitmap CaptureWindow(IntPtr handle) { return null; }
    }
}
