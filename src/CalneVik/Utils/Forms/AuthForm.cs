using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;
using CalneVik.Properties;

namespace CalneVik.Utils.Forms
{
    /// <summary>
    /// Flickr's OAuth 1.0a authorisation: gets a request token, opens Flickr's authorise page in the
    /// browser, and trades the code that page shows for the access token kept in the settings.
    /// </summary>
    public class AuthForm : Form
    {
        private readonly Label lblStatus = new Label { Dock = DockStyle.Top, Height = 40, Text = "Asking Flickr for a request token..." };
        private readonly TextBox txtCode = new TextBox { Dock = DockStyle.Top };
        private readonly Button btnConnect = new Button { Dock = DockStyle.Top, Text = "Connect", Enabled = false };
        private string requestToken, requestSecret;

        public AuthForm()
        {
            Text = "Connect Flickr";
            ClientSize = new Size(360, 90);
            Controls.AddRange(new Control[] { btnConnect, txtCode, lblStatus });
            Load += (s, e) => RequestToken();
            btnConnect.Click += (s, e) => AccessToken();
        }

        private void RequestToken()
        {
            Dictionary<string, string> reply = Call("https://www.flickr.com/services/oauth/request_token", "oauth_callback", "oob", "", "");
            if (reply == null)
                return;
            requestToken = reply["oauth_token"];
            requestSecret = reply["oauth_token_secret"];
            Information.Open(UploadHttp.Url("https://www.flickr.com/services/oauth/authorize") + "?perms=write&oauth_token=" + Uri.EscapeDataString(requestToken));
            lblStatus.Text = "Allow access in the browser, then enter the code that Flickr shows:";
            btnConnect.Enabled = true;
        }

        private void AccessToken()
        {
            Dictionary<string, string> reply = Call("https://www.flickr.com/services/oauth/access_token", "oauth_verifier", txtCode.Text.Trim(), requestToken, requestSecret);
            if (reply == null)
                return;
            Settings.Default.flickrToken = reply["oauth_token"];
            Settings.Default.flickrTokenSecret = reply["oauth_token_secret"];
            Settings.Default.Save();
            Close();
        }

        /// <summary>
        /// One signed OAuth step: its form-encoded reply, or null with the error shown. It waits for the
        /// reply (under mono an await begun in Load was never resumed on this window's thread).
        /// </summary>
        private Dictionary<string, string> Call(string url, string name, string value, string token, string secret)
        {
            Dictionary<bool, string> reply = UploadHttp.Send(HttpMethod.Get, flickr.Signed(url, new Dictionary<string, string> { { name, value } }, token, secret),
                null, body => body.Contains("oauth_token=") ? body : null).Result;
            if (reply.First().Key)
                return reply.First().Value.Split('&').Select(pair => pair.Split('=')).ToDictionary(pair => pair[0], pair => Uri.UnescapeDataString(pair[1]));
            lblStatus.Text = reply.First().Value;
            return null;
        }
    }
}
