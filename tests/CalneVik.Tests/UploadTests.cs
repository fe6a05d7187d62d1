using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Activatar;
using CalneVik.Classes;
using CalneVik.Properties;
using CalneVik.Utils;
using Xunit;

namespace CalneVik.Tests
{
    /// <summary>
    /// Runs a stand-in server of stubs/ (a python3 script given port 0) on a free port of 127.0.0.1;
    /// Url is the address it prints.
    /// </summary>
    public abstract class StandInServer : IDisposable
    {
        public string Url;
        protected readonly string Repo = AppDomain.CurrentDomain.BaseDirectory;
        private readonly Process server;

        protected StandInServer(string script, string args)
        {
            // Walks up from the test binaries until the script exists; if it never does,
            // GetDirectoryName reaches null and Path.Combine throws.
            while (!File.Exists(Path.Combine(Repo, script))) { Repo = Path.GetDirectoryName(Repo); }
            // The port argument 0 goes first and args follow; UseShellExecute must be false for
            // RedirectStandardOutput.
            server = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(Repo, script) + "\" 0 " + args) { UseShellExecute = false, RedirectStandardOutput = true });
            // Blocks until the script prints its first line, so Url is set before any test runs.
            Url = server.StandardOutput.ReadLine();
        }

        public void Dispose() { server.Kill(); }
    }

    /// <summary>
    /// The ImgHostr stand-in (stubs/ImgHostr/server.py), storing into its own folder.
    /// </summary>
    public class ImgHostrServer : StandInServer
    {
        public string Folder;

        /// <summary>
        /// Every fixture gets a fresh GUID-named temp folder; the chained constructor lets that one
        /// path go both to the script and to Folder.
        /// </summary>
        public ImgHostrServer() : this(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName) { }

        private ImgHostrServer(string folder) : base("stubs/ImgHostr/server.py", "\"" + folder + "\"")
        {
            Folder = folder;
            // The ':' separator is the Unix one; processes started after this line find the stub
            // xdg-open before any real one.
            Environment.SetEnvironmentVariable("PATH", Path.Combine(Repo, "stubs/bin") + ":" + Environment.GetEnvironmentVariable("PATH"));
            // Points history.Folder at the same folder the server stores into.
            history.Folder = Folder;
        }
    }

    /// <summary>
    /// xunit builds UploadTests anew for each test but shares one ImgHostrServer among all of them.
    /// </summary>
    public class UploadTests : IClassFixture<ImgHostrServer>
    {
        private readonly ImgHostrServer server;
        private readonly ProductLicense license;
        private readonly Bitmap snip = new Bitmap(420, 90);

        public UploadTests(ImgHostrServer server)
        {
            this.server = server;
            // Restored on every test because some tests point this at an unreachable URL.
            Settings.Default.imgHostrUrl = server.Url;
            Settings.Default.outputFolder = Path.GetTempPath();
            Settings.Default.autoCopyLink = true;
            Settings.Default.showInformationPanel = true;
            var product = new Get();
            license = new ProductLicenseManager(product.RSAPublicKey()).LoadLicense(product.ID().ToString() + product.Title());
            // The drawn text must match what OcrShowsTheTextOfTheSnip expects back, word for word.
            using (Graphics g = Graphics.FromImage(snip))
            {
                g.Clear(Color.White);
                g.DrawString("Hello OCR world", new Font(FontFamily.GenericSansSerif, 30), Brushes.Black, 10, 20);
            }
        }

        private frmUpload show(string share, string job)
        {
            // Mono posts every await continuation of a form to one control made on the first thread that made a
            // control; xunit runs each test on some pool thread, so move that control to this one, the form's,
            // as in the program where both are its one UI thread.
            Control here = new Control();
            here.CreateControl();
            // A private static field set by reflection; on a runtime without it GetField returns
            // null and SetValue throws NullReferenceException.
            typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, here);
            frmUpload form = new frmUpload(snip, share, license, job);
            form.Show();
            return form;
        }

        private static T find<T>(Form form, string name) where T : Control
        {
            // Searches all nested controls and takes the first match; it throws
            // IndexOutOfRangeException if none has that name.
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// What the browser stand-in stubs/bin/xdg-open was given.
        /// </summary>
        private static string opened()
        {
            string log = Environment.GetEnvironmentVariable("CALNEVIK_STUB_LOG") ?? "/tmp/calnevik-opened.log";
            // Returns "" until the stub has written, so Contains checks stay false while waitFor
            // keeps polling.
            return File.Exists(log) ? File.ReadAllText(log) : "";
        }

        private static void waitFor(Func<bool> done)
        {
            // Pumps messages every 20 ms for up to 30 seconds; the Assert below evaluates done
            // once more, so a timeout fails the test.
            for (DateTime end = DateTime.Now.AddSeconds(30); !done() && DateTime.Now < end; Thread.Sleep(20)) { Application.DoEvents(); }
            Assert.True(done());
        }

        [Fact]
        public void UploadShowsCopiesAndKeepsTheLinkWhileTheServerHoldsTheSnip()
        {
            frmUpload form = show("", "");
            TextBox link = find<TextBox>(form, "txtImgHostrLink");
            waitFor(() => link.Text != "");
            Assert.StartsWith(server.Url, link.Text);
            Assert.Equal(link.Text, Clipboard.GetText());
            // The upload must also be recorded remotely under the service name "ImgHostr".
            Assert.Contains(history.getRemote(), item => item.service == "ImgHostr" && item.url == link.Text);
            // Fetches the snip back over HTTP; its size must be the 420 by 90 it was drawn at.
            using (Bitmap stored = new Bitmap(new WebClient().OpenRead(link.Text)))
            {
                Assert.Equal(snip.Size, stored.Size);
            }
            form.Close();
        }

        [Fact]
        public void SnipInformationSavesAndShowsTheServersError()
        {
            // Login's reply has the form "apiKey:<key>", so removing the prefix leaves the key.
            Settings.Default.apiKey = new fst().Login("info@example.com", "secret").Replace("apiKey:", "");
            frmUpload form = show("", "");
            TextBox link = find<TextBox>(form, "txtImgHostrLink");
            waitFor(() => link.Text != "");
            find<TextBox>(form, "txtTitle").Text = "My title";
            find<RichTextBox>(form, "txtDescription").Text = "My description";
            Label status = find<Label>(form, "lblDetailsStatus");
            find<Button>(form, "btnSave").PerformClick();
            waitFor(() => status.Text == "Saved");
            Assert.Contains("My title", File.ReadAllText(Path.Combine(server.Folder, link.Text.Substring(server.Url.Length) + ".json")));

            // A key the server doesn't know must make the same Save show the login message.
            Settings.Default.apiKey = "unknown";
            find<Button>(form, "btnSave").PerformClick();
            waitFor(() => status.Text == "Please login and try again.");
            form.Close();
        }

        [Fact]
        public void LoginGivesTheApiKeyAndRefusesAWrongPassword()
        {
            string reply = new fst().Login("login@example.com", "right");
            Assert.StartsWith("apiKey:", reply);
            // A second login with the same credentials returns the same key.
            Assert.Equal(reply, new fst().Login("login@example.com", "right"));
            Assert.Equal("err:Wrong email or password", new fst().Login("login@example.com", "wrong"));
            // Left changed on purpose; the next test's constructor restores it.
            Settings.Default.imgHostrUrl = "http://127.0.0.1:1/";
            Assert.DoesNotContain("apiKey:", new fst().Login("login@example.com", "right"));
        }

        [Fact]
        public void QrShowsACodeOfTheSharedLink()
        {
            frmUpload form = show("qr", "");
            waitFor(() => Application.OpenForms.OfType<frmQR>().Any());
            frmQR qr = Application.OpenForms.OfType<frmQR>().First();
            // Decodes the QR image and compares it with the newest "ImgHostr Share" entry.
            Assert.Equal(history.getRemote().Last(item => item.service == "ImgHostr Share").url, new ZXing.BarcodeReader().Decode((Bitmap)qr.picQR.Image).Text);
            qr.Close();
            form.Close();
        }

        [Fact]
        public void OcrShowsTheTextOfTheSnip()
        {
            show("", "ocr");
            waitFor(() => Application.OpenForms.OfType<frmOCRText>().Any());
            frmOCRText text = Application.OpenForms.OfType<frmOCRText>().First();
            Assert.Equal("Hello OCR world", text.txtText.Text);
            text.Close();
        }

        [Fact]
        public void SearchByImageOpensTheSearchUrlOfTheStoredSnip()
        {
            show("", "searchbyimage:google");
            // The server URL must appear escaped inside the url parameter that the stub xdg-open
            // received.
            waitFor(() => opened().Contains("xdg-open https://lens.google.com/uploadbyurl?url=" + Uri.EscapeDataString(server.Url)));
        }

        [Fact]
        public void ShareOpensTheShareUrlOfTheUploadedLink()
        {
            frmUpload form = show("twitter", "");
            // Both the history and the stub log are checked again on every poll until they agree.
            waitFor(() => history.getRemote().Any(item => item.service == "ImgHostr Share" && opened().Contains(share.on("twitter", item.url))));
            form.Close();
        }

        [Fact]
        public void ShareUrlsCarryTheLink()
        {
            // escaped is link after Uri.EscapeDataString-style escaping: ':' becomes %3A, '/'
            // becomes %2F and the space becomes %20.
            string link = "http://127.0.0.1/a b.png", escaped = "http%3A%2F%2F127.0.0.1%2Fa%20b.png";
            Assert.Equal("https://www.facebook.com/sharer/sharer.php?u=" + escaped, share.on("facebook", link));
            Assert.Equal("https://twitter.com/intent/tweet?url=" + escaped, share.on("twitter", link));
            Assert.Equal("https://plus.google.com/share?url=" + escaped, share.on("google+", link));
            // Here the link is passed twice, as url and as media.
            Assert.Equal("https://pinterest.com/pin/create/button/?url=" + escaped + "&media=" + escaped, share.on("pinterest", link));
            Assert.Equal("https://www.linkedin.com/sharing/share-offsite/?url=" + escaped, share.on("linkedin", link));
        }

        [Fact]
        public void FailedUploadShowsTheRetryLabelAndRetryUploads()
        {
            Settings.Default.imgHostrUrl = "http://127.0.0.1:1/";
            frmUpload form = show("", "");
            Label status = find<Label>(form, "lblStatus");
            waitFor(() => status.Text == "Upload failed (click to retry)" && status.Visible);
            // Checks one second later that the retry label is still shown and has not disappeared
            // right after appearing.
            Thread.Sleep(1000);
            Application.DoEvents();
            Assert.True(status.Visible);

            // Restored before the click, so the retry can succeed.
            Settings.Default.imgHostrUrl = server.Url;
            // Label has no PerformClick, so the protected OnClick is invoked by reflection to
            // raise Click.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(status, new object[] { EventArgs.Empty });
            waitFor(() => find<TextBox>(form, "txtImgHostrLink").Text.StartsWith(server.Url));
            form.Close();
        }
    }
}
