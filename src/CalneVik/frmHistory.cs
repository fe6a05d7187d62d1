/*
 * Fills two tabbed list views from history: local saved files and remote uploaded links, each in
 * the reverse of the order history returns them. Each row's Tag holds its path or URL, and
 * activating a row passes that string to Information.Open.
 */
using System.Linq;
using System.Windows.Forms;
using CalneVik.Utils;

namespace CalneVik
{
    /// <summary>
    /// The saved files and the uploaded links of history, newest first. Double click or Enter opens
    /// the file or the link.
    /// </summary>
    public class frmHistory : Form
    {
        internal readonly ListView lstLocal = list("Time", "Name", "Path");
        internal readonly ListView lstRemote = list("Time", "Service", "Link");

        public frmHistory()
        {
            Text = "History";
            Size = new System.Drawing.Size(800, 450);
            TabControl tabs = new TabControl { Dock = DockStyle.Fill };
            tabs.TabPages.Add("Saved files");
            tabs.TabPages.Add("Uploaded links");
            tabs.TabPages[0].Controls.Add(lstLocal);
            tabs.TabPages[1].Controls.Add(lstRemote);
            Controls.Add(tabs);
            // Enumerable.Reverse yields a reversed sequence without reordering the collection that
            // history returns.
            foreach (itemLocal item in Enumerable.Reverse(history.getLocal()))
                lstLocal.Items.Add(new ListViewItem(new[] { item.datetime, item.name, item.path }) { Tag = item.path });
            foreach (itemRemote item in Enumerable.Reverse(history.getRemote()))
                lstRemote.Items.Add(new ListViewItem(new[] { item.datetime, item.service, item.url }) { Tag = item.url });
        }

        private static ListView list(params string[] columns)
        {
            ListView view = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = false };
            foreach (string column in columns)
                view.Columns.Add(column, column == "Time" ? 140 : 300);
            // MultiSelect is off, so the activated row is the one selected item, and its Tag is
            // the string stored when the row was added.
            view.ItemActivate += (s, e) => Information.Open((string)view.SelectedItems[0].Tag);
            return view;
        }
    }
}
