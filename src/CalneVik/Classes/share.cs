using System;

namespace CalneVik.Classes
{
    public static class share
    {
        /// <summary>
        /// The page that shares link on service ("facebook", "twitter", "google+", "pinterest",
        /// "linkedin"); any other service gives the link itself.
        /// </summary>
        public static string on(string service, string link)
        {
            string url = Uri.EscapeDataString(link);
            switch (service)
            {
                case "facebook": return "https://www.facebook.com/sharer/sharer.php?u=" + url;
                case "twitter": return "https://twitter.com/intent/tweet?url=" + url;
                case "google+": return "https://plus.google.com/share?url=" + url;
                case "pinterest": return "https://pinterest.com/pin/create/button/?url=" + url + "&media=" + url;
                case "linkedin": return "https://www.linkedin.com/sharing/share-offsite/?url=" + url;
                default: return link;
            }
        }
    }
}
