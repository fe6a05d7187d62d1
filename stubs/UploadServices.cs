// Stand-in for the upload chain's services (Imgur, ImgBB, ImageShack, Dropbox, Flickr with its OAuth steps, Google Drive with
// Google's token endpoint, Amazon S3 and a web service): one HTTP server on 127.0.0.1 for the uploadServicesAddress setting.
// It takes only its own credentials, stores each uploaded file and answers with the file's link the way each service does.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json;

namespace CalneVik.Stubs
{
    public class UploadServices : IDisposable
    {
        /// <summary>The only key, token and secret the stand-in accepts, and Flickr's verifier code.</summary>
        public const string Key = "stub-key", Token = "stub-token", Secret = "stub-secret", Code = "123-456-789";
        public readonly string Address;
        /// <summary>Stored files by the path they are served under.</summary>
        public readonly Dictionary<string, byte[]> Files = new Dictionary<string, byte[]>();
        /// <summary>The text fields of the last web-service upload.</summary>
        public Dictionary<string, string> LastFields;
        private readonly HashSet<string> buckets = new HashSet<string>();
        private readonly HttpListener listener = new HttpListener();
        private static readonly Encoding bytes = Encoding.GetEncoding("ISO-8859-1");

        public UploadServices(int port = 0)
        {
            if (port == 0)
            {
                TcpListener free = new TcpListener(IPAddress.Loopback, 0);
                free.Start();
                port = ((IPEndPoint)free.LocalEndpoint).Port;
                free.Stop();
            }
            Address = "http://127.0.0.1:" + port;
            listener.Prefixes.Add(Address + "/");
            listener.Start();
            Serve();
        }

        public void Dispose()
        {
            listener.Close();
        }

        private async void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try { context = await listener.GetContextAsync(); }
                catch (Exception) { return; }
                HttpListenerResponse response = context.Response;
                string[] answer;
                try { answer = Answer(context.Request); }
                catch (Exception e) { answer = new[] { "500", e.Message }; }
                byte[] data = answer.Length > 2 ? Files[answer[2]] : Encoding.UTF8.GetBytes(answer[1]);
                response.StatusCode = int.Parse(answer[0]);
                response.ContentLength64 = data.Length;
                response.OutputStream.Write(data, 0, data.Length);
                response.Close();
            }
        }

        /// <summary>{status, reply text}, or {"200", "", path} for a stored file.</summary>
        private string[] Answer(HttpListenerRequest r)
        {
            string path = Uri.UnescapeDataString(r.Url.AbsolutePath), body, auth = r.Headers["Authorization"] ?? "";
            using (StreamReader reader = new StreamReader(r.InputStream, bytes))
                body = reader.ReadToEnd();
            Dictionary<string, string> fields = r.QueryString.AllKeys.Where(k => k != null).ToDictionary(k => k, k => r.QueryString[k]);
            List<string[]> parts = Parts(body, r.ContentType ?? "");
            foreach (string[] part in parts.Where(p => Header(p[0], "filename") == null && Header(p[0], "name") != null))
                fields[Header(part[0], "name")] = part[1];
            string[] file = parts.FirstOrDefault(p => Header(p[0], "filename") != null);
            if ((r.ContentType ?? "").StartsWith("application/x-www-form-urlencoded"))
                foreach (string pair in body.Split('&').Where(p => p.Contains("=")))
                    fields[pair.Split('=')[0]] = Uri.UnescapeDataString(pair.Split('=')[1]);
            string value(string name) => fields.TryGetValue(name, out string v) ? v : null;
            string bearer = auth == "Bearer " + Token ? null : "{\"error_summary\": \"invalid_access_token/\", \"error\": {\".tag\": \"invalid_access_token\"}}";
            bool flickr = value("oauth_consumer_key") == Key && value("oauth_signature") != null;

            if (r.HttpMethod == "GET" && Files.ContainsKey(path))
                return new[] { "200", "", path };
            switch (path)
            {
                case "/3/image":
                    if (auth != "Client-ID " + Key)
                        return new[] { "403", "{\"data\": {\"error\": \"Invalid client_id\", \"request\": \"/3/image\", \"method\": \"POST\"}, \"success\": false, \"status\": 403}" };
                    return Json(new { data = new { link = Store(file) }, success = true, status = 200 });
                case "/1/upload":
                    if (value("key") != Key)
                        return new[] { "400", "{\"status_code\": 400, \"error\": {\"message\": \"Invalid API v1 key.\", \"code\": 100}, \"status_txt\": \"Bad Request\"}" };
                    return Json(new { data = new { url = Store(file) }, success = true, status = 200 });
                case "/v2/images":
                    if (value("api_key") != Key)
                        return new[] { "200", "{\"success\": false, \"error\": {\"error_code\": 2, \"error_message\": \"Invalid API key\"}}" };
                    return Json(new { success = true, result = new { images = new[] { new { direct_link = Store(file).Substring(7) } } } });
                case "/2/files/upload":
                    if (bearer != null)
                        return new[] { "401", bearer };
                    string target = (string)JsonConvert.DeserializeObject<Dictionary<string, object>>(r.Headers["Dropbox-API-Arg"])["path"];
                    Store(new[] { "filename=" + target.Split('/').Last(), body });
                    return Json(new { name = target.Split('/').Last(), path_display = target, id = "id:" + Files.Count });
                case "/2/sharing/create_shared_link_with_settings":
                    if (bearer != null)
                        return new[] { "401", bearer };
                    return Json(new { url = Address + "/files/" + JsonConvert.DeserializeObject<Dictionary<string, string>>(body)["path"].Split('/').Last() + "?dl=0" });
                case "/services/oauth/request_token":
                    return flickr ? new[] { "200", "oauth_callback_confirmed=true&oauth_token=request-token&oauth_token_secret=request-secret" } : new[] { "401", "oauth_problem=consumer_key_unknown" };
                case "/services/oauth/authorize":
                    return new[] { "200", "Enter this code in the application: " + Code };
                case "/services/oauth/access_token":
                    return flickr && value("oauth_token") == "request-token" && value("oauth_verifier") == Code
                        ? new[] { "200", "fullname=Stub&oauth_token=" + Token + "&oauth_token_secret=" + Secret + "&user_nsid=1%40N00&username=stub" }
                        : new[] { "401", "oauth_problem=token_rejected" };
                case "/services/upload/":
                    if (!flickr || value("oauth_token") != Token)
                        return new[] { "200", "<?xml version=\"1.0\" encoding=\"utf-8\" ?>\n<rsp stat=\"fail\">\n\t<err code=\"98\" msg=\"Invalid auth token\" />\n</rsp>" };
                    return new[] { "200", "<?xml version=\"1.0\" encoding=\"utf-8\" ?>\n<rsp stat=\"ok\">\n<photoid>" + Store(file).Split('/').Last() + "</photoid>\n</rsp>" };
                case "/services/rest/":
                    if (!flickr || value("oauth_token") != Token || !Files.ContainsKey("/files/" + value("photo_id")))
                        return Json(new { stat = "fail", code = 1, message = "Photo not found" });
                    return Json(new { sizes = new { size = new[] { new { label = "Original", source = Address + "/files/" + value("photo_id") } } }, stat = "ok" });
                case "/token":
                    if (value("client_id") != Key || value("client_secret") != Secret || value("refresh_token") != Token)
                        return new[] { "401", "{\"error\": \"invalid_client\", \"error_description\": \"Unauthorized\"}" };
                    return Json(new { access_token = Token, expires_in = 3599, token_type = "Bearer" });
                case "/upload/drive/v3/files":
                    if (bearer != null || value("uploadType") != "multipart")
                        return new[] { "401", "{\"error\": {\"code\": 401, \"message\": \"Request had invalid authentication credentials.\"}}" };
                    string name = (string)JsonConvert.DeserializeObject<Dictionary<string, object>>(parts[0][1])["name"];
                    return Json(new { id = Store(new[] { "filename=" + name, parts[1][1] }).Split('/').Last(), webContentLink = Address + "/files/" + name });
            }
            if (path.StartsWith("/drive/v3/files/") && path.EndsWith("/permissions"))
                return bearer != null ? new[] { "401", bearer } : Json(new { kind = "drive#permission", id = "anyoneWithLink", type = "anyone", role = "reader" });
            if (r.HttpMethod == "POST")
            {
                LastFields = fields;
                Store(file);
                return new[] { "200", "OK" };
            }
            return S3(r.HttpMethod, path, auth, (r.Headers["Content-Encoding"] ?? "").Contains("aws-chunked") ? Unchunk(body) : body);
        }

        /// <summary>Amazon S3, path-style: create a bucket, read its ACL (whether it exists), put an object.</summary>
        private string[] S3(string method, string path, string auth, string body)
        {
            string bucket = path.Split('/')[1], error = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<Error><Code>{0}</Code><Message>{1}</Message></Error>";
            if (!auth.Contains("Credential=" + Key + "/"))
                return new[] { "403", string.Format(error, "InvalidAccessKeyId", "The AWS Access Key Id you provided does not exist in our records.") };
            if (method == "PUT" && path.TrimEnd('/') == "/" + bucket)
                return buckets.Add(bucket) ? new[] { "200", "" } : new[] { "409", string.Format(error, "BucketAlreadyOwnedByYou", "Your previous request to create the named bucket succeeded and you already own it.") };
            if (!buckets.Contains(bucket))
                return new[] { "404", string.Format(error, "NoSuchBucket", "The specified bucket does not exist") };
            if (method == "PUT")
                Files[Uri.UnescapeDataString(path)] = bytes.GetBytes(body);
            return new[] { "200", method == "PUT" ? "" : "<AccessControlPolicy><Owner><ID>stub</ID></Owner><AccessControlList /></AccessControlPolicy>" };
        }

        /// <summary>The data of an aws-chunked body: chunks of "hex size[;chunk-signature=...]" CRLF data CRLF, until size 0.</summary>
        private static string Unchunk(string body)
        {
            StringBuilder data = new StringBuilder();
            for (int at = 0, line, size; (size = Convert.ToInt32(body.Substring(at, (line = body.IndexOf("\r\n", at)) - at).Split(';')[0], 16)) > 0; at = line + 4 + size)
                data.Append(body, line + 2, size);
            return data.ToString();
        }

        private string Store(string[] part)
        {
            string path = "/files/" + Header(part[0], "filename");
            Files[path] = bytes.GetBytes(part[1]);
            return Address + path;
        }

        private static string[] Json(object value)
        {
            return new[] { "200", JsonConvert.SerializeObject(value) };
        }

        /// <summary>A parameter of a part's Content-Disposition header, quoted or not.</summary>
        private static string Header(string headers, string name)
        {
            Match m = Regex.Match(headers, @"\b" + name + "=\"?([^\";\r\n]+)");
            return m.Success ? m.Groups[1].Value : null;
        }

        /// <summary>The parts of a multipart body as {headers, content}.</summary>
        private static List<string[]> Parts(string body, string contentType)
        {
            string boundary = Header(contentType, "boundary");
            if (boundary == null)
                return new List<string[]>();
            return body.Split(new[] { "--" + boundary }, StringSplitOptions.None).Skip(1).Where(p => !p.StartsWith("--"))
                .Select(p => p.Substring(2, p.Length - 4).Split(new[] { "\r\n\r\n" }, 2, StringSplitOptions.None)).ToList();
        }
    }
}
