/*
 * Starts the tray object straight in code and checks its menu, its Print Screen hotkey and its
 * fallback output folder. A tray is also run in its own STA thread with a message loop, to see a
 * flash message close by itself. Further tests check where the Offer window places itself, that
 * starting and stopping the tracker returns quickly when the proxy never answers, that settings
 * round-trip through Save and Reload, and that the licence loaded from the product's own key and
 * id holds none of the accepted statuses.
 */
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Reflection;
using System.Windows.Forms;
using Activatar;
using CalneVik.Properties;
using NHotkey.WindowsForms;
using Xunit;

namespace CalneVik.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartCreatesTrayMenuAndRegistersPrintScreen()
        {
            // A saved folder that no longer exists falls back to Pictures, and the tray saves there too.
            Settings.Default.outputFolder = "/no/such/folder/";
            // Saved so the bad folder is also the stored value and not only the one in memory.
            Settings.Default.Save();
            using (var t = new tray())
            {
                // The tray menu is the private field contextMenuStrip1.
                var menu = (ContextMenuStrip)typeof(tray).GetField("contextMenuStrip1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(t);
                var texts = menu.Items.OfType<ToolStripItem>().Select(i => i.Text).ToList();
                Assert.Contains("Take a snip", texts);
                Assert.Contains("Settings", texts);
                Assert.Contains("Exit", texts);
                // With the default settings, the tray binds Hotkey1 to Print Screen.
                Assert.Equal(Keys.Snapshot, HotkeyManager.Current.Hotkeys["Hotkey1"].Item1);
                // The tray replaces the missing folder in the settings, and its private
                // outputFolder holds the same path.
                Assert.NotEqual("/no/such/folder/", Settings.Default.outputFolder);
                Assert.Equal(Settings.Default.outputFolder, typeof(tray).GetField("outputFolder", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(t));
            }
        }

        [Fact]
        public void FlashMessageClosesItselfWhileTheTrayRuns()
        {
            bool closed = false;
            // Application.Run blocks, so the tray gets its own thread, and Windows Forms wants
            // that thread to be STA.
            var thread = new Thread(() =>
            {
                using (var t = new tray())
                {
                    // HandleCreated comes once the tray exists inside Run, and BeginInvoke queues
                    // the message for the loop to show.
                    t.HandleCreated += (s, e) => t.BeginInvoke((MethodInvoker)(() =>
                    {
                        var msg = new CalneVik.Classes.frmFlashMessage("Snip image copied to clipboard.");
                        // ExitThread ends the loop only when the message closes, and closed
                        // records that it did.
                        msg.FormClosed += (s2, e2) => { closed = true; Application.ExitThread(); };
                        msg.Show();
                    }));
                    // If the message never closes, the timer ends the loop after 10 seconds, so
                    // the thread can be joined and the assert fails. Timeout.Infinite stops it
                    // firing again.
                    using (new System.Threading.Timer(_ => t.BeginInvoke((MethodInvoker)Application.ExitThread), null, 10000, Timeout.Infinite))
                        Application.Run(t);
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            Assert.True(closed);
        }

        [Fact]
        public void OfferOpensAtTheBottomRightOfTheWorkingArea()
        {
            using (var offer = new CalneVik.Extra.Offer())
            {
                offer.Show();
                Application.DoEvents();
                Rectangle area = Screen.GetWorkingArea(offer);
                // The window sits 10 pixels in from the right and bottom edges of the working area
                // of its screen.
                Assert.Equal(new Point(area.Right - offer.Width - 10, area.Bottom - offer.Height - 10), offer.Location);
            }
        }

        [Fact]
        public void TrackerThatDoesNotAnswerDoesNotHoldUpTheStart()
        {
            // Port 0 gets a free port. The listener takes connections into its backlog but never
            // reads or answers them.
            var silent = new TcpListener(IPAddress.Loopback, 0);
            silent.Start();
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            // Every WebRequest that uses the default proxy now goes to the silent listener.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)silent.LocalEndpoint).Port);
            Stopwatch watch = Stopwatch.StartNew();
            CalneVik.Classes.Warning.Initialize(null);
            CalneVik.Classes.Warning.Shutdown();
            // The old proxy comes back before the assert, so a failure does not change later
            // tests.
            WebRequest.DefaultWebProxy = proxy;
            silent.Stop();
            // Both calls must return within 5 seconds while the proxy stays silent.
            Assert.InRange(watch.ElapsedMilliseconds, 0, 5000);
        }

        [Fact]
        public void SettingsSurviveSaveAndReload()
        {
            Settings.Default.lineSize = 7;
            Settings.Default.penColor = System.Drawing.Color.Blue;
            Settings.Default.Save();
            Settings.Default.Reload();
            Assert.Equal(7, Settings.Default.lineSize);
            Assert.Equal(System.Drawing.Color.Blue.ToArgb(), Settings.Default.penColor.ToArgb());
            // saveAs is not set here, so after the reload it holds ".png".
            Assert.Equal(".png", Settings.Default.saveAs);
        }

        [Fact]
        public void LicenceStandInRefuses()
        {
            var product = new CalneVik.Classes.Get();
            // The licence is loaded with the product's own public key, and the text it is read
            // from is its id and title joined.
            ProductLicense license = new ProductLicenseManager(product.RSAPublicKey()).LoadLicense(product.ID().ToString() + product.Title());
            LicenseStatus[] accepted = { LicenseStatus.Valid, LicenseStatus.ValidIrrevocable, LicenseStatus.Lifetime, LicenseStatus.Monthly,
                LicenseStatus.Genuine, LicenseStatus.GenuineAdvantage, LicenseStatus.Activated, LicenseStatus.Limited, LicenseStatus.Licensed, LicenseStatus.Trial, 0 };
            Assert.DoesNotContain(license.Status, accepted);
        }
    }
}
