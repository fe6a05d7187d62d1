/*
 * Lets the user pick one visible, titled top-level window and returns its handle as an
 * IWin32Window. The constructor asks user32 to enumerate the windows once. Each match is added to
 * two parallel collections, the handles list and the list box items, at the same index. OK and a
 * double-click both run choose. It maps the selected list index back to its handle, stores that in
 * CaptureWindows and closes the dialog with OK. The list is filled only in the constructor, so
 * windows that open later do not appear.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace CalneVik.Classes
{
    public static class ActiveWindow
    {
        /// <summary>
        /// Lists the visible top-level windows by title; OK returns with CaptureWindows holding the
        /// chosen one.
        /// </summary>
        public class CaptureWindow : Form
        {
            private delegate bool EnumWindowsProc(IntPtr hWnd, IntPtr lParam);

            [DllImport("user32.dll")]
            private static extern bool EnumWindows(EnumWindowsProc callback, IntPtr lParam);

            [DllImport("user32.dll")]
            private static extern int GetWindowText(IntPtr hWnd, StringBuilder text, int max);

            [DllImport("user32.dll")]
            private static extern bool IsWindowVisible(IntPtr hWnd);

            /// <summary>
            /// A minimal IWin32Window that carries only a raw handle, so the chosen window can be
            /// handed out through CaptureWindows.
            /// </summary>
            private class Window : IWin32Window
            {
                public IntPtr Handle { get; set; }
            }

            public IWin32Window CaptureWindows;
            /// <summary>
            /// Kept parallel to lstWindows.Items: the handle at index i belongs to the title at
            /// index i, and choose depends on that pairing.
            /// </summary>
            private readonly List<IntPtr> handles = new List<IntPtr>();
            private readonly ListBox lstWindows = new ListBox { Dock = DockStyle.Fill };

            public CaptureWindow()
            {
                Text = "Capture Active Window";
                Size = new System.Drawing.Size(420, 320);
                FormBorderStyle = FormBorderStyle.FixedToolWindow;
                StartPosition = FormStartPosition.CenterScreen;
                Button btnOK = new Button { Text = "OK", Dock = DockStyle.Bottom };
                btnOK.Click += (s, e) => choose();
                lstWindows.DoubleClick += (s, e) => choose();
                Controls.Add(lstWindows);
                Controls.Add(btnOK);
                AcceptButton = btnOK;
                // This window is not shown yet, so it does not list itself.
                EnumWindows((hWnd, lParam) =>
                {
                    StringBuilder title = new StringBuilder(256);
                    // Hidden windows and windows with an empty title are skipped. Titles longer
                    // than 255 characters are cut to fit the 256-character buffer.
                    if (IsWindowVisible(hWnd) && GetWindowText(hWnd, title, title.Capacity) > 0)
                    {
                        handles.Add(hWnd);
                        lstWindows.Items.Add(title.ToString());
                    }
                    // Returning true tells EnumWindows to go on to the next window.
                    return true;
                }, IntPtr.Zero);
            }

            private void choose()
            {
                // With nothing selected (index -1), the dialog stays open and CaptureWindows is
                // left unchanged.
                if (lstWindows.SelectedIndex < 0)
                    return;
                CaptureWindows = new Window { Handle = handles[lstWindows.SelectedIndex] };
                // Setting DialogResult on a modal form closes it and makes ShowDialog return OK.
                DialogResult = DialogResult.OK;
            }
        }
    }
}
