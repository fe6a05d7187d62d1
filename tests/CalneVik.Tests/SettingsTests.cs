/*
 * Drives the settings window and its pages through reflection on private fields and methods. The
 * tests check that each tab and sub-tab opens the expected page, that a change made in a control
 * reaches the stored settings and comes back when the window reopens, and how the hotkey, toolbar
 * layout, final URL and bulk watermark pages behave. Open shows a window and pumps its messages
 * before a test reads the page, and Row finds a field by the label placed just before it.
 * Settings.Default and some statics are shared by every test, so Dispose puts them back after each
 * one.
 */
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Activatar;
using CalneVik.Classes;
using CalneVik.Classes.Settings;
using NHotkey.WindowsForms;
using Xunit;
using Settings = CalneVik.Properties.Settings;

namespace CalneVik.Tests
{
    /// <summary>
    /// xUnit builds a new instance for each test and disposes it afterwards, so Dispose runs once
    /// after every test of this class.
    /// </summary>
    public class SettingsTests : System.IDisposable
    {
        /// <summary>Later tests start from the default settings again.</summary>
        public void Dispose()
        {
            // Reset brings the settings back to their defaults, so values saved by one test, such
            // as the hotkey or the watermark position, do not carry into the next.
            Settings.Default.Reset();
            // The hide list also lives in this static copy apart from the settings, so it has to
            // be cleared on its own.
            Information.ToolStrip1Hide = "";
            // The bulk watermark test turns the cross-thread check on; this turns it off again for
            // later tests.
            Control.CheckForIllegalCrossThreadCalls = false;
        }

        /// <summary>
        /// Reads a private instance field by name. A misspelt name makes GetField return null and
        /// the call throw, and a wrong T fails the cast.
        /// </summary>
        private static T Get<T>(object o, string field) => (T)o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        /// <summary>
        /// The tab and sub-tab go to the constructor, which picks the page the window starts on.
        /// </summary>
        private static frmSettings Open(int tab, int subTab)
        {
            frmSettings f = new frmSettings(new ProductLicense(), tab, subTab);
            f.Show();
            // Pumping the queue lets the handlers queued by Show run before the caller reads
            // f.page.
            Application.DoEvents();
            return f;
        }

        /// <summary>The field in the row of a page whose label is <paramref name="label"/>.</summary>
        private static T Row<T>(frmSettings f, string label) where T : Control
        {
            // This relies on each field coming straight after its label in the page's control
            // order.
            Control[] controls = f.page.Controls.Cast<Control>().ToArray();
            // If no control carries the label, FindIndex gives -1 and the first control of the
            // page is returned in its place.
            return (T)controls[System.Array.FindIndex(controls, c => c.Text == label) + 1];
        }

        /// <summary>
        /// All ten sub-tabs of tab 5 open the same Upload page type, so those rows are told apart
        /// only by the index of its inner tab control.
        /// </summary>
        [Theory]
        [InlineData(0, 0, "<  SETTINGS")]
        [InlineData(4, 0, "<  WATERMARK")]
        [InlineData(4, 1, "BulkWatermark")]
        [InlineData(5, 0, "Upload 0")]
        [InlineData(5, 1, "Upload 1")]
        [InlineData(5, 2, "Upload 2")]
        [InlineData(5, 3, "Upload 3")]
        [InlineData(5, 4, "Upload 4")]
        [InlineData(5, 5, "Upload 5")]
        [InlineData(5, 6, "Upload 6")]
        [InlineData(5, 7, "Upload 7")]
        [InlineData(5, 8, "Upload 8")]
        [InlineData(5, 9, "Upload 9")]
        [InlineData(8, 0, "<  ABOUT")]
        public void EachEntryOpensItsPage(int tab, int subTab, string expected)
        {
            using (frmSettings f = Open(tab, subTab))
            {
                // Upload pages report the selected index of their hidden-tab control, the bulk
                // page is recognised by its type, and every other page by the header text of its
                // first control.
                string shown = f.page is Upload ? "Upload " + Get<TabControl>(f.page, "tablessControl1").SelectedIndex
                    : f.page is BulkWatermark ? "BulkWatermark" : f.page.Controls[0].Text;
                Assert.Equal(expected, shown);
                Assert.True(f.page.Visible);
            }
        }

        [Fact]
        public void HotkeyChosenOnThePageIsRegisteredAgainAfterARestart()
        {
            // The tray is what registers the hotkey, so one must exist while the page changes the
            // combination.
            using (new tray())
            using (frmSettings f = Open(0, 0))
            {
                ComboBox modifier = Row<ComboBox>(f, "Hotkey modifier"), key = Row<ComboBox>(f, "Hotkey key");
                // The Windows modifier is never offered as a choice.
                Assert.DoesNotContain(System.Windows.Input.ModifierKeys.Windows, modifier.Items.Cast<object>());
                key.SelectedItem = Keys.F5;
                // With the modifier the page starts with, F5 does not stick: the key box falls
                // back to Snapshot, the Print Screen key.
                Assert.Equal(Keys.Snapshot, key.SelectedItem);
                modifier.SelectedItem = System.Windows.Input.ModifierKeys.Shift;
                // Once Shift is chosen, the same F5 is accepted and saved.
                key.SelectedItem = Keys.F5;
            }
            // Dropping the registration left by the first tray means the check below sees the
            // binding made by the second tray.
            HotkeyManager.Current.Remove("Hotkey1");
            // Reload discards the values held in memory, so the new tray can only find the
            // combination if the page saved it.
            Settings.Default.Reload();
            using (new tray())
                Assert.Equal(Keys.Shift | Keys.F5, HotkeyManager.Current.Hotkeys["Hotkey1"].Item1);
        }

        [Fact]
        public void PagesSaveWhatTheyShowAndReopenWithIt()
        {
            object[] status = null;
            // Keeps the last status raised, with its tag and its data, so the hotkey announcement
            // can be checked after the window closes.
            tray.NewStatus listen = (s, data) => status = new object[] { s, data };
            ProcessNewStatus.OnNewStatus += listen;
            using (frmSettings f = Open(0, 0))
            {
                // The label lists the placeholders the file name may hold, and the text typed
                // keeps them unexpanded.
                Row<TextBox>(f, "File name ({yyyyMMddHHmmss} {yyyy} {MM} {dd} {HH} {mm} {ss} {random})").Text = "shot_{yyyy}";
                Row<ComboBox>(f, "Save as").SelectedItem = ".jpg";
                Row<ComboBox>(f, "Hotkey modifier").SelectedItem = System.Windows.Input.ModifierKeys.Control;
                Row<ComboBox>(f, "Hotkey key").SelectedItem = Keys.S;
            }
            // Unhooking before the asserts keeps the listener from living on in later tests.
            ProcessNewStatus.OnNewStatus -= listen;
            Settings.Default.Reload();
            Assert.Equal("shot_{yyyy}", Settings.Default.filenameFormat);
            Assert.Equal(".jpg", Settings.Default.saveAs);
            // keyCombo1 holds the modifier as its ModifierKeys number, with Control being 2, and
            // keyCombo2 holds the Keys value of the key.
            Assert.Equal(new object[] { 2, (int)Keys.S }, new object[] { Settings.Default.keyCombo1, Settings.Default.keyCombo2 });
            // Changing the hotkey raises a status tagged "HotKey:Combination" whose data is the
            // modifier and the key.
            Assert.Equal("HotKey:Combination", status[0]);
            Assert.Equal(new object[] { System.Windows.Input.ModifierKeys.Control, Keys.S }, (object[])status[1]);

            using (frmSettings f = Open(4, 0))
                Row<ComboBox>(f, "Position").SelectedIndex = 6;
            Assert.Equal(6, Settings.Default.watermark_position);
            using (frmSettings f = Open(4, 0))
                Assert.Equal("Bottom right", Row<ComboBox>(f, "Position").SelectedItem);

            // Every service toggle of the Upload page saves both ways, and closing the window answers Cancel.
            string[] toggles = { "chkDropboxUpload dropboxUpload", "chkGoogleDriveUpload googledriveUpload", "chkS3Upload s3Upload", "ftpChkUploadeToFTP ftpUpload",
                "chkUploadWebRequest webrequestUpload", "chkImgurUpload imgurUpload", "chkFlickrUpload flickrUpload", "chkImageShackUpload imageShackUpload", "chkImgBBUpload imgBBUpload" };
            // The Upload page is opened at sub-tab 1 here.
            frmSettings u = new frmSettings(new ProductLicense(), 5, 1);
            // ShowDialog blocks until the window closes, so the checks run from Shown, inside the
            // dialog's own loop.
            u.Shown += (s, e) =>
            {
                // Each entry splits into the checkbox field name and the name of the setting it
                // drives.
                foreach (string[] t in toggles.Select(t => t.Split(' ')))
                {
                    Get<CheckBox>(u.page, t[0]).Checked = true;
                    // The settings indexer reads by property name, so this shows the value is
                    // written the moment the box changes, with no Save or close needed.
                    Assert.True((bool)Settings.Default[t[1]], t[1]);
                    Get<CheckBox>(u.page, t[0]).Checked = false;
                    Assert.False((bool)Settings.Default[t[1]], t[1]);
                }
                u.Close();
            };
            Assert.Equal(DialogResult.Cancel, u.ShowDialog());
        }

        [Fact]
        public void ToolbarLayoutKeepsTheHideList()
        {
            Information.LoadSettings();
            // Both copies of the hide list start empty, so the pen button begins shown.
            Settings.Default.toolStrip1Hide = Information.ToolStrip1Hide = "";
            // The toolbar is searched for at any depth of the page, and the pen button is found by
            // its name.
            ToolStripButton Pen(frmSettings f) => f.page.Controls.Find("toolStrip1", true).Cast<ToolStrip>().Single().Items.Cast<ToolStripItem>().OfType<ToolStripButton>().Single(b => b.Name == "btnPen");
            // The first pass finds the pen shown and hides it. The second pass, in a new window,
            // must find it hidden, which proves the hide list outlived the first window.
            for (int i = 0; i < 2; i++)
                using (frmSettings f = Open(-1, 0))
                {
                    // The window opens on tab -1 and the private ShowPage then moves it to the
                    // page that holds the toolbar.
                    f.GetType().GetMethod("ShowPage", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { 4, 0 });
                    Application.DoEvents();
                    Assert.Equal(i == 0, Pen(f).Checked);
                    if (i == 0)
                        Pen(f).PerformClick();
                }
            // With one button hidden, the list is that button's name alone.
            Assert.Equal("btnPen", Settings.Default.toolStrip1Hide);
        }

        [Fact]
        public void ToolbarResetShowsTheHiddenButtonsAgain()
        {
            Information.LoadSettings();
            using (frmSettings f = Open(-1, 0))
            {
                f.GetType().GetMethod("ShowPage", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { 4, 0 });
                ToolStripButton pen = f.page.Controls.Find("toolStrip1", true).Cast<ToolStrip>().Single().Items.OfType<ToolStripButton>().Single(b => b.Name == "btnPen");
                pen.PerformClick();
                // The reset link handler is called straight, with null sender and arguments.
                f.page.GetType().GetMethod("linkLabel1_LinkClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f.page, new object[] { null, null });
                Assert.True(pen.Checked);
                // Resetting checks the pen again and empties the stored hide list.
                Assert.Equal("", Settings.Default.toolStrip1Hide);
            }
        }

        [Fact]
        public void FinalUrlIsSavedAsTypedWithoutAWarningAtEachKey()
        {
            int warnings = 0;
            // A Forms timer ticks only while messages are pumped. Each tick closes any open
            // message box and counts it, so a warning cannot block typing.
            var closer = new Timer { Interval = 100 };
            closer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(m => m.GetType().Name == "MessageBoxForm").ToList().ForEach(m => { warnings++; m.Close(); });
            closer.Start();
            using (frmSettings f = Open(5, 4))
                foreach (char key in "ftp://host/")
                    Get<TextBox>(f.page, "ftpTxtFinalUrl").AppendText(key.ToString());
            closer.Stop();
            Assert.Equal(0, warnings);
            // Only the whole address is stored once typing ends.
            Assert.Equal("ftp://host/", Settings.Default.ftpFinalUrl);
        }

        [Fact]
        public void BulkWatermarkWritesCopiesAndCancelStops()
        {
            // A fresh temporary folder with two output folders, one for the full run and one for
            // the cancelled run.
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()), done = Path.Combine(dir, "done"), stopped = Path.Combine(dir, "stopped");
            Directory.CreateDirectory(done);
            Directory.CreateDirectory(stopped);
            // A 10 by 10 solid red mark, so any pixel it covers in an output image can be
            // recognised.
            using (Bitmap mark = new Bitmap(10, 10))
            {
                using (Graphics g = Graphics.FromImage(mark))
                    g.Clear(Color.Red);
                mark.Save(Path.Combine(dir, "mark.png"));
            }
            Settings.Default.watermark_image = Path.Combine(dir, "mark.png");
            // Position 0 with background on; the pixel check below depends on where this places
            // the mark.
            Settings.Default.watermark_position = 0;
            Settings.Default.watermark_background = true;
            // The page is hosted in a plain form instead of the settings window.
            using (Form host = new Form())
            {
                BulkWatermark page = new BulkWatermark(new ProductLicense());
                host.Controls.Add(page);
                host.Show();
                Application.DoEvents();
                DataGridView grid = Get<DataGridView>(page, "gridWatermarkImages");
                foreach (string name in new[] { "a.png", "b.png" })
                {
                    // Each source is a blank 40 by 30 image. Its pixels are transparent black, so
                    // red in an output can only come from the mark.
                    new Bitmap(40, 30).Save(Path.Combine(dir, name));
                    // Cells are number, name, full path and status, and the worker turns the
                    // status cell into "Completed".
                    grid.Rows.Add(grid.Rows.Count, name, Path.Combine(dir, name), "Ready");
                }
                // What Start runs behind the licence gate, with the folder the dialog would give. The
                // worker reports its end through the thread pool: mono's WinForms context posts to the
                // thread that first made one, which is not this test's thread.
                System.Threading.SynchronizationContext.SetSynchronizationContext(new System.Threading.SynchronizationContext());
                // The page's worker is held in the private field "b".
                BackgroundWorker worker = Get<BackgroundWorker>(page, "b");
                // Binds the private B_DoWork of this page by name as the worker's job. It stays
                // attached, so both runs below use it.
                worker.DoWork += (DoWorkEventHandler)System.Delegate.CreateDelegate(typeof(DoWorkEventHandler), page, "B_DoWork");
                page.GetType().GetField("target_folder", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(page, done);
                // With the check on, any control touched from the worker thread throws, so the
                // Completed statuses prove the updates were marshalled.
                Control.CheckForIllegalCrossThreadCalls = true;
                worker.RunWorkerAsync();
                // Pumping messages while the worker is busy lets its progress and completion
                // handlers run on this thread.
                while (worker.IsBusy)
                    Application.DoEvents();
                Assert.All(grid.Rows.Cast<DataGridViewRow>(), r => Assert.Equal("Completed", r.Cells[3].Value));
                // Outputs keep the source file names.
                Assert.Equal(new[] { "a.png", "b.png" }, Directory.GetFiles(done).Select(Path.GetFileName).OrderBy(n => n));
                using (Bitmap output = new Bitmap(Path.Combine(done, "a.png")))
                    Assert.Equal(Color.Red.ToArgb(), output.GetPixel(2, 2).ToArgb());

                page.GetType().GetField("target_folder", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(page, stopped);
                worker.RunWorkerAsync();
                // Cancel is clicked right after the run starts, and not one output may be written.
                Get<Button>(page, "btnCancelWatermarking").PerformClick();
                while (worker.IsBusy)
                    Application.DoEvents();
                Assert.Empty(Directory.GetFiles(stopped));
            }
        }
    }
}
