// Stand-in for the usage analytics service behind Track.Action (page hits): it is not rebuilt and no
// hit leaves this machine; hits are kept in memory only.
using System;
using System.Collections.Generic;

namespace CalneVik.Classes
{
    public class Page
    {
        public string hostname { get; set; }
        public string docpath { get; set; }
        public string doctitle { get; set; }
    }

    public static class Track
    {
        public static Guid ClientId;
        public static string ApiSecret;
        public static string MeasurementId;
        public static readonly List<Page> Hits = new List<Page>();

        public static void Action(Page page)
        {
            lock (Hits)
            {
                Hits.Add(page);
            }
        }
    }
}
