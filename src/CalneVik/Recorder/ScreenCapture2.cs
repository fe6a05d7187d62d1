/*
 * Captures a window as a bitmap by raising it, waiting for it to repaint, reading its screen
 * rectangle through user32 and copying the part of that rectangle that lies on the desktop.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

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
        /// Brings the window to the front, lets it repaint, and copies the part of its rectangle
        /// that lies on the screen.
        /// </summary>
        public static Bitmap CaptureWindow(IntPtr handle)
        {
            SetForegroundWindow(handle);
            // The pause gives the raised window time to paint over whatever covered it, so the
            // copy does not show the windows that were on top.
            Thread.Sleep(200);
            GetWindowRect(handle, out RECT r);
            // The virtual screen spans all monitors, so a window from (-50,10) to (350,310) on a
            // desktop starting at (0,0) gives a 350x300 area at (0,0).
            Rectangle area = Rectangle.Intersect(Rectangle.FromLTRB(r.Left, r.Top, r.Right, r.Bottom), SystemInformation.VirtualScreen);
            Bitmap image = new Bitmap(area.Width, area.Height);
            using (Graphics g = Graphics.FromImage(image))
            {
                g.CopyFromScreen(area.Location, Point.Empty, area.Size);
            }
            return image;
        }
    }
}
