/*
 * Checks how the editor's output leaves the program: file naming, quick save with its format and
 * licence handling, clipboard copy, the copy form's empty case, printing, watermarking and PDF
 * export. Editor builds a SnippingTool without a screen capture by setting its private fields by
 * reflection, and Run calls its private handlers. AssertSnip knows the layout Editor sets up.
 * StubLog prepends stubs/bin to PATH and points CALNEVIK_STUB_LOG at a fresh file, so each command
 * the code runs (opener, printer) can be checked afterwards. WaitFor polls that log while pumping
 * messages. ActivationTests also uses both helpers.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Activatar;
using CalneVik.Classes;
using Free_Snipipng_Tool.Classes;
using Xunit;

namespace CalneVik.Tests
{
    public class OutputTests
    {
        /// <summary>
        /// The tests rely on this licence refusing Pro features such as saving as PDF.
        /// </summary>
        static readonly ProductLicense refused = new ProductLicenseManager("").LoadLicense("");

        /// <summary>Puts the host stand-ins of stubs/bin on PATH, logging to a fresh file.</summary>
        internal static string StubLog()
        {
            // The path goes five levels up from the test binaries to reach stubs/bin. The ':'
            // separator is the Unix PATH form.
            string bin = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/bin"));
            Environment.SetEnvironmentVariable("PATH", bin + ":" + Environment.GetEnvironmentVariable("PATH"));
            // The environment variable is inherited by child processes, which is how the
            // executables find the log.
            string log = Path.GetTempFileName();
            Environment.SetEnvironmentVariable("CALNEVIK_STUB_LOG", log);
            return log;
        }

        internal static void WaitFor(Func<bool> done)
        {
            // This tries for about 5 s (100 passes of 50 ms) and returns quietly on timeout,
            // leaving the caller's assertion to fail.
            for (int i = 0; i < 100 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }

        static string TempDir() => Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;

        /// <summary>An editor over a red 100x80 capture with a blue filled rectangle at 10,10-20,20 and the 40x30 selection at 10,10.</summary>
        static SnippingTool Editor(string folder, string saveAs)
        {
            var editor = new SnippingTool();
            var capture = new Bitmap(100, 80);
            using (Graphics g = Graphics.FromImage(capture)) g.Clear(Color.Red);
            var undo = new UndoRedo();
            undo.AddShape(new Shape { shape = ShapesTypes.ShapeTypes.Rectangle, Fill = true, brush = Brushes.Blue, X = 10, Y = 10, Width = 20, Height = 20 });
            // Static is included because some of these fields, such as the capture, are static,
            // and SetValue ignores the instance for those. The folder gets a trailing separator.
            foreach (var f in new (string, object)[] { ("license", refused), ("untouched", capture), ("rcSelect", new Rectangle(10, 10, 40, 30)), ("undoactions", undo),
                ("textEntry", new TextEntry(editor, SystemFonts.DefaultFont)), ("saveAs", saveAs), ("outputFolder", folder + Path.DirectorySeparatorChar), ("filenameFormat", "snip"), ("openFileLocation", true) })
                typeof(SnippingTool).GetField(f.Item1, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).SetValue(editor, f.Item2);
            return editor;
        }

        static void Run(SnippingTool editor, string method, params object[] args) =>
            typeof(SnippingTool).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(editor, args);

        static void AssertSnip(Image image)
        {
            Bitmap bmp = new Bitmap(image);
            // The 40x30 selection starts at (10,10), so the blue square shows at 0 to 20 of the
            // snip and red fills the rest.
            Assert.Equal(new Size(40, 30), bmp.Size);
            Assert.Equal(Color.Blue.ToArgb(), bmp.GetPixel(5, 5).ToArgb());
            Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel(30, 20).ToArgb());
        }

        [Fact]
        public void UniqueNameExpandsTheFormatAndLowersTheExtension()
        {
            // The date tokens expand, {random} becomes 20 uppercase letters or digits, and ".PNG"
            // ends up lowercase.
            string name = FileNameHelper.uniqueName(".PNG", refused, "{yyyy}-{MM}-{dd}_{HH}{mm}{ss}_{random}");
            Assert.Matches(@"^" + DateTime.Now.ToString("yyyy-MM-dd") + @"_\d{6}_[A-Z0-9]{20}\.png$", name);
        }

        [Fact]
        public void QuickSaveWritesTheFormatsNameIntoTheFolderThenTheNextFreeNameAndUnknownAsJpeg()
        {
            string folder = TempDir(), log = StubLog();
            Run(Editor(folder, ".png"), "ProcessCmdKey", new Message(), Keys.Control | Keys.S);
            // The second save into the same folder takes the next free name, "snip (1).png".
            Run(Editor(folder, ".png"), "ProcessCmdKey", new Message(), Keys.Control | Keys.S);
            Run(Editor(folder, ".jpeg"), "ProcessCmdKey", new Message(), Keys.Control | Keys.S);
            // A click without a drag leaves no snip: nothing is written and nothing is thrown.
            SnippingTool empty = Editor(folder, ".png");
            typeof(SnippingTool).GetField("rcSelect", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(empty, Rectangle.Empty);
            Run(empty, "ProcessCmdKey", new Message(), Keys.Control | Keys.S);
            // PDF is a Pro feature here as in Save As: the refusing licence gets the message and no file.
            string message = null;
            EventHandler close = (s, e) => Application.OpenForms.OfType<frmMessage>().ToList().ForEach(m => { message = m.lblMessage.Text; m.Close(); });
            Application.Idle += close;
            // The Idle handler catches and closes the refusal message.
            Run(Editor(folder, ".pdf"), "ProcessCmdKey", new Message(), Keys.Control | Keys.S);
            Application.Idle -= close;
            Assert.Contains("Pro Feature", message);
            Assert.Equal(new[] { "snip (1).png", "snip.jpeg", "snip.png" }, Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n));
            AssertSnip(Image.FromFile(Path.Combine(folder, "snip (1).png")));
            Assert.Equal(ImageFormat.Jpeg, Image.FromFile(Path.Combine(folder, "snip.jpeg")).RawFormat);
            WaitFor(() => File.ReadAllText(log).Contains("snip.jpeg"));
            // openFileLocation makes each save open its folder with the file selected. Waiting for
            // the last save's entry means the first save's entry is already logged.
            Assert.Contains("explorer.exe /select, " + Path.Combine(folder, "snip.png"), File.ReadAllText(log));
        }

        [Fact]
        public void CopyPutsTheSnipOnTheClipboardFlashesAndCountsTheCopy()
        {
            long count = Properties.Settings.Default.snipCopyCount;
            Clipboard.Clear();
            Run(Editor(TempDir(), ".png"), "copy");
            Assert.True(Clipboard.ContainsImage());
            Assert.Contains(Application.OpenForms.Cast<Form>(), f => f is frmFlashMessage);
            // Each copy raises the persisted copy counter by one.
            Assert.Equal(count + 1, Properties.Settings.Default.snipCopyCount);
        }

        [Fact]
        public void AnEmptySelectionClosesTheCopyFormAsCancel()
        {
            var copy = new frmCopy(new System.Collections.Generic.List<Shape>(), new Bitmap(100, 80), null, Rectangle.Empty, false, refused, false);
            var watch = System.Diagnostics.Stopwatch.StartNew();
            // This timer only closes the form after 5 s, as a guard. Its callback runs on a pool
            // thread, hence BeginInvoke. Finishing under 4 s shows that the form cancelled itself.
            using (new System.Threading.Timer(_ => copy.BeginInvoke((MethodInvoker)copy.Close), null, 5000, Timeout.Infinite))
                Assert.Equal(DialogResult.Cancel, copy.ShowDialog());
            Assert.InRange(watch.ElapsedMilliseconds, 0, 4000);
        }

        [Fact]
        public void PrintHandsThePngToThePrinter()
        {
            string log = StubLog();
            SnippingTool editor = Editor(TempDir(), ".png");
            // Reading Handle creates the native window, which a form that was never shown does not
            // have yet.
            IntPtr handle = editor.Handle;
            Run(editor, "print");
            WaitFor(() => File.ReadAllText(log).Contains(".png"));
            Assert.StartsWith("lp ", File.ReadAllText(log));
            // The logged line is "lp " followed by the path of the PNG handed to the printer.
            AssertSnip(Image.FromFile(File.ReadAllText(log).Trim().Substring(3)));
        }

        [Fact]
        public void WatermarkSitsAtTheSettingsPositionWithItsOpacity()
        {
            string folder = TempDir(), basePath = Path.Combine(folder, "base.png"), markPath = Path.Combine(folder, "mark.png");
            var canvas = new Bitmap(100, 80);
            using (Graphics g = Graphics.FromImage(canvas)) g.Clear(Color.White);
            canvas.Save(basePath, ImageFormat.Png);
            var mark = new Bitmap(20, 10);
            using (Graphics g = Graphics.FromImage(mark)) g.Clear(Color.Black);
            mark.Save(markPath, ImageFormat.Png);
            Properties.Settings.Default.watermark_position = 6;
            // The asserted pixels put position 6 in the bottom-right corner. The -5 offsets keep
            // the 20x10 mark 5 px from both edges.
            var options = new WatermarkOptions { Position = (WatermarkPosition)Properties.Settings.Default.watermark_position, Offset = new Point(-5, -5), Opacity = 40, DisplayBackground = true };
            Bitmap result = (Bitmap)new Watermarker().CreateWatermark(basePath, markPath, options);
            // Black at 40% opacity over white leaves red at 255*0.6 = 153. The pixel (85,70) is
            // inside the mark's area of x 75 to 94 and y 65 to 74.
            Assert.InRange(result.GetPixel(100 - 5 - 10, 80 - 5 - 5).R, 150, 155);
            // (74,70) lies just left of the mark and (98,78) in the 5-px margin, so both stay
            // white.
            Assert.Equal(255, result.GetPixel(100 - 5 - 21, 80 - 5 - 5).R);
            Assert.Equal(255, result.GetPixel(98, 78).R);
        }

        [Fact]
        public void AsPdfWritesAPdfWithTheImage()
        {
            string pdf = Path.Combine(TempDir(), "snip.pdf");
            new ExportImage().AsPDF(new Bitmap(40, 30), pdf);
            string text = File.ReadAllText(pdf);
            Assert.StartsWith("%PDF-", text);
            // This is a PDF header and an image XObject in the file's text.
            Assert.Matches(@"/Subtype\s*/Image", text);
        }
    }
}
