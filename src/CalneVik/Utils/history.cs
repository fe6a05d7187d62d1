using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace CalneVik.Utils
{
    /// <summary>
    /// A saved file of the history window.
    /// </summary>
    public class itemLocal
    {
        public string name { get; set; }
        public string path { get; set; }
        public string datetime { get; set; }
    }

    /// <summary>
    /// An uploaded link of the history window.
    /// </summary>
    public class itemRemote
    {
        public string service { get; set; }
        public string url { get; set; }
        public string datetime { get; set; }
    }

    /// <summary>
    /// The history of saved files and uploaded links, kept as JSON in the user's application data
    /// folder so that it survives a restart.
    /// </summary>
    public static class history
    {
        public static string Folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "CalneVik");
        private static readonly object sync = new object();

        public static void insertLocal(itemLocal item)
        {
            insert(item);
        }

        public static void insertRemote(itemRemote item)
        {
            insert(item);
        }

        public static List<itemLocal> getLocal()
        {
            return read<itemLocal>();
        }

        public static List<itemRemote> getRemote()
        {
            return read<itemRemote>();
        }

        private static string file<T>()
        {
            return Path.Combine(Folder, typeof(T) == typeof(itemLocal) ? "history-local.json" : "history-remote.json");
        }

        private static List<T> read<T>()
        {
            lock (sync)
            {
                string path = file<T>();
                return File.Exists(path) ? JsonConvert.DeserializeObject<List<T>>(File.ReadAllText(path)) ?? new List<T>() : new List<T>();
            }
        }

        private static void insert<T>(T item)
        {
            lock (sync)
            {
                List<T> items = read<T>();
                items.Add(item);
                Directory.CreateDirectory(Folder);
                File.WriteAllText(file<T>(), JsonConvert.SerializeObject(items, Formatting.Indented));
            }
        }
    }
}
