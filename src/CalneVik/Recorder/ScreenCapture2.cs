using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;

namespace Screen_Recorder.Classes
{
    public static class ScreenCapture2
    {
        [StructLayout(LayoutKind.Sequential)]
        internal struct RECT { public int Left, Top, Right, Bottom; }

        [DllImport("user32.dll")]
        internal static extern bool GetWindowRect(IntPtr hWnd, out RECT rect);

        [DllImport("user32.dll")]
        internal static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// Brings the window to the front, lets it repaint, and copies its rectangle from the screen.
        /// </summary>
        public static Bitmap CaptureWindow(IntPtr handle)
        {
            SetForegroundWindow(handle);
            Thread.Sleep(200);
            GetWindowRect(handle, out RECT r);
            Bitmap image = new Bitmap(r.Right - r.Left, r.Bottom - r.Top);
            using (Graphics g = Graphics.FromImage(image))
            {
                g.CopyFromScreen(r.Left, r.Top, 0, 0, image.Size);
            }
            return image;
        }
    }
}
