using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Linq;
using CalneVik.Properties;
using Newtonsoft.Json.Linq;

namespace CalneVik.Utils
{
    /// <summary>
    /// Flickr: upload with OAuth 1.0a (the token that AuthForm got), then the photo's original-size
    /// address from flickr.photos.getSizes.
    /// </summary>
    public class flickr
    {
        public async Task<Dictionary<bool, string>> Upload(string path)
        {
            string upload = "https://up.flickr.com/services/upload/", token = Settings.Default.flickrToken, secret = Settings.Default.flickrTokenSecret;
            Dictionary<bool, string> photo = await UploadHttp.Send(HttpMethod.Post, UploadHttp.Url(upload),
                UploadHttp.Form(path, "photo", Sign("POST", upload, new Dictionary<string, string> { { "is_public", Settings.Default.flickrPrivate ? "0" : "1" } }, token, secret)),
                body => XDocument.Parse(body).Root.Element("photoid")?.Value);
            if (!photo.First().Key)
                return photo;
            return await UploadHttp.Send(HttpMethod.Get, Signed("https://api.flickr.com/services/rest/", new Dictionary<string, string>
                { { "method", "flickr.photos.getSizes" }, { "photo_id", photo.First().Value }, { "format", "json" }, { "nojsoncallback", "1" } }, token, secret),
                null, body => (string)JObject.Parse(body)["sizes"]["size"].Last["source"]);
        }

        /// <summary>
        /// The address of a signed GET: the service address with the OAuth fields in its query.
        /// </summary>
        internal static string Signed(string url, Dictionary<string, string> args, string token, string secret)
        {
            return UploadHttp.Url(url) + "?" + string.Join("&", Sign("GET", url, args, token, secret).Select(p => p.Key + "=" + Uri.EscapeDataString(p.Value)));
        }

        /// <summary>
        /// The request's fields with the OAuth 1.0a ones and their HMAC-SHA1 signature (RFC 5849),
        /// signed with the API key and secret and the given token ("" before there is one). Fields in
        /// args take the place of the generated ones.
        /// </summary>
        internal static SortedDictionary<string, string> Sign(string method, string url, Dictionary<string, string> args, string token, string secret)
        {
            SortedDictionary<string, string> fields = new SortedDictionary<string, string>(StringComparer.Ordinal)
            {
                { "oauth_consumer_key", Settings.Default.flickrAPIKey },
                { "oauth_nonce", Guid.NewGuid().ToString("N") },
                { "oauth_signature_method", "HMAC-SHA1" },
                { "oauth_timestamp", ((long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds).ToString() },
                { "oauth_version", "1.0" },
            };
            if (token != "")
                fields["oauth_token"] = token;
            foreach (KeyValuePair<string, string> arg in args)
                fields[arg.Key] = arg.Value;
            string text = method + "&" + Uri.EscapeDataString(url) + "&"
                + Uri.EscapeDataString(string.Join("&", fields.Select(p => Uri.EscapeDataString(p.Key) + "=" + Uri.EscapeDataString(p.Value))));
            string key = Uri.EscapeDataString(Settings.Default.flickrAPISecret) + "&" + Uri.EscapeDataString(secret);
            using (HMACSHA1 hmac = new HMACSHA1(Encoding.ASCII.GetBytes(key)))
                fields["oauth_signature"] = Convert.ToBase64String(hmac.ComputeHash(Encoding.ASCII.GetBytes(text)));
            return fields;
        }
    }
}
