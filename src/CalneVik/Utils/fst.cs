using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using CalneVik.Properties;

namespace CalneVik.Utils
{
    /// <summary>
    /// Client of ImgHostr, the product's own image host at Settings.imgHostrUrl. Every call sends
    /// the API key, "from", the version and the key in the query string, like save-video.php in
    /// frmUpload. A reply with a success status gives true and its text (link, OCR text or search
    /// URL); a failure gives false and the server's reply or the error message.
    /// </summary>
    public class fst
    {
        /// <summary>
        /// Returns "apiKey:&lt;key&gt;" on success, else the server's answer or the error.
        /// </summary>
        public string Login(string email, string password)
        {
            return send("login.php", null, new NameValueCollection { { "email", email }, { "password", password } }).Result.First().Value;
        }

        public Task<Dictionary<bool, string>> Upload(string path)
        {
            return send("upload.php", path, new NameValueCollection());
        }

        public Task<Dictionary<bool, string>> UploadGif(string path)
        {
            return send("upload-gif.php", path, new NameValueCollection());
        }

        public Task<Dictionary<bool, string>> OCR(string path)
        {
            return send("ocr.php", path, new NameValueCollection());
        }

        public Task<Dictionary<bool, string>> SearchByImage(string path, string service)
        {
            return send("search-by-image.php", path, new NameValueCollection { { "service", service } });
        }

        public Task<Dictionary<bool, string>> UploadInformation(string title, string description, string snipkey)
        {
            return send("save-information.php", null, new NameValueCollection { { "title", title }, { "description", description }, { "snipkey", snipkey } });
        }

        /// <summary>
        /// Posts the file (with values in the query string) or else the values as a form, on a
        /// pool thread, so that Login can wait for it from the UI thread.
        /// </summary>
        private Task<Dictionary<bool, string>> send(string page, string path, NameValueCollection values)
        {
            return Task.Run(() =>
            {
                try
                {
                    using (WebClient webClient = new WebClient() { Encoding = Encoding.UTF8 })
                    {
                        webClient.QueryString = new NameValueCollection { { "apikey", Settings.Default.apiKey }, { "from", "software" }, { "version", Application.ProductVersion }, { "key", Settings.Default.key } };
                        string url = Settings.Default.imgHostrUrl + page;
                        if (path != null)
                        {
                            webClient.QueryString.Add(values);
                        }
                        byte[] reply = path != null ? webClient.UploadFile(url, path) : webClient.UploadValues(url, values);
                        return new Dictionary<bool, string> { { true, Encoding.UTF8.GetString(reply) } };
                    }
                }
                catch (WebException ex) when (ex.Response != null)
                {
                    using (StreamReader reader = new StreamReader(ex.Response.GetResponseStream()))
                    {
                        return new Dictionary<bool, string> { { false, reader.ReadToEnd() } };
                    }
                }
                catch (Exception ex)
                {
                    return new Dictionary<bool, string> { { false, ex.Message } };
                }
            });
        }
    }

    public class Temp
    {
        /// <summary>
        /// A new empty folder in the temp folder, so that each job's copy keeps its own name.
        /// </summary>
        public string CreateFolder()
        {
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
        }
    }

    public class FileHelper { }

    public class OptemizeImage
    {
        /// <summary>
        /// With the optimize setting on, shrinks a PNG in place losslessly with optipng.
        /// </summary>
        public Task Optemize(string path)
        {
            if (!Settings.Default.optemizeImages || Path.GetExtension(path).ToLower() != ".png") { return Task.CompletedTask; }
            return Task.Run(() => Process.Start("optipng", "-quiet \"" + path + "\"").WaitForExit());
        }
    }

    /// <summary>
    /// ImgHostr's JSON error reply.
    /// </summary>
    public class Root { public string error { get; set; } }
}
