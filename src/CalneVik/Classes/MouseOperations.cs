using System;
using System.Runtime.InteropServices;

namespace CalneVik.Classes
{
    /// <summary>
    /// Synthesises mouse button presses at the cursor (Win32 mouse_event), so the Space key can
    /// draw as if the left button were held.
    /// </summary>
    public static class MouseOperations
    {
        [Flags]
        public enum MouseEventFlags { LeftDown = 0x0002, LeftUp = 0x0004 }

        [DllImport("user32.dll")]
        private static extern void mouse_event(int dwFlags, int dx, int dy, int dwData, int dwExtraInfo);

        public static void MouseEvent(MouseEventFlags value)
        {
            mouse_event((int)value, 0, 0, 0, 0);
        }
    }
}
