/*
 * Runs each uploader against a local server process that the xUnit class fixture starts once for
 * the class, with every service address and credential in the settings pointed at it. Each test
 * instance writes 512 bytes of a fixed pattern as a snip file in its own temporary folder, and
 * AssertLink checks that an upload reports success and that its link serves back exactly those
 * bytes. Further tests cover the Google Drive token refresh and consent page, a web request that
 * carries extra fields read from a file, error replies, S3 bucket creation, FTP through a
 * pyftpdlib process, the upload window's chain under the refused licence, and the Flickr OAuth 1
 * signature.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Activatar;
using CalneVik.Classes;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using CalneVik.Properties;
using CalneVik.Utils;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Auth.OAuth2.Responses;
using Google.Apis.Util.Store;
using Xunit;

namespace CalneVik.Tests
{
    /// <summary>
    /// Runs the stand-in of the chain's services (stubs/UploadServices/server.py) on a free port of 127.0.0.1.
    /// </summary>
    public class UploadServicesServer : StandInServer
    {
        /// <summary>
        /// The credentials the server accepts. Other values, as in the error test, get error
        /// replies.
        /// </summary>
        public const string Key = "stub-key", Token = "stub-token", Secret = "stub-secret";

        public UploadServicesServer() : base("stubs/UploadServices/server.py", "") { }
    }

    /// <summary>
    /// Each uploader of the chain against the local stand-in of its service (FTP: Debian's pyftpdlib).
    /// </summary>
    public class UploadChainTests : IClassFixture<UploadServicesServer>
    {
        private readonly string url;
        /// <summary>
        /// A new folder for each test, since xUnit builds the class once per test.
        /// </summary>
        private readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
        private readonly string snip;
        /// <summary>
        /// The byte cast wraps at 256, so i = 40 gives 280 - 256 = 24. The content is no real
        /// image; uploads carry it unchanged and AssertLink compares it byte for byte.
        /// </summary>
        private readonly byte[] data = Enumerable.Range(0, 512).Select(i => (byte)(i * 7)).ToArray();

        public UploadChainTests(UploadServicesServer server)
        {
            // The fixture's base class provides the address of the running server.
            url = server.Url;
            snip = Path.Combine(folder, "snip 1.png");
            File.WriteAllBytes(snip, data);
            Settings s = Settings.Default;
            s.uploadServicesAddress = url;
            s.imgurApplicationID = s.imgBBKey = s.imageShackApi = s.flickrAPIKey = s.s3AccessKey = UploadServicesServer.Key;
            s.dropboxAccessToken = s.flickrToken = UploadServicesServer.Token;
            s.flickrAPISecret = s.flickrTokenSecret = s.s3SecretKey = UploadServicesServer.Secret;
            s.dropboxFolder = "Snips";
            s.s3Bucket = "snips";
        }

        private void AssertLink(Dictionary<bool, string> result)
        {
            // The first entry's key is success and its value is the link, which doubles as the
            // failure message should the assert fail.
            Assert.True(result.First().Key, result.First().Value);
            using (WebClient client = new WebClient())
                Assert.Equal(data, client.DownloadData(result.First().Value));
        }

        [Fact]
        public async Task ImgurImgBBImageShackDropboxFlickrReturnTheirLinks()
        {
            AssertLink(await new imgur().Upload(snip));
            AssertLink(await new imgbb().Upload(snip));
            AssertLink(await new imgshack().Upload(snip));
            AssertLink(await new dropbox().Upload(snip));
            AssertLink(await new flickr().Upload(snip));
        }

        [Fact]
        public async Task GoogleDriveRefreshesItsTokenThenUploads()
        {
            // The client secret is the JSON of an "installed" application, holding the server's
            // key and secret.
            Settings.Default.googledriveClientSecret = "{\"installed\": {\"client_id\": \"" + UploadServicesServer.Key + "\", \"client_secret\": \"" + UploadServicesServer.Secret + "\"}}";
            Settings.Default.googledriveEmail = "user@example.com";
            // The token was issued two hours ago and lasts one hour, so it is expired and the
            // upload has to use the refresh token first.
            await new FileDataStore(GoogleWebAuthorizationBroker.Folder).StoreAsync("user@example.com",
                new TokenResponse { AccessToken = "expired", RefreshToken = UploadServicesServer.Token, ExpiresInSeconds = 3600, IssuedUtc = DateTime.UtcNow.AddHours(-2) });
            AssertLink(await new googledrive().Upload(snip));
        }

        [Fact]
        public async Task GoogleDriveWithNoStoredTokenOpensTheConsentPage()
        {
            // The log records the command the program runs to open the browser.
            string log = OutputTests.StubLog();
            Settings.Default.googledriveClientSecret = "{\"installed\": {\"client_id\": \"" + UploadServicesServer.Key + "\", \"client_secret\": \"" + UploadServicesServer.Secret + "\"}}";
            Settings.Default.googledriveEmail = "new@example.com";
            // Not awaited yet, since the upload waits for the consent answer.
            Task<Dictionary<bool, string>> upload = new googledrive().Upload(snip);
            OutputTests.WaitFor(() => File.ReadAllText(log) != "");
            string consent = File.ReadAllText(log).Trim();
            Assert.StartsWith("xdg-open " + url.TrimEnd('/') + "/o/oauth2/v2/auth?", consent);
            Assert.Contains("client_id=" + UploadServicesServer.Key, consent);
            // The user declines: the browser is sent back to the program's own receiver.
            string back = Uri.UnescapeDataString(System.Text.RegularExpressions.Regex.Match(consent, "redirect_uri=([^&]+)").Groups[1].Value);
            using (WebClient client = new WebClient())
                client.DownloadString(back + "?error=access_denied");
            Assert.False((await upload).First().Key);
        }

        [Fact]
        public void WebServicePostsTheFileWithTheExtraFields()
        {
            string extra = Path.Combine(folder, "params.txt");
            // Each line splits at its first '=' and spaces around the parts are trimmed, so "album
            // = snips" gives album → snips and "key=value=1" gives key → value=1.
            File.WriteAllText(extra, "album = snips\nkey=value=1\n");
            Settings.Default.additionalParamsFile = extra;
            Settings.Default.webrequestAddress = url + "upload.php";
            Settings.Default.webrequestPostName = "image";
            // {filename} in the final address is replaced with the uploaded file's name.
            Settings.Default.webrequestFinalUrl = url + "files/{filename}";
            AssertLink(new webrequest().Upload(snip));
            using (WebClient client = new WebClient())
                Assert.Contains("\"album\": \"snips\", \"key\": \"value=1\"", client.DownloadString(url + "last-fields"));
        }

        [Fact]
        public void HttpErrorRepliesComeBackAsTheError()
        {
            Settings.Default.imgurApplicationID = "wrong";
            // .Result blocks on the task, and the [false] index throws unless a failure entry
            // exists.
            Assert.Contains("Invalid client_id", new imgur().Upload(snip).Result[false]);
            Settings.Default.flickrToken = "wrong";
            Assert.Contains("Invalid auth token", new flickr().Upload(snip).Result[false]);
            // Nothing listens on port 1, so the connection fails, and that comes back as a false
            // result rather than an exception.
            Settings.Default.uploadServicesAddress = "http://127.0.0.1:1";
            Assert.False(new dropbox().Upload(snip).Result.First().Key);
        }

        [Fact]
        public async Task S3CreatesTheBucketThenUploads()
        {
            // Before the bucket exists, the upload fails.
            Assert.False((await new s3().Upload(snip)).First().Key);
            // CreateBucket gives 2 when it creates the bucket, 1 when the bucket already exists,
            // and 0 when the key is refused.
            Assert.Equal(2, await new s3().CreateBucket());
            Assert.Equal(1, await new s3().CreateBucket());
            AssertLink(await new s3().Upload(snip));
            Settings.Default.s3AccessKey = "wrong";
            Assert.Contains("Access Key", (await new s3().Upload(snip))[false]);
            Assert.Equal(0, await new s3().CreateBucket());
        }

        [Fact]
        public void FtpUploadsToTheServerAndBuildsTheLink()
        {
            // Binding to port 0 and stopping at once frees a port number for the FTP server.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            string served = Directory.CreateDirectory(Path.Combine(folder, "ftp")).FullName;
            // The server runs with user "snip", password "secret", write permission and the served
            // folder as its root.
            using (Process server = Process.Start(new ProcessStartInfo("/usr/bin/python3", $"-m pyftpdlib -i 127.0.0.1 -p {port} -u snip -P secret -w -d \"{served}\"") { UseShellExecute = false, RedirectStandardError = true }))
            {
                // Polls for up to 50 × 100 ms, five seconds, until the server accepts connections.
                for (int i = 0; i < 50 && !Listening(port); i++)
                    Thread.Sleep(100);
                Settings.Default.ftpAddress = $"ftp://127.0.0.1:{port}/";
                Settings.Default.ftpUsername = "snip";
                Settings.Default.ftpPassword = "secret";
                // The final address is a file URI of the served folder, so WebClient reads the
                // uploaded file straight from disk.
                Settings.Default.ftpFinalUrl = new Uri(served).AbsoluteUri + "/{filename}";
                AssertLink(new ftp().Upload(snip));
                Settings.Default.ftpPassword = "wrong";
                // A wrong password gives a false result.
                Assert.False(new ftp().Upload(snip).First().Key);
                server.Kill();
            }
        }

        private static bool Listening(int port)
        {
            // A connection that succeeds means something listens on the port.
            try { using (new TcpClient("127.0.0.1", port)) return true; }
            catch (SocketException) { return false; }
        }

        [Fact]
        public void ChainRunsS3AfterImgHostrWithTheRefusedLicenceAndSkipsTheGatedStages()
        {
            history.Folder = folder;
            // Nothing listens on port 1, so the ImgHostr stage fails and the chain must go on to
            // S3.
            Settings.Default.imgHostrUrl = "http://127.0.0.1:1/";
            Settings.Default.outputFolder = folder + "/";
            Settings.Default.s3Upload = Settings.Default.imgurUpload = true;
            Settings.Default.s3Bucket = "chain";
            // The bucket has to exist before the chain's S3 upload.
            new s3().CreateBucket().Wait();
            var product = new Get();
            // This is the licence that LicenceStandInRefuses shows to be refused.
            frmUpload form = new frmUpload(new Bitmap(40, 30), "", new ProductLicenseManager(product.RSAPublicKey()).LoadLicense(product.ID().ToString() + product.Title()), "");
            form.Show();
            // Pumps messages for up to 30 seconds, until the history holds an S3 entry.
            for (DateTime end = DateTime.Now.AddSeconds(30); !history.getRemote().Any(item => item.service == "S3") && DateTime.Now < end; Thread.Sleep(20))
                Application.DoEvents();
            string link = history.getRemote().Single(item => item.service == "S3").url;
            Assert.StartsWith(url + "chain/", link);
            ((ToolStripMenuItem)typeof(frmUpload).GetField("copyS3LinkToolStripMenuItem1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).PerformClick();
            Assert.Equal(link, Clipboard.GetText());
            // imgurUpload was on, yet no Imgur entry appears, because that stage is gated by the
            // licence.
            Assert.DoesNotContain(history.getRemote(), item => item.service == "Imgur");
            form.Close();
        }

        [Fact]
        public void FlickrSignatureFollowsOAuth1()
        {
            // The worked example of an HMAC-SHA1 request signature from Twitter's OAuth 1.0a documentation.
            Settings.Default.flickrAPIKey = "xvz1evFS4wEEPTGEFPHBog";
            Settings.Default.flickrAPISecret = "kAzPIfP79Ty20p7aeg5IA8N2EOpkZ0VliBBeS8T7aCc";
            var fields = flickr.Sign("POST", "https://api.twitter.com/1.1/statuses/update.json", new Dictionary<string, string>
            {
                { "include_entities", "true" }, { "status", "Hello Ladies + Gentlemen, a signed OAuth request!" },
                { "oauth_nonce", "kYjzVBB8Y0ZFabxSWbWovY3uYSQ2pTgmZeNu2VS4cg" }, { "oauth_timestamp", "1318622958" },
            }, "370773112-GmHxMAgYyLbNEtIKZeRNFsMKPR9EyMZeS9weJAEb", "LswwdoUaIvS8ltyTt5jkRh4J50vUPVVHtR2YPi5kE");
            // Sign returns the signed field set. The expected value checks parameter sorting,
            // percent-encoding and the HMAC-SHA1 key made from the consumer secret and token
            // secret joined with '&'.
            Assert.Equal("hCtSmYh+iHYCEqBWrE7C7hYmtUk=", fields["oauth_signature"]);
        }
    }
}
