/*
 * Uploads a local file to Google Drive and returns a public download link. Upload first gets an
 * OAuth access token through Google.Apis.Auth using the stored client secret. It then posts the
 * file's metadata and bytes as one multipart/related request, and finally gives anyone reader
 * permission on the new file id. Each step reports through UploadHttp, and the first entry's key
 * marks success; a failure stops the later steps.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using CalneVik.Properties;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Auth.OAuth2.Flows;
using Newtonsoft.Json.Linq;

namespace CalneVik.Utils
{
    /// <summary>
    /// Google Drive API v3: OAuth with the client secret (Google.Apis.Auth keeps the token of the
    /// account named by googledriveEmail), a multipart upload into googleDriveFolder, then a reader
    /// permission for anyone so that the download link is public.
    /// </summary>
    public class googledrive
    {
        /// <summary>
        /// Google's flow on the service address.
        /// </summary>
        private class Initializer : GoogleAuthorizationCodeFlow.Initializer
        {
            public Initializer() : base(UploadHttp.Url(GoogleAuthConsts.OidcAuthorizationUrl), UploadHttp.Url(GoogleAuthConsts.OidcTokenUrl), UploadHttp.Url(GoogleAuthConsts.RevokeTokenUrl)) { }
        }

        /// <summary>
        /// Google's local consent receiver, opening the consent page as the program's other links are opened.
        /// </summary>
        private class Receiver : LocalServerCodeReceiver
        {
            protected override bool OpenBrowser(string url)
            {
                Information.Open(url);
                return true;
            }
        }

        public async Task<Dictionary<bool, string>> Upload(string path)
        {
            string token;
            try
            {
                // The drive.file scope only reaches files this app creates or opens.
                // googledriveEmail is the user key under which the token is stored and reused, and
                // Receiver handles first-time consent.
                UserCredential credential = await GoogleWebAuthorizationBroker.AuthorizeAsync(new Initializer
                {
                    ClientSecrets = GoogleClientSecrets.FromStream(new MemoryStream(Encoding.UTF8.GetBytes(Settings.Default.googledriveClientSecret))).Secrets,
                }, new[] { "https://www.googleapis.com/auth/drive.file" }, Settings.Default.googledriveEmail, CancellationToken.None, null, new Receiver());
                token = await credential.GetAccessTokenForRequestAsync();
            }
            catch (Exception e)
            {
                // Failures in parsing the secret, in consent or in getting the token all end the
                // upload with the exception's message.
                return UploadHttp.Result(false, e.Message);
            }
            JObject metadata = new JObject { ["name"] = Path.GetFileName(path) };
            // When the folder setting is empty, parents is left out, so Drive places the file in
            // the root of My Drive.
            if (Settings.Default.googleDriveFolder != "")
                metadata["parents"] = new JArray(Settings.Default.googleDriveFolder);
            ByteArrayContent media = new ByteArrayContent(File.ReadAllBytes(path));
            // The type comes from the extension, so every file is sent as an image: "Shot.JPG"
            // gives "jpg", which becomes image/jpeg, and "a.png" becomes image/png.
            string type = Path.GetExtension(path).TrimStart('.').ToLower();
            media.Headers.ContentType = new MediaTypeHeaderValue("image/" + (type == "jpg" ? "jpeg" : type));
            // The metadata part must come before the media part for Drive's multipart upload.
            MultipartContent body = new MultipartContent("related") { UploadHttp.JsonBody(metadata), media };
            // fields=id,webContentLink limits the reply to the id needed for the permission call
            // and the link returned at the end.
            Dictionary<bool, string> stored = await UploadHttp.Send(HttpMethod.Post,
                UploadHttp.Url("https://www.googleapis.com/upload/drive/v3/files?uploadType=multipart&fields=id,webContentLink"), body, reply => reply, "Bearer " + token);
            if (!stored.First().Key)
                return stored;
            JObject file = JObject.Parse(stored.First().Value);
            // The permission reply itself is discarded; on success, the webContentLink from the
            // upload reply becomes the result.
            return await UploadHttp.Send(HttpMethod.Post, UploadHttp.Url("https://www.googleapis.com/drive/v3/files/" + file["id"] + "/permissions"),
                UploadHttp.JsonBody(new { role = "reader", type = "anyone" }), reply => (string)file["webContentLink"], "Bearer " + token);
        }
    }
}
