/*
 * A WebClient that applies its Timeout, in milliseconds, to every request it creates; the default
 * is 60,000 (60 s).
 */
using System;
using System.Net;

namespace CalneVik.Classes
{
    public class WebDownload : WebClient
    {
        /// <summary>
        /// Time in milliseconds
        /// </summary>
        public int Timeout { get; set; }

        public WebDownload() : this(60000) { }

        public WebDownload(int timeout)
        {
            this.Timeout = timeout;
        }

        protected override WebRequest GetWebRequest(Uri address)
        {
            var request = base.GetWebRequest(address);
            // The base call may return null; the timeout is set only on a real request.
            if (request != null)
            {
                request.Timeout = this.Timeout;
            }
            return request;
        }
    }
}
