using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Activatar;
using CalneVik.Classes;
using Screen_Recorder.Classes;
using ScrollCapture.Models;

namespace ScrollCapture
{
    /// <summary>
    /// Captures a window whose content scrolls: the window is scrolled step by step with the mouse
    /// wheel, each step is captured, and the steps are stitched into one tall image in the output
    /// folder.
    /// </summary>
    public class MainForm : Form
    {
        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam);

        private const uint WM_MOUSEWHEEL = 0x020A;
        private const int WHEEL_DELTA = 120;
        private const int MaxSteps = 100;
        // The vertical scroll bar at the right edge and the frame beside it: left out of the
        // comparison (its thumb moves with every step) and of the stitched image.
        private static readonly int ScrollBarStrip = 2 * SystemInformation.VerticalScrollBarWidth;

        private readonly ProductLicense license;
        private readonly Label lblStatus = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Text = "Choose the window to scroll and capture." };

        public MainForm(ProductLicense license)
        {
            this.license = license;
            Text = "Capture Scrolling Window";
            Size = new Size(420, 140);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterScreen;
            Button btnChoose = new Button { Text = "Choose Window", Dock = DockStyle.Bottom };
            btnChoose.Click += (s, e) => choose();
            Controls.Add(lblStatus);
            Controls.Add(btnChoose);
        }

        private void choose()
        {
            using (ActiveWindow.CaptureWindow captureWindow = new ActiveWindow.CaptureWindow())
            {
                if (captureWindow.ShowDialog() != DialogResult.OK)
                    return;
                List<CapturedBitmap> captures = Capture(captureWindow.CaptureWindows.Handle);
                string filePath = FileNameHelper.nextOutputPath(".png", license);
                using (Bitmap image = Stitch(captures))
                {
                    image.Save(filePath, ImageFormat.Png);
                }
                captures.ForEach(c => File.Delete(c.File));
                lblStatus.Text = "Saved " + filePath;
                Process.Start("explorer.exe", "/select, \"" + filePath + "\"");
            }
        }

        /// <summary>
        /// Captures the window, turns the mouse wheel one click down over its centre and captures again, until a
        /// step no longer continues the one before (the end is reached). Each step is kept in a
        /// temporary file.
        /// </summary>
        internal static List<CapturedBitmap> Capture(IntPtr handle)
        {
            ScreenCapture2.GetWindowRect(handle, out ScreenCapture2.RECT r);
            IntPtr centre = (IntPtr)((r.Top + r.Bottom) / 2 << 16 | (r.Left + r.Right) / 2);
            List<CapturedBitmap> captures = new List<CapturedBitmap>();
            List<PixelsRow> last = null;
            for (int step = 0; step < MaxSteps; step++)
            {
                using (Bitmap image = ScreenCapture2.CaptureWindow(handle))
                {
                    List<PixelsRow> rows = Rows(image);
                    if (last != null && FindAdjustments(last, rows).IsEmpty)
                        break;
                    last = rows;
                    string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".png");
                    image.Save(file, ImageFormat.Png);
                    captures.Add(new CapturedBitmap(file, image.Width, image.Height));
                }
                SendMessage(handle, WM_MOUSEWHEEL, (IntPtr)(-WHEEL_DELTA << 16), centre);
            }
            return captures;
        }

        /// <summary>
        /// The rows of an image as BGRA pixels, without the strip at the right edge.
        /// </summary>
        internal static List<PixelsRow> Rows(Bitmap image)
        {
            int width = image.Width - ScrollBarStrip;
            BitmapData data = image.LockBits(new Rectangle(0, 0, image.Width, image.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            byte[] bytes = new byte[data.Stride * image.Height];
            Marshal.Copy(data.Scan0, bytes, 0, bytes.Length);
            image.UnlockBits(data);
            List<PixelsRow> rows = new List<PixelsRow>();
            for (int y = 0; y < image.Height; y++)
            {
                List<BGRA> pixels = new List<BGRA>(width);
                for (int i = y * data.Stride; i < y * data.Stride + width * 4; i += 4)
                    pixels.Add(new BGRA { blue = bytes[i], green = bytes[i + 1], red = bytes[i + 2], alpha = bytes[i + 3] });
                rows.Add(new PixelsRow(y, pixels));
            }
            return rows;
        }

        /// <summary>
        /// How step b continues step a. Rows that stay in place at the top (a header) and at the
        /// bottom (LastVertical: a status bar, a frame) are left out of the moving part; Vertical
        /// is the smallest move up by which b's rows, counted up from the bottom of the moving
        /// part, match a's rows that much lower over at least half of it (the top of the overlap
        /// may differ: a line drawn in part, a caret). Empty when b does not continue a: nothing
        /// moved or no overlap.
        /// </summary>
        internal static StitchAdjustments FindAdjustments(List<PixelsRow> a, List<PixelsRow> b)
        {
            int h = Math.Min(a.Count, b.Count), top = 0, bottom = 0;
            while (top < h && a[top] == b[top])
                top++;
            while (bottom < h - top && a[h - 1 - bottom] == b[h - 1 - bottom])
                bottom++;
            int moving = h - top - bottom;
            for (int d = 1; d <= moving / 2; d++)
            {
                int y = h - bottom - d;
                while (y > top && b[y - 1] == a[y - 1 + d])
                    y--;
                if (h - bottom - d - y >= moving / 2)
                    return new StitchAdjustments { Vertical = d, LastVertical = bottom };
            }
            return new StitchAdjustments();
        }

        /// <summary>
        /// One image of the steps: the first down to its fixed bottom rows, from each further step
        /// the rows that scrolled into view, and the last step's fixed bottom rows at the end. It
        /// ends at the first step that does not continue the one before.
        /// </summary>
        internal static Bitmap Stitch(List<CapturedBitmap> captures)
        {
            List<Bitmap> images = captures.Select(c => new Bitmap(c.File)).ToList();
            List<(int image, int from, int to)> pieces = new List<(int, int, int)>();
            // Rows of the current step that are already in the stitched image.
            int done = 0, i = 0;
            for (List<PixelsRow> rows = Rows(images[0]); i + 1 < images.Count; i++)
            {
                List<PixelsRow> next = Rows(images[i + 1]);
                StitchAdjustments adjustments = FindAdjustments(rows, next);
                if (adjustments.IsEmpty)
                    break;
                int end = Math.Max(done, captures[i].Height - adjustments.LastVertical);
                pieces.Add((i, done, end));
                done = end - adjustments.Vertical;
                rows = next;
            }
            pieces.Add((i, done, captures[i].Height));
            Bitmap result = new Bitmap(captures[0].Width - ScrollBarStrip, pieces.Sum(p => p.to - p.from));
            using (Graphics g = Graphics.FromImage(result))
            {
                int y = 0;
                foreach (var p in pieces)
                {
                    g.DrawImage(images[p.image], new Rectangle(0, y, result.Width, p.to - p.from), new Rectangle(0, p.from, result.Width, p.to - p.from), GraphicsUnit.Pixel);
                    y += p.to - p.from;
                }
            }
            images.ForEach(image => image.Dispose());
            return result;
        }
    }
}
