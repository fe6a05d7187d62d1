using System;
using System.Drawing;
using System.Windows.Forms;
using static Free_Snipipng_Tool.Classes.ShapesTypes;

namespace CalneVik
{
    /// <summary>
    ///     The main SnippingTool class
    /// </summary>
    public partial class SnippingTool : Form
    {
        #region Variables

        /// <summary>
        ///     The delegate for use color
        /// </summary>
        /// <param name="color">The color</param>
        public delegate void useColorDelegate(Color color);

        /// <summary>
        ///     The useColor class
        /// </summary>
        public static class useColor
        {
            /// <summary>
            ///     The form where we want to use the color
            /// </summary>
            public static Form frm;

            /// <summary>
            ///     The on new message event, if a setColor calls this event will fire,
            ///     so we can react on calls coming from other classes
            /// </summary>
            public static event useColorDelegate onNewMessage;

            /// <summary>
            ///     The setColor
            /// </summary>
            /// <param name="color">The color</param>
            public static void use(Color color)
            {
                ThreadSafe(color);
            }

            /// <summary>
            ///     Checks if we can use the method or not
            /// </summary>
            /// <param name="color">The color</param>
            private static void ThreadSafe(Color color)
            {
                // When frm is set and this runs off its UI thread, the call is marshalled onto
                // that thread and blocks until the handlers finish. With frm null, handlers run on
                // the caller's thread; with no handler the colour goes nowhere.
                if (frm != null && frm.InvokeRequired)
                    frm.Invoke(new useColorDelegate(ThreadSafe), color);
                else
                    onNewMessage?.Invoke(color);
            }
        }

        public struct IconInfo
        {
            public bool fIcon;
            public int xHotspot;
            public int yHotspot;
            public IntPtr hbmMask;
            public IntPtr hbmColor;
        }

        /// <summary>
        ///     The process DPI awareness levels
        /// </summary>
        private enum ProcessDPIAwareness
        {
            /// <summary>
            /// Explicit numbers keep each level's value fixed even if members are reordered.
            /// </summary>
            DPI_Unaware = 0,
            System_DPI_Aware = 1,
            Per_Monitor_DPI_Aware = 2
        }

        /// <summary>
        ///     The rect object we need to identify windows size
        /// </summary>
        private struct RECT
        {
            /// <summary>
            /// Right and Bottom are edge coordinates, not sizes: a window with Left 100 and Right
            /// 740 is 640 pixels wide.
            /// </summary>
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        /// <summary>
        /// Explicit numbers keep each type's value fixed even if members are reordered.
        /// </summary>
        public enum ScreenshotType
        {
            FULL = 0,
            ACTIVE = 1,
            DEFINED = 2
        }
        #endregion

        /// <summary>
        /// Static, so the selected shape and pen width are shared by every SnippingTool instance.
        /// </summary>
        public static ShapeTypes currentshape = ShapeTypes.CropRect;
        private static float PenWidth = 2;

        private static bool customFullScreenActive = false;
        private static bool customWxHActive = false;
        private static bool fromShortcut = false;

        private static int customW = 0;
        private static int customH = 0;
        private static int customX = 0;
        private static int customY = 0;
    }
}
