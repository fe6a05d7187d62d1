using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using CalneVik.Properties;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CalneVik.Utils
{
    /// <summary>
    /// What the uploaders share: the service address, the request bodies, and one call that turns
    /// the reply into the chain's result ({true: link} or {false: error text}).
    /// </summary>
    internal static class UploadHttp
    {
        private static readonly HttpClient client = new HttpClient();

        /// <summary>
        /// The real address, or its path and query on the uploadServicesAddress setting when that is
        /// set (a stand-in of the services).
        /// </summary>
        public static string Url(string real)
        {
            string local = Settings.Default.uploadServicesAddress;
            return local == "" ? real : local.TrimEnd('/') + new Uri(real).PathAndQuery;
        }

        public static Dictionary<bool, string> Result(bool success, string text)
        {
            return new Dictionary<bool, string> { { success, text } };
        }

        /// <summary>
        /// multipart/form-data with the text fields, then the file under fileField.
        /// </summary>
        public static MultipartFormDataContent Form(string path, string fileField, IEnumerable<KeyValuePair<string, string>> fields = null)
        {
            MultipartFormDataContent form = new MultipartFormDataContent();
            foreach (KeyValuePair<string, string> field in fields ?? new Dictionary<string, string>())
                form.Add(new StringContent(field.Value), field.Key);
            form.Add(new ByteArrayContent(File.ReadAllBytes(path)), fileField, Path.GetFileName(path));
            return form;
        }

        public static StringContent JsonBody(object value)
        {
            StringContent content = new StringContent(JsonConvert.SerializeObject(value));
            content.Headers.ContentType = new MediaTypeHeaderValue("application/json");
            return content;
        }

        /// <summary>
        /// Reads the string at a JSON path of the reply (null when it is not there).
        /// </summary>
        public static Func<string, string> Json(string jsonPath)
        {
            return body => (string)JObject.Parse(body).SelectToken(jsonPath);
        }

        /// <summary>
        /// Sends the request. A success reply from which link reads a link gives {true: link};
        /// anything else gives {false: the reply's text, or the failure's message}.
        /// </summary>
        public static async Task<Dictionary<bool, string>> Send(HttpMethod method, string url, HttpContent content, Func<string, string> link, string authorization = null)
        {
            string body = "";
            try
            {
                HttpRequestMessage request = new HttpRequestMessage(method, url) { Content = content };
                if (authorization != null)
                    request.Headers.TryAddWithoutValidation("Authorization", authorization);
                HttpResponseMessage response = await client.SendAsync(request).ConfigureAwait(false);
                body = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                if (response.IsSuccessStatusCode && link(body) is string found)
                    return Result(true, found);
            }
            catch (Exception e)
            {
                if (body == "")
                    body = e.Message;
            }
            return Result(false, body);
        }
    }

    /// <summary>
    /// Imgur API v3: anonymous image upload with the application's Client-ID.
    /// </summary>
    public class imgur
    {
        public Task<Dictionary<bool, string>> Upload(string path)
        {
            return UploadHttp.Send(HttpMethod.Post, UploadHttp.Url("https://api.imgur.com/3/image"), UploadHttp.Form(path, "image"),
                UploadHttp.Json("data.link"), "Client-ID " + Settings.Default.imgurApplicationID);
        }
    }

    /// <summary>
    /// ImgBB API v1 upload with the account's API key.
    /// </summary>
    public class imgbb
    {
        public Task<Dictionary<bool, string>> Upload(string path)
        {
            return UploadHttp.Send(HttpMethod.Post, UploadHttp.Url("https://api.imgbb.com/1/upload?key=" + Uri.EscapeDataString(Settings.Default.imgBBKey)),
                UploadHttp.Form(path, "image"), UploadHttp.Json("data.url"));
        }
    }

    /// <summary>
    /// ImageShack API v2 image upload with the API key; its direct link comes without a scheme.
    /// </summary>
    public class imgshack
    {
        public Task<Dictionary<bool, string>> Upload(string path)
        {
            return UploadHttp.Send(HttpMethod.Post, UploadHttp.Url("https://api.imageshack.com/v2/images"),
                UploadHttp.Form(path, "file", new Dictionary<string, string> { { "api_key", Settings.Default.imageShackApi } }),
                body => UploadHttp.Url("https://" + UploadHttp.Json("result.images[0].direct_link")(body)));
        }
    }

    /// <summary>
    /// Dropbox API v2: stores the file in the folder, then makes a shared link to it.
    /// </summary>
    public class dropbox
    {
        public async Task<Dictionary<bool, string>> Upload(string path)
        {
            string authorization = "Bearer " + Settings.Default.dropboxAccessToken;
            string target = ("/" + Settings.Default.dropboxFolder.Trim('/') + "/").Replace("//", "/") + Path.GetFileName(path);
            ByteArrayContent file = new ByteArrayContent(File.ReadAllBytes(path));
            file.Headers.ContentType = new MediaTypeHeaderValue("application/octet-stream");
            file.Headers.Add("Dropbox-API-Arg", JsonConvert.SerializeObject(new { path = target, mode = "add", autorename = true },
                new JsonSerializerSettings { StringEscapeHandling = StringEscapeHandling.EscapeNonAscii }));
            Dictionary<bool, string> stored = await UploadHttp.Send(HttpMethod.Post, UploadHttp.Url("https://content.dropboxapi.com/2/files/upload"), file,
                UploadHttp.Json("path_display"), authorization);
            if (!stored.First().Key)
                return stored;
            return await UploadHttp.Send(HttpMethod.Post, UploadHttp.Url("https://api.dropboxapi.com/2/sharing/create_shared_link_with_settings"),
                UploadHttp.JsonBody(new { path = stored.First().Value }), UploadHttp.Json("url"), authorization);
        }
    }

    /// <summary>
    /// FTP: stores the file under ftpAddress; the link is ftpFinalUrl with the file's name.
    /// </summary>
    public class ftp
    {
        public Dictionary<bool, string> Upload(string path)
        {
            try
            {
                string name = Path.GetFileName(path);
                using (WebClient client = new WebClient { Credentials = new NetworkCredential(Settings.Default.ftpUsername, Settings.Default.ftpPassword) })
                    client.UploadFile(Settings.Default.ftpAddress.TrimEnd('/') + "/" + name, WebRequestMethods.Ftp.UploadFile, path);
                return UploadHttp.Result(true, Settings.Default.ftpFinalUrl.Replace("{filename}", name));
            }
            catch (Exception e)
            {
                return UploadHttp.Result(false, e.Message);
            }
        }
    }

    /// <summary>
    /// Own web service: a multipart POST of the file under webrequestPostName with the name=value
    /// lines of additionalParamsFile; the link is webrequestFinalUrl with the file's name.
    /// </summary>
    public class webrequest
    {
        public Dictionary<bool, string> Upload(string path)
        {
            try
            {
                string paramsFile = Settings.Default.additionalParamsFile;
                var fields = (File.Exists(paramsFile) ? File.ReadAllLines(paramsFile) : new string[0])
                    .Where(line => line.Contains("=")).Select(line => line.Split(new[] { '=' }, 2))
                    .Select(pair => new KeyValuePair<string, string>(pair[0].Trim(), pair[1].Trim()));
                return UploadHttp.Send(HttpMethod.Post, Settings.Default.webrequestAddress, UploadHttp.Form(path, Settings.Default.webrequestPostName, fields),
                    body => Settings.Default.webrequestFinalUrl.Replace("{filename}", Path.GetFileName(path))).Result;
            }
            catch (Exception e)
            {
                return UploadHttp.Result(false, e.Message);
            }
        }
    }
}
