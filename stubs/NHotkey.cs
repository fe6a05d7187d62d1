// Stand-in for NHotkey / NHotkey.WindowsForms (global hotkeys): this host has no OS hotkeys, so registrations are only kept by name.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace NHotkey
{
    public class HotkeyEventArgs : EventArgs
    {
        public HotkeyEventArgs(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public bool Handled { get; set; }
    }
}

namespace NHotkey.WindowsForms
{
    public class HotkeyManager
    {
        public static HotkeyManager Current { get; } = new HotkeyManager();

        /// <summary>The registered hotkeys by name: the keys and the handler.</summary>
        public Dictionary<string, Tuple<Keys, EventHandler<HotkeyEventArgs>>> Hotkeys { get; } = new Dictionary<string, Tuple<Keys, EventHandler<HotkeyEventArgs>>>();

        public void AddOrReplace(string name, Keys keys, EventHandler<HotkeyEventArgs> handler)
        {
            Hotkeys[name] = Tuple.Create(keys, handler);
        }

        public void Remove(string name)
        {
            Hotkeys.Remove(name);
        }
    }
}
