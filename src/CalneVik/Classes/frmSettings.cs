/*
 * Builds each settings page on demand and lays it over the list of page names. ShowPage disposes
 * the previous page before creating the next, so every visit starts with fresh controls read from
 * Properties.Settings.Default. The helpers Check, Field, Number and Choice each bind one control
 * to one named setting. They read the value when the control is built, cast it to bool, string or
 * int, and write and save it on every change. The general page also wires the hotkey controls,
 * which save keyCombo1 and keyCombo2 and announce the combination through ProcessNewStatus.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Activatar;
using CalneVik.Classes.Settings;

namespace CalneVik.Classes
{
    /// <summary>
    /// The settings window: a list of its pages, with the chosen page shown over the list until
    /// its back label hides it. Every page saves each change at once; closing returns Cancel, on
    /// which the callers reload their settings.
    /// </summary>
    public class frmSettings : Form
    {
        /// <summary>
        /// Passed to the licence-aware pages and shown on the About page.
        /// </summary>
        private readonly ProductLicense license;
        private readonly ListBox list = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false, Font = new Font("Calibri", 12F) };

        /// <summary>The page last shown over the list.</summary>
        internal Control page;

        /// <summary>
        /// tab 0 opens the general settings, 4 the watermark (subTab 1: bulk watermark), 5 the
        /// upload page at service subTab, 8 about; any other tab opens the list.
        /// </summary>
        public frmSettings(ProductLicense license, int tab, int subTab)
        {
            this.license = license;
            Text = Branding.Title().Trim() + " Settings";
            ClientSize = new Size(640, 580);
            StartPosition = FormStartPosition.CenterScreen;
            // These indices must match the cases in ShowPage: 0 general, 1 watermark, 2 bulk
            // watermark, 3 upload, 4 toolbar layout, 5 about.
            list.Items.AddRange(new object[] { "Settings", "Watermark", "Bulk Watermark", "Upload", "Toolbar layout", "About" });
            // With no selection SelectedIndex is -1, which ShowPage ignores. A page opened from
            // the list always gets subTab 0.
            list.Click += (s, e) => ShowPage(list.SelectedIndex, 0);
            Controls.Add(list);
            // Maps the caller's tab to a list index; for example, tab 4 with subTab 1 gives 2, the
            // bulk watermark. Any unlisted tab gives -1, and only the list shows. subTab is handed
            // on for every page, but only the upload page uses it.
            ShowPage(tab == 0 ? 0 : tab == 4 ? 1 + subTab : tab == 5 ? 3 : tab == 8 ? 5 : -1, subTab);
        }

        private void ShowPage(int index, int subTab)
        {
            if (index < 0)
                return;
            // Disposing the old page also removes it from Controls, so pages do not pile up. A
            // page already hidden by its back label is disposed here too.
            page?.Dispose();
            // Any index above 4 falls through to the About page.
            page = index switch
            {
                0 => General(),
                1 => Watermark(),
                2 => new BulkWatermark(license),
                3 => new Upload(license, subTab),
                4 => new AdjustInterface(license),
                _ => About()
            };
            page.Dock = DockStyle.Fill;
            Controls.Add(page);
            // Puts the page over the docked list, which stays underneath until the page is hidden.
            page.BringToFront();
        }

        private TableLayoutPanel General()
        {
            // The hotkey handler below shares s: it writes keyCombo1 and keyCombo2 and reads
            // globalHotkey.
            Properties.Settings s = Properties.Settings.Default;
            TableLayoutPanel p = NewPage("Settings");
            TextBox folder = Field("outputFolder");
            Row(p, "Output folder", folder);
            Row(p, "", Command("Select folder", () =>
            {
                // A trailing separator is added because FileNameHelper appends the file name
                // straight onto outputFolder. Setting folder.Text also triggers Field's save.
                using (FolderBrowserDialog d = new FolderBrowserDialog { SelectedPath = folder.Text })
                    if (d.ShowDialog() == DialogResult.OK)
                        folder.Text = d.SelectedPath + Path.DirectorySeparatorChar;
            }));
            Row(p, "Save as", Choice("saveAs", ".png", ".jpg", ".bmp", ".gif", ".tiff"));
            Row(p, "File name ({yyyyMMddHHmmss} {yyyy} {MM} {dd} {HH} {mm} {ss} {random})", Field("filenameFormat"));
            Row(p, "Delay (seconds)", Number("delay", 0, 5));
            Row(p, "Show the Save As dialog", Check("showSaveAsOption"));
            Row(p, "Open the file location after saving", Check("openFileLocation"));
            Row(p, "Optimize images", Check("optemizeImages"));
            Row(p, "Upload automatically", Check("uploadAuto"));
            Row(p, "Upload manually", Check("uploadManual"));
            Row(p, "Close the upload box automatically", Check("autoCloseUploadBox"));
            Row(p, "Show notifications", Check("showNotifications"));
            Row(p, "Fill circles", Check("fillCircle"));
            Row(p, "Fill rectangles", Check("fillRectangle"));
            Row(p, "Blur strength", Number("blurStrength", 1, 100));

            // The hotkey goes to the tray through ProcessNewStatus; the tray registers it and
            // saves hotkey_print. keyCombo1 / keyCombo2 are what KeyMap turns back on the next start.
            CheckBox global = Check("globalHotkey");
            // The tray registers and restores a key with Alt, Control or Shift, or Print Screen alone.
            ComboBox modifier = List(new[] { System.Windows.Input.ModifierKeys.None, System.Windows.Input.ModifierKeys.Alt,
                System.Windows.Input.ModifierKeys.Control, System.Windows.Input.ModifierKeys.Shift }.Cast<object>());
            // Key choices are Print Screen first, then A to Z and F1 to F12, each built from a run
            // of consecutive Keys values.
            ComboBox key = List(new[] { (int)Keys.Snapshot }.Concat(Enumerable.Range((int)Keys.A, 26)).Concat(Enumerable.Range((int)Keys.F1, 12)).Select(k => (object)(Keys)k));
            // keyCombo1 is cast back to a modifier; a value that matches none of the four items
            // leaves no selection.
            modifier.SelectedItem = (System.Windows.Input.ModifierKeys)s.keyCombo1;
            // If either stored value is 0, the key shows Print Screen; for example, modifier None
            // (0) always does.
            key.SelectedItem = s.keyCombo1 == 0 || s.keyCombo2 == 0 ? Keys.Snapshot : (Keys)s.keyCombo2;
            // The key list is usable only with a modifier, since index 0 is None.
            key.Enabled = modifier.SelectedIndex > 0;
            EventHandler hotkey = (o, e) =>
            {
                key.Enabled = modifier.SelectedIndex > 0;
                // Without a modifier the key is forced back to Print Screen. That assignment
                // raises SelectedIndexChanged, which re-enters this handler and does the saving,
                // so this pass returns early.
                if (!key.Enabled && !Keys.Snapshot.Equals(key.SelectedItem)) { key.SelectedItem = Keys.Snapshot; return; }
                // Both are saved as the int values of their enums.
                s.keyCombo1 = (int)modifier.SelectedItem;
                s.keyCombo2 = (int)key.SelectedItem;
                s.Save();
                // The tray receives both enum values. With globalHotkey off it gets HotKey:Unset
                // instead.
                ProcessNewStatus.HandleAction(s.globalHotkey ? "HotKey:Combination" : "HotKey:Unset", new object[] { modifier.SelectedItem, key.SelectedItem });
            };
            // Check attached its own save handler earlier, and handlers run in order, so
            // s.globalHotkey is already updated when this one runs.
            global.CheckedChanged += hotkey;
            modifier.SelectedIndexChanged += hotkey;
            key.SelectedIndexChanged += hotkey;
            Row(p, "Global hotkey", global);
            Row(p, "Hotkey modifier", modifier);
            Row(p, "Hotkey key", key);
            return p;
        }

        private TableLayoutPanel Watermark()
        {
            TableLayoutPanel p = NewPage("Watermark");
            TextBox image = Field("watermark_image");
            Row(p, "Watermark snips", Check("watermark"));
            Row(p, "Watermark image", image);
            Row(p, "", Command("Select image", () =>
            {
                using (OpenFileDialog d = new OpenFileDialog { Filter = "Images|*.png;*.jpg;*.gif;*.bmp" })
                    if (d.ShowDialog() == DialogResult.OK)
                        image.Text = d.FileName;
            }));
            // The seven items follow the order of the WatermarkPosition values.
            Row(p, "Position", Choice("watermark_position", "Top left", "Top center", "Top right", "Center", "Bottom left", "Bottom center", "Bottom right"));
            Row(p, "Offset X", Number("watermark_offsetX", -2000, 2000));
            Row(p, "Offset Y", Number("watermark_offsetY", -2000, 2000));
            // A percentage from 0 to 100, the same scale as WatermarkOptions.Opacity, whose
            // default is 100.
            Row(p, "Opacity (%)", Number("watermark_opacity", 0, 100));
            Row(p, "Rounded corners", Check("watermark_round"));
            Row(p, "Show the image background", Check("watermark_background"));
            return p;
        }

        private TableLayoutPanel About()
        {
            TableLayoutPanel p = NewPage("About");
            Row(p, "Product", new Label { Text = Branding.Title().Trim(), AutoSize = true });
            Row(p, "Version", new Label { Text = Information.Version, AutoSize = true });
            Row(p, "Company", new Label { Text = Information.Company, AutoSize = true });
            Row(p, "Licence", new Label { Text = license.Status.ToString(), AutoSize = true });
            // Activation uses a new Get. The Licence row above keeps the status read when this
            // page was built.
            Row(p, "", Command("Go Pro", () => new frmActivate(new Get()).ShowDialog()));
            LinkLabel buy = new LinkLabel { Text = "Buy an activation key", AutoSize = true };
            buy.LinkClicked += (o, e) => Information.Open(Information.BuyNow);
            Row(p, "", buy);
            return p;
        }

        /// <summary>A page of label / field rows under a back label that hides it.</summary>
        private static TableLayoutPanel NewPage(string title)
        {
            TableLayoutPanel p = new TableLayoutPanel { ColumnCount = 2, AutoScroll = true, BackColor = Color.White, Padding = new Padding(15) };
            Label back = new Label { Text = "<  " + title.ToUpper(), AutoSize = true, Cursor = Cursors.Hand, ForeColor = Color.DarkGray, Font = new Font("Calibri", 10.2F, FontStyle.Bold), Margin = new Padding(0, 0, 0, 15) };
            // Only hides the page. It stays in Controls until ShowPage disposes it for the next
            // one.
            back.Click += (s, e) => p.Hide();
            p.Controls.Add(back);
            p.SetColumnSpan(back, 2);
            return p;
        }

        private static void Row(TableLayoutPanel p, string text, Control field)
        {
            // Labels wrap at 300 pixels. An empty text still fills the label column, so each field
            // stays paired in the second column.
            p.Controls.Add(new Label { Text = text, AutoSize = true, MaximumSize = new Size(300, 0), Margin = new Padding(3, 6, 3, 0) });
            p.Controls.Add(field);
        }

        private static Button Command(string text, Action click)
        {
            Button button = new Button { Text = text, AutoSize = true };
            button.Click += (s, e) => click();
            return button;
        }

        private static void Save(string setting, object value)
        {
            // Setting by name works for any setting, but the value must have that setting's type.
            Properties.Settings.Default[setting] = value;
            Properties.Settings.Default.Save();
        }

        private static CheckBox Check(string setting)
        {
            // The setting must hold a bool, or the unboxing cast throws.
            CheckBox box = new CheckBox { Checked = (bool)Properties.Settings.Default[setting], AutoSize = true };
            box.CheckedChanged += (s, e) => Save(setting, box.Checked);
            return box;
        }

        private static TextBox Field(string setting)
        {
            TextBox box = new TextBox { Text = (string)Properties.Settings.Default[setting], Width = 280 };
            // Every keystroke writes and saves the settings.
            box.TextChanged += (s, e) => Save(setting, box.Text);
            return box;
        }

        private static NumericUpDown Number(string setting, int min, int max)
        {
            // The stored int must lie within min..max, or setting Value throws
            // ArgumentOutOfRangeException. Changes are saved as int, not decimal.
            NumericUpDown box = new NumericUpDown { Minimum = min, Maximum = max, Value = (int)Properties.Settings.Default[setting] };
            box.ValueChanged += (s, e) => Save(setting, (int)box.Value);
            return box;
        }

        private static ComboBox List(System.Collections.Generic.IEnumerable<object> items)
        {
            // DropDownList forbids typed text, so SelectedItem is always one of the items or null.
            ComboBox box = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            box.Items.AddRange(items.ToArray());
            return box;
        }

        /// <summary>A list for a string setting (the item itself) or an int setting (its index).</summary>
        private static ComboBox Choice(string setting, params string[] items)
        {
            ComboBox box = List(items);
            object value = Properties.Settings.Default[setting];
            // The type of the stored value decides the binding: an int is treated as an index,
            // anything else as the item itself.
            if (value is int index)
                box.SelectedIndex = index;
            else
                box.SelectedItem = value;
            // value is captured when the control is built, so every later save uses the same
            // int-or-item choice.
            box.SelectedIndexChanged += (s, e) => Save(setting, value is int ? (object)box.SelectedIndex : box.SelectedItem);
            return box;
        }
    }
}
