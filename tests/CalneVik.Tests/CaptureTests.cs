/*
 * Covers screen capture paths end to end. These are tray recording to an mp4, picking a window and
 * grabbing its pixels, and the scroll-capture overlap finder and stitcher. The stitching tests use
 * step, which renders what a 60-row window shows of a 120-row page at a given scroll offset, with
 * a fixed header and footer. Recording and window capture need a live message loop, which pump
 * supplies by running DoEvents for a fixed time. The recording test also needs ffprobe on PATH.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CalneVik.Classes;
using CalneVik.Properties;
using CalneVik.Utils;
using Screen_Recorder.Classes;
using ScrollCapture;
using ScrollCapture.Models;
using Xunit;

namespace CalneVik.Tests
{
    public class CaptureTests
    {
        /// <summary>
        /// This keeps the message loop running for the given time so that timers and UI-thread work
        /// can progress, sleeping 20 ms between passes.
        /// </summary>
        private static void pump(int ms)
        {
            for (Stopwatch watch = Stopwatch.StartNew(); watch.ElapsedMilliseconds < ms;)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        [Fact]
        public void TrayRecordRecordsTheLastSnipAreaIntoTheOutputFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString()) + "/";
            Directory.CreateDirectory(folder);
            using (var t = new tray())
            {
                // The output folder and the last snip rectangle are what the record item uses, so
                // a 160x120 video is expected.
                Settings.Default.outputFolder = folder;
                Settings.Default.lastSnipPoint = new Point(20, 30);
                Settings.Default.lastSnipSize = new Size(160, 120);
                bool mouse = Settings.Default.recorderRecordMouse;
                MethodInfo record = typeof(tray).GetMethod("recordToolStripMenuItem_Click", BindingFlags.NonPublic | BindingFlags.Instance);
                // The handler is invoked twice, yet the next line demands exactly one
                // recording-controls form, because Single throws if there are none or more than
                // one.
                record.Invoke(t, new object[] { null, EventArgs.Empty });
                record.Invoke(t, new object[] { null, EventArgs.Empty });
                Form controls = Application.OpenForms.Cast<Form>().Single(f => f.Name == "frmRecordingControls");
                Func<string, ToolStripItem> item = text => controls.Controls.OfType<ToolStrip>().Single().Items.Cast<ToolStripItem>().Single(i => i.Text == text);
                item("Mouse").PerformClick();
                // The Mouse item flips the persisted setting, so the value read before the click
                // must come back negated.
                Assert.Equal(!mouse, Settings.Default.recorderRecordMouse);
                item("Start").PerformClick();
                // Recording runs for about 2 s of pumped time, and the duration check below allows
                // 1.0 to 2.5 s.
                pump(2000);
                item("Stop").PerformClick();
                controls.Close();
            }
            string video = Directory.GetFiles(folder, "*.mp4").Single();
            // Besides landing in the folder, the saved video must be listed in the local history
            // by its full path.
            Assert.Contains(history.getLocal(), item => item.path == video);
            // ffprobe prints one CSV line with the stream's width and height, then one with the
            // container duration, without headers. The duration is parsed invariantly because of
            // its decimal point.
            Process probe = Process.Start(new ProcessStartInfo("ffprobe", "-v error -show_entries stream=width,height:format=duration -of csv=p=0 \"" + video + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
            string[] lines = probe.StandardOutput.ReadToEnd().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal("160,120", lines[0].Trim());
            Assert.InRange(double.Parse(lines[1], System.Globalization.CultureInfo.InvariantCulture), 1.0, 2.5);
        }

        [Fact]
        public void LoadSettingsKeepsADeviceIndexThatIsNotOnePastTheDevices()
        {
            // With 2 stored, LoadSettings must leave the camera device index at 2 rather than
            // resetting it.
            Settings.Default.recorderCameraDevice = 2;
            Information.LoadSettings();
            Assert.Equal(2, Information.CameraDevice);
        }

        [Fact]
        public void ChosenWindowIsCapturedWithItsPixels()
        {
            // A borderless window at a fixed position has a 200x120 image equal to its bounds,
            // filled with one known colour.
            using (Form target = new Form { Text = "Capture test target", BackColor = Color.FromArgb(20, 160, 90), FormBorderStyle = FormBorderStyle.None, StartPosition = FormStartPosition.Manual, Bounds = new Rectangle(40, 50, 200, 120) })
            {
                target.Show();
                // This gives the window time to appear and paint before anything reads its pixels.
                pump(500);
                using (var picker = new ActiveWindow.CaptureWindow())
                {
                    // Selecting the title and accepting from Shown lets ShowDialog return OK
                    // without user input.
                    picker.Shown += (s, e) =>
                    {
                        picker.Controls.OfType<ListBox>().Single().SelectedItem = target.Text;
                        ((Button)picker.AcceptButton).PerformClick();
                    };
                    Assert.Equal(DialogResult.OK, picker.ShowDialog());
                    // The window is captured through the handle the picker chose, and its centre
                    // pixel (100,60) must carry the back colour.
                    using (Bitmap image = ScreenCapture2.CaptureWindow(picker.CaptureWindows.Handle))
                    {
                        Assert.Equal(new Size(200, 120), image.Size);
                        Assert.Equal(target.BackColor.ToArgb(), image.GetPixel(100, 60).ToArgb());
                    }
                }
            }
        }

        // A window 60 rows high over a page of 120 distinct rows, with a fixed header of 3 rows and a
        // fixed footer of 4 rows; the page is scrolled to the given row.
        private static Bitmap step(int offset)
        {
            Bitmap image = new Bitmap(100, 60);
            for (int y = 0; y < 60; y++)
                for (int x = 0; x < 100; x++)
                {
                    int row = offset + y - 3;
                    image.SetPixel(x, y, y < 3 ? Color.Gray : y >= 56 ? Color.Black : Color.FromArgb(row * 2, x * 2, 255 - row));
                }
            return image;
        }

        [Fact]
        public void OverlapIsFoundOnlyWhereTheStepsShareRows()
        {
            List<PixelsRow> first = MainForm.Rows(step(0));
            // Scrolled by 17, the second step's rows line up 17 lines lower. The expected
            // LastVertical of 4 equals the footer height.
            StitchAdjustments adjustments = MainForm.FindAdjustments(first, MainForm.Rows(step(17)));
            Assert.Equal(17, adjustments.Vertical);
            Assert.Equal(4, adjustments.LastVertical);
            // At offset 60 the two windows show rows 0 to 52 and 60 to 112, which share nothing,
            // so no adjustment is found.
            Assert.True(MainForm.FindAdjustments(first, MainForm.Rows(step(60))).IsEmpty);
            // Identical steps also give no adjustment.
            Assert.True(MainForm.FindAdjustments(first, first).IsEmpty);
        }

        [Fact]
        public void EqualRowsAreFoundInAHashSet()
        {
            // Rows from two separately drawn bitmaps must compare and hash equal by content,
            // otherwise the overlap search cannot match rows through a set.
            Assert.Contains(MainForm.Rows(step(0))[10], new HashSet<PixelsRow>(MainForm.Rows(step(0))));
        }

        [Fact]
        public void StepsAreStitchedIntoTheWholePage()
        {
            List<CapturedBitmap> captures = new List<CapturedBitmap>();
            // Each step after the first moves 17 rows except the last, which moves 16 so its
            // window ends exactly at page row 119 (67+52).
            foreach (int offset in new[] { 0, 17, 34, 51, 67 })
            {
                string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".png");
                step(offset).Save(file, ImageFormat.Png);
                captures.Add(new CapturedBitmap(file, 100, 60));
            }
            using (Bitmap image = MainForm.Stitch(captures))
            {
                Assert.Equal(3 + 120 + 4, image.Height);
                for (int row = 0; row < 120; row++)
                    Assert.Equal(Color.FromArgb(row * 2, 20, 255 - row).ToArgb(), image.GetPixel(10, 3 + row).ToArgb());
                Assert.Equal(Color.Black.ToArgb(), image.GetPixel(10, 126).ToArgb());
            }
        }
    }
}
