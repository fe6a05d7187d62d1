/*
 * Runs the screenshot tool as a hidden form that lives only as a notification-area icon, with a
 * context menu, a left click, an optional global hotkey and command-line arguments all leading to
 * the same capture, recording and settings paths. The constructor loads the license, reads
 * persisted settings into fields, registers the hotkey and starts a thread that waits for the
 * window handle before initializing warnings. Delayed actions sleep on a background thread and
 * then return to the UI thread through Invoke, so the handle must already exist. Most menu items
 * open the settings dialog at a given page and reload settings when it returns Cancel. Ending the
 * session or closing the form releases helpers, waits briefly for worker threads and exits the
 * process.
 */
using Activatar;
using BrightDataWrapper;
using CalneVik;
using CalneVik.Classes;
using CalneVik.Extra;
using CalneVik.Properties;
using ScrollCapture;
using Screen_Recorder.Classes;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;
using NHotkey;
using NHotkey.WindowsForms;
using NLog;

namespace CalneVik
{
    /// <summary>
    /// Hidden host form for the tray icon and its menu. Its own window is never shown; it exists so
    /// the icon, the hotkey and cross-thread Invoke calls have a message loop and a handle.
    /// </summary>
    public class tray : System.Windows.Forms.Form
    {
        /// <summary>
        /// Capture delay in whole seconds, 0 to 5, read from Settings.Default.delay and changed by
        /// the Delay menu. Zero runs the action at once on the calling thread; any other value
        /// sleeps on a background thread first.
        /// </summary>
        int delay = 0;
        /// <summary>
        /// False until the first LoadSettings finishes. It gates one-time hotkey setup in
        /// LoadSettings and makes ProcessNewSnip_OnNewSnip ignore snip requests that arrive during
        /// startup.
        /// </summary>
        bool loaded = false;
        /// <summary>
        /// Copy of Settings.Default.globalHotkey; RegisterHotkeys registers the hotkey only when it
        /// is true.
        /// </summary>
        bool globalHotkey;
        /// <summary>
        /// Stored modifier and key codes of the user's hotkey, turned into ModifierKeys and Keys by
        /// KeyMap on the first load. A keyCombo1 of 0 selects the plain Print Screen key.
        /// </summary>
        int keyCombo1;
        int keyCombo2;
        /// <summary>
        /// Background thread running checkUpdate; kept in a field so CleanupResources can wait for
        /// it.
        /// </summary>
        Thread updater;
        /// <summary>
        /// App descriptor filled in by the constructor; its public key and identity select which
        /// license LoadLicense reads.
        /// </summary>
        CalneVik.Classes.Get software_info = new CalneVik.Classes.Get();
        /// <summary>
        /// Current license. Pro features compare its Status with Valid or ValidIrrevocable, and it
        /// is passed to every capture and settings form.
        /// </summary>
        private ProductLicense license;
        private ProductLicenseManager _licenseManager;
        /// <summary>
        /// Save options copied from Settings.Default by LoadSettings and used when the
        /// active-window capture builds its file name and path.
        /// </summary>
        string filenameFormat = "";
        string saveAs = "";
        string outputFolder = "";
        string saveAsFolder = "";
        /// <summary>
        /// When true, the snipping tool is asked to reopen the snip at its last size and location.
        /// Set from settings, toggled by the menu and briefly forced on for snips triggered through
        /// ProcessNewSnip.
        /// </summary>
        bool restoreSnip;
        /// <summary>
        /// Name and full path of the latest active-window capture, kept between the naming and the
        /// Explorer call.
        /// </summary>
        string fileName;
        string filePath;
        /// <summary>
        /// Worker threads for delayed actions; only the latest of each kind is held, and
        /// CleanupResources waits for any still alive.
        /// </summary>
        private Thread captureThread;
        private Thread recordThread;
        private Thread shortcutThread;
        private Thread shownThread;
        System.Windows.Forms.Timer offerTimer;
        frmCreateGif frmCreateGif;
        frmCreateCollage frmCreateCollage;
        /// <summary>
        /// Class-level NLog logger.
        /// </summary>
        private static Logger logger = LogManager.GetCurrentClassLogger();

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem btnTakeSnip;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.NotifyIcon trayIcon;
        private System.Windows.Forms.ToolStripMenuItem delayToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optionNoDelay;
        private System.Windows.Forms.ToolStripMenuItem option1s;
        private System.Windows.Forms.ToolStripMenuItem option2s;
        private System.Windows.Forms.ToolStripMenuItem option3s;
        private System.Windows.Forms.ToolStripMenuItem option4s;
        private System.Windows.Forms.ToolStripMenuItem option5s;
        private System.Windows.Forms.ToolStripMenuItem updateToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem historyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem goProToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem watermarkSnipsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bulkWatermarkToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem offToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uploadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem imgHostrToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dropboxToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem googleDriveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem s3ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fTPToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem webServiceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem recordToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loginToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem restoreSizeAndLocationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lockSnipResizeControlsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem customWXHToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fullScreenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem captureScrolledAreasToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem captureActiveWindowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem imgurToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem flickrToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem imageShackToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem imgBBToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem gifToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem photoCollageToolStripMenuItem;

        /// <summary>
        /// Signature of the parameterless snip request that ProcessNewSnip_OnNewSnip handles.
        /// </summary>
        public delegate void NewSnip();
        /// <summary>
        /// Signature of a status message: a text key such as "HotKey:Combination" plus a payload
        /// whose shape depends on that key.
        /// </summary>
        public delegate void NewStatus(string status, object data);

        #region Form Visibility
        /// <summary>
        /// Creates the window handle on the first request to show the form, then keeps it hidden.
        /// HandleCreated and the load step still run, so startup arguments get processed, Invoke works
        /// and timers tick, without the tray form ever appearing.
        /// </summary>
        protected override void SetVisibleCore(bool value)
        {
            // Runs only on the first attempt to show, while no handle exists; later calls go
            // straight to the base class with the value given.
            if (!this.IsHandleCreated & value == true)
            {
                this.CreateHandle();
                this.OnCreateControl();
                value = false;
            }
            base.SetVisibleCore(value);
        }

        public delegate void ProcessParametersDelegate(object sender, String[] args);

        /// <summary>
        /// Handles startup arguments passed through Information.Args. Each argument is tested
        /// against every pattern, so several actions can run from one argument list. "/icon" starts
        /// a snip, "/record" opens the recording controls, and an argument beginning with "size"
        /// starts a fixed-size snip, each after the configured delay.
        /// </summary>
        public void ProcessParameters(object sender, String[] args)
        {
            Console.WriteLine("Debug: ProcessParameters"); //Debug
                                                           //If we have parameters...
            if (args != null && args.Length > 0)
            {
                //Iterate through available parameters
                for (int ctr = 0; ctr < args.Length; ctr++)
                {
                    Console.WriteLine("Argument: " + args[ctr]); //Debug
                    if (args[ctr] == "/icon")
                    {
                        // LoadSettings runs again here, so the delay and restoreSnip used for this
                        // snip reflect the latest saved values.
                        WindowState = FormWindowState.Minimized;

                        LoadSettings();
                        if (delay == 0)
                        {
                            capture();
                        }
                        else
                        {
                            captureThread = new Thread(() =>
                            {
                                capture(delay);
                            })
                            { IsBackground = true };
                            captureThread.Start();
                        }

                    }
                    // No LoadSettings call in this branch; the delay already held in the field is
                    // used.
                    if (args[ctr] == "/record")
                    {

                        if (delay == 0)
                        {
                            record();
                        }
                        else
                        {
                            recordThread = new Thread(() =>
                            {
                                record(delay);
                            })
                            { IsBackground = true };
                            recordThread.Start();
                        }

                    }
                    // Expects a form like "size(800x600)". A malformed value makes shortcutStart's
                    // parse throw, and the exception is swallowed there with nothing started.
                    if (args[ctr].StartsWith("size") == true)
                    {
                        try
                        {
                            // Copied into a local so the lambda captures a fixed string rather
                            // than the loop array slot.
                            string curarg = args[ctr];
                            LoadSettings();
                            if (delay == 0)
                            {
                                shortcutStart(curarg);
                            }
                            else
                            {

                                shortcutThread = new Thread(() =>
                                {
                                    shortcutStart(curarg, delay);

                                })
                                { IsBackground = true };
                                shortcutThread.Start();
                            }
                        }
                        catch
                        {

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens a snip of a fixed width and height at the last saved snip position, without delay.
        /// Example: "size(800x600)" loses "size(" and ")" to become "800x600", which splits on 'x'
        /// into 800 and 600.
        /// </summary>
        void shortcutStart(string arg)
        {
            try
            {

                // The GIF and collage tools are asked to hide first so they do not appear inside
                // the capture.
                ProcessAddFrame.HandleAction("hide");
                ProcessAddCollage.HandleAction("hide");
                arg = arg.Replace("size(", "");
                arg = arg.Replace(")", "");

                // Exactly two parts are needed; a missing 'x' leaves one part and wxh[1] throws,
                // which the catch swallows.
                string[] wxh = arg.Split('x');
                int customWidth = int.Parse(wxh[0]);
                int customHeight = int.Parse(wxh[1]);
                // The snip is anchored at the top-left corner saved from the previous snip.
                int startX = Settings.Default.lastSnipPoint.X;
                int startY = Settings.Default.lastSnipPoint.Y;
                WindowState = FormWindowState.Minimized;
                // The using disposes the snipping tool as soon as FromShortcut returns, so the
                // snip is expected to be completed within that call.
                using (SnippingTool.FromShortcut(SnippingTool.ScreenshotType.DEFINED, license, restoreSnip, customWidth, customHeight, startX, startY))
                {

                }
            }
            catch
            {

            }
        }


        /// <summary>
        /// Delayed form of the size shortcut, run on shortcutThread. It sleeps 1000 ms per second
        /// of delay, so a delay of 3 waits 3000 ms, and then does all parsing and UI work through
        /// Invoke on the form's thread.
        /// </summary>
        void shortcutStart(string arg, int delay)
        {
            try
            {
                ProcessAddFrame.HandleAction("hide");
                ProcessAddCollage.HandleAction("hide");
                // Sleeping happens off the UI thread so the tray stays responsive during the
                // delay.
                System.Threading.Thread.Sleep(1000 * delay);
                Invoke(new MethodInvoker(() =>
                {
                    arg = arg.Replace("size(", "");
                    arg = arg.Replace(")", "");

                    string[] wxh = arg.Split('x');
                    int customWidth = int.Parse(wxh[0]);
                    int customHeight = int.Parse(wxh[1]);
                    int startX = Settings.Default.lastSnipPoint.X;
                    int startY = Settings.Default.lastSnipPoint.Y;
                    WindowState = FormWindowState.Minimized;
                    using (SnippingTool.FromShortcut(SnippingTool.ScreenshotType.DEFINED, license, restoreSnip, customWidth, customHeight, startX, startY))
                    {

                    }
                }));
            }
            catch
            {

            }
        }

        /// <summary>
        /// Runs once the window handle exists, which SetVisibleCore forces on the first show.
        /// Invoke is usable from here on, so startup arguments are processed only now.
        /// </summary>
        private void tray_HandleCreated(object sender, EventArgs e)
        {
            Console.WriteLine("tray_HandleCreated");
            if (Information.Args != null)
            {
                ProcessParameters(null, Information.Args);
                // Cleared after use so a later handle recreation does not replay the same
                // arguments.
                Information.Args = null;
            }
        }
        #endregion 

        /// <summary>
        /// Startup order matters: components and the HandleCreated hook come first, then the
        /// license, which the helper forms and LoadSettings both use, then the status
        /// subscriptions, which must be in place before LoadSettings posts the hotkey status, and
        /// finally hotkey registration and shown().
        /// </summary>
        public tray()
        {
            InitializeComponent();
            this.HandleCreated += new EventHandler(tray_HandleCreated);
            // Sets process-wide networking defaults for every later HTTP call: TLS 1.2 and the
            // Expect: 100-continue handshake.
            ServicePointManager.Expect100Continue = true;
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            // A failure here is only written to the console, so license can stay null and every
            // later check of license.Status would then throw.
            try
            {
                software_info.App_id = 17;
                software_info.App_title = "CalneVik Pro Features";
                string publicKey = software_info.RSAPublicKey();
                _licenseManager = new ProductLicenseManager(publicKey);
                // The license is looked up by the app ID followed by its title, so changing either
                // selects a different stored license.
                license = _licenseManager.LoadLicense(software_info.ID().ToString() + software_info.Title());

            }
            catch (Exception e)
            {
                Console.Write(e.ToString());
            }
            Console.WriteLine("131141");
            Console.WriteLine("121");
            Console.WriteLine("44");
            // Zero opacity plus the minimized state keeps the form invisible even during the
            // moment its handle is created.
            Opacity = 0;
            WindowState = FormWindowState.Minimized;
            // Both helper forms are created and shown at startup and stay alive for the whole
            // session; capture paths later hide them through ProcessAddFrame and
            // ProcessAddCollage.
            frmCreateGif = new frmCreateGif(license);
            frmCreateGif.Show();
            frmCreateCollage = new frmCreateCollage(license);
            frmCreateCollage.Show();
            ProcessNewSnip.OnNewSnip += ProcessNewSnip_OnNewSnip;
            ProcessNewStatus.OnNewStatus += ProcessNewStatus_OnNewStatus;
            // Shared settings are loaded before this form's own LoadSettings reads
            // Settings.Default.
            Information.LoadSettings();
            LoadSettings();
            RegisterHotkeys();
            shown();
        }
        Thread warningThread;
        /// <summary>
        /// Applies the branded title to the icon, starts warning setup on a background thread and
        /// then makes the icon visible.
        /// </summary>
        private void shown()
        {
            try
            {
                string title = Branding.Title();
                trayIcon.Text = title;
                trayIcon.BalloonTipText = title;

                this.Focus();
                // Invoke needs a window handle, which the constructor has not created yet. The
                // thread polls every 100 ms until the handle exists and then runs
                // Warning.Initialize on the UI thread.
                warningThread = new Thread(() =>
                {
                    while (true)
                    {
                        if (this.IsHandleCreated)
                        {
                            break;
                        }
                        Thread.Sleep(100);
                    }
                    Invoke(new MethodInvoker(() =>
                    {
                        CalneVik.Classes.Warning.Initialize(license);
                    }));
                })
                { IsBackground = true };
                warningThread.Start();
                trayIcon.Visible = true;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
        }

        /// <summary>
        /// Reacts to hotkey status messages. "HotKey:Combination" registers or replaces Hotkey1 and
        /// stores the combined value in Settings.Default.hotkey_print; both unset messages remove
        /// Hotkey1. Every exception is swallowed, so a hotkey taken by another program leaves no
        /// hotkey and no message.
        /// </summary>
        private void ProcessNewStatus_OnNewStatus(string status, object data)
        {
            switch (status)
            {
                case "HotKey:Combination":
                    try
                    {
                        globalHotkey = Settings.Default.globalHotkey;
                        if (globalHotkey)
                        {
                            // The payload is a two-item array: a WPF ModifierKeys value, then a
                            // WinForms Keys value.
                            object[] args = data as object[];
                            System.Windows.Input.ModifierKeys modifiers = ((System.Windows.Input.ModifierKeys)args[0]);
                            Keys key = ((Keys)args[1]);
                            Keys specialModifiers = Keys.None;

                            // Maps WPF modifiers to WinForms Keys. Only single modifiers match; a
                            // combined value such as Control plus Shift hits no case and leaves
                            // None, so only the key itself is registered.
                            switch (modifiers)
                            {
                                case System.Windows.Input.ModifierKeys.Shift: specialModifiers = Keys.Shift; break;
                                case System.Windows.Input.ModifierKeys.Control: specialModifiers = Keys.Control; break;
                                case System.Windows.Input.ModifierKeys.Alt: specialModifiers = Keys.Alt; break;
                                case System.Windows.Input.ModifierKeys.Windows: specialModifiers = Keys.LWin; break;
                            }
                            Console.WriteLine(Keys.IMEAccept.ToString());
                            Console.WriteLine(key.ToString());
                            int hotkeyPrint = 0;
                            // Print Screen and IMEAccept are registered without modifiers. 44 is
                            // the numeric value of Keys.Snapshot, which LoadSettings also checks
                            // for.
                            if (key == Keys.Snapshot || key == Keys.Snapshot || key == Keys.IMEAccept)
                            {
                                HotkeyManager.Current.AddOrReplace("Hotkey1", key, OnHotkey1Pressed);
                                hotkeyPrint = 44;
                            }
                            else
                            {
                                HotkeyManager.Current.AddOrReplace("Hotkey1", specialModifiers | key, OnHotkey1Pressed);
                                // The modifier and key bits are OR-ed into one number. Example:
                                // Control is 131072 and S is 83, so 131155 is stored, and
                                // RegisterHotkeys casts it back to Control plus S at the next
                                // start.
                                hotkeyPrint = (int)specialModifiers | (int)key;
                            }
                            Settings.Default.hotkey_print = hotkeyPrint;
                            Settings.Default.Save();
                        }

                    }
                    catch (Exception)
                    {
                    }

                    break;
                case "HotKey:CombinationUnset":
                    try
                    {
                        HotkeyManager.Current.Remove("Hotkey1");
                    }
                    catch (Exception)
                    {
                    }
                    break;
                case "HotKey:Unset":
                    try
                    {
                        HotkeyManager.Current.Remove("Hotkey1");
                    }
                    catch (Exception)
                    {
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Starts a new snip when another part of the app raises ProcessNewSnip, but only after
        /// startup has finished.
        /// </summary>
        private void ProcessNewSnip_OnNewSnip()
        {
            if (loaded)
            {
                // restoreSnip is forced on only while the immediate capture runs and is then left
                // false whatever the saved setting is. The delayed path passes true explicitly,
                // because the field is reset before the thread wakes.
                restoreSnip = true;
                if (delay == 0)
                {
                    capture();
                }
                else
                {
                    captureThread = new Thread(() =>
                    {
                        capture(delay, true);
                    })
                    { IsBackground = true };
                    captureThread.Start();
                }
                restoreSnip = false;
            }
        }

        /// <summary>
        /// Runs once: the timer is disabled before the offer dialog opens.
        /// </summary>
        private void offerTimer_Tick(object sender, EventArgs e)
        {
            offerTimer.Enabled = false;
            CalneVik.Extra.Offer offerDialog = new CalneVik.Extra.Offer();
            offerDialog.Show();
        }

        private void _Regis_HotKey()
        {
            btnTakeSnip.PerformClick();
        }

        /// <summary>
        /// Same delay handling as the tray click and the hotkey: 0 captures now, otherwise a
        /// background thread sleeps and then captures.
        /// </summary>
        private void btnTakeSnip_Click(object sender, EventArgs e)
        {

            if (delay == 0)
            {
                capture();
            }
            else
            {

                captureThread = new Thread(() =>
                {
                    capture(delay);
                })
                { IsBackground = true };
                captureThread.Start();
            }



        }
        /// <summary>
        /// Opens settings at page 0, tab 0. Settings are reloaded only when the dialog returns
        /// Cancel.
        /// </summary>
        private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                CalneVik.Classes.frmSettings optionDialog = new CalneVik.Classes.frmSettings(license, 0, 0);

                if (DialogResult.Cancel == optionDialog.ShowDialog())
                {
                    LoadSettings();
                }

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// The global hotkey and the tray icon are released before exiting. A failure to release the
        /// hotkey does not block the exit.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Environment.Exit ends the process at once, so the hotkey and icon are released
            // first; a leftover icon would otherwise stay in the tray until the mouse passes over
            // it.
            try
            {
                HotkeyManager.Current.Remove("Hotkey1");
            }
            catch
            {
            }
            trayIcon.Visible = false;
            trayIcon.Dispose();
            Environment.Exit(Environment.ExitCode);
        }


        /// <summary>
        /// Copies persisted settings into fields and menu state, fills in first-run defaults, and
        /// may start an update check. Called from the constructor, from ProcessParameters and after
        /// settings dialogs. Any exception is swallowed, yet the "hits" page is still tracked and
        /// loaded is still set to true.
        /// </summary>
        private void LoadSettings()
        {
            try
            {
                // After an upgrade, values from the previous settings store are carried over once,
                // and the flag is cleared so this runs only once.
                if (Settings.Default.UpdateSettings)
                {
                    Settings.Default.Upgrade();
                    Settings.Default.UpdateSettings = false;
                    Settings.Default.Save();

                    // A stored Print Screen hotkey (44) also resets both combo codes to 0, which
                    // LoadSettings later reads as the plain Print Screen default.
                    if (Settings.Default.hotkey_print == 44)
                    {
                        Settings.Default.keyCombo1 = 0;
                        Settings.Default.keyCombo2 = 0;
                        Settings.Default.Save();
                    }
                }
                saveAsFolder = Settings.Default.saveAsFolder;
                saveAs = Settings.Default.saveAs;
                outputFolder = Settings.Default.outputFolder;
                filenameFormat = Settings.Default.filenameFormat;


                // The client ID is generated once and saved, then reused as the tracking identity
                // on every later run.
                if (Settings.Default.clientGuid.ToString() == "00000000-0000-0000-0000-000000000000")
                {
                    Settings.Default.clientGuid = Guid.NewGuid();
                    Settings.Default.Save();
                }
                Track.ClientId = Settings.Default.clientGuid;
                Track.ApiSecret = "YOUR_ANALYTICS_API_SECRET";
                Track.MeasurementId = "YOUR_ANALYTICS_MEASUREMENT_ID";
                // The machine hash is computed only once, from machine name, network adapter and
                // volume identifiers, and stored as Base64; later runs reuse the saved value.
                if (Settings.Default.machineHash == "")
                {
                    Activatar.Providers.MachineIdentifierProvider machineIdentifierProvider = new Activatar.Providers.MachineIdentifierProvider(new IMachineIdentifier[]{
                    new Activatar.MachineIdentifiers.MachineNameIdentifier(),
                    new Activatar.MachineIdentifiers.NetworkAdapterIdentifier(),
                    new Activatar.MachineIdentifiers.VolumeInfoIdentifier(),
                    });
                    Settings.Default.machineHash = Convert.ToBase64String(machineIdentifierProvider.MachineHash);
                    Settings.Default.Save();
                }
                BrightDataWrapper.BrightDataWrapper.Type = 3;
                BrightDataWrapper.BrightDataWrapper.Message = "Hey we noticed you're still using our completely free version. That's fine but you can upgrade to unlock pro features and stop seeing this.";
                string watermarkPath = Path.Combine(Application.StartupPath, "watermark.png");
                // Without a stored watermark image, the watermark.png next to the executable
                // becomes the default.
                if (Settings.Default.watermark_image == null || Settings.Default.watermark_image == "")
                {
                    Settings.Default.watermark_image = watermarkPath;
                    Settings.Default.Save();
                }
                // Go Pro is hidden only for a valid or irrevocably valid license; nothing here
                // shows it again once hidden.
                if (license.Status == Activatar.LicenseStatus.Valid || license.Status == Activatar.LicenseStatus.ValidIrrevocable)
                {
                    goProToolStripMenuItem.Visible = false;
                }
                if (!Settings.Default.loggedIn)
                {
                    loginToolStripMenuItem.Visible = true;
                }
                restoreSnip = Settings.Default.restoreSnipSizeLocation;
                restoreSizeAndLocationToolStripMenuItem.Checked = restoreSnip;
                lockSnipResizeControlsToolStripMenuItem.Checked = Settings.Default.lockResizeControls;
                // An empty output folder marks a first run: besides setting the default folder it
                // records a new install and opens the StartUp window.
                if (Settings.Default.outputFolder == "" || Settings.Default.outputFolder == null)
                {
                    // The trailing directory separator is required because the save path is built by plain
                    // concatenation of folder and file name.
                    Settings.Default.outputFolder = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures) + Path.DirectorySeparatorChar;
                    Settings.Default.Save();
                    Track.Action(new Page
                    {
                        hostname = "screencap.example",
                        docpath = "/newInstall",
                        doctitle = "New Installation"
                    });

                    StartUp startUp = new StartUp();
                    startUp.Show();

                }
                // A saved folder that no longer exists falls back to My Pictures with a trailing
                // separator.
                if (!Directory.Exists(Settings.Default.outputFolder))
                {
                    Settings.Default.outputFolder = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures) + Path.DirectorySeparatorChar;
                    Settings.Default.Save();
                }
                outputFolder = Settings.Default.outputFolder;
                DateTime lastUpdateDate = Settings.Default.lastUpdateDate;
                // TimeSpan.Days counts only whole days, so the check needs at least 3 full days: 2
                // days 23 hours gives 2 and is skipped.
                if ((DateTime.Now - lastUpdateDate).Days > 2)
                {
                    updater = new Thread(() =>
                    {
                        checkUpdate();

                    })
                    { IsBackground = true };
                    updater.Start();
                    Track.Action(new Page
                    {
                        hostname = "screencap.example",
                        docpath = "/activated-UpdateCheckAuto",
                        doctitle = "Activated Update Check Auto"
                    });
                }

                delay = Settings.Default.delay;

                // Checks the menu entry for the saved delay. A value outside 0 to 5 checks none,
                // but the value is still used as seconds.
                switch (delay)
                {
                    case 0:
                        optionNoDelay.Checked = true;
                        break;
                    case 1:
                        option1s.Checked = true;
                        break;
                    case 2:
                        option2s.Checked = true;
                        break;
                    case 3:
                        option3s.Checked = true;
                        break;
                    case 4:
                        option4s.Checked = true;
                        break;
                    case 5:
                        option5s.Checked = true;
                        break;
                }

                // The hotkey is set up only on the first load; reloads after settings dialogs do
                // not register it again here.
                if (!loaded)
                {
                    globalHotkey = Settings.Default.globalHotkey;
                    keyCombo1 = Settings.Default.keyCombo1;
                    keyCombo2 = Settings.Default.keyCombo2;

                    if (globalHotkey)
                    {
                        Console.WriteLine("hot key enabled");
                        if (keyCombo1 == 0)
                        {

                            // With no stored combination, Print Screen without modifiers is
                            // requested.
                            ProcessNewStatus.HandleAction("HotKey:Combination", new object[] { System.Windows.Input.ModifierKeys.None, Keys.Snapshot });
                        }
                        else
                        {
                            ProcessNewStatus.HandleAction("HotKey:Combination", new object[] { KeyMap.getModifierKey(keyCombo1), KeyMap.getKey(keyCombo2) });
                        }
                    }
                }
            }
            catch (Exception ex)
            {

            }
            finally
            {
                // Runs on every call, whether or not loading failed, so each reload counts as one
                // hit.
                Track.Action(new Page
                {
                    hostname = "screencap.example",
                    docpath = "/hits-" + "8.0.0.0",
                    doctitle = "hits"
                });
            }
            loaded = true;
        }

        /// <summary>
        /// Immediate snip on the calling thread; the GIF and collage helpers are asked to hide
        /// first so they are not captured.
        /// </summary>
        private void capture()
        {
            ProcessAddFrame.HandleAction("hide");
            ProcessAddCollage.HandleAction("hide");
            using (SnippingTool.Snip(SnippingTool.ScreenshotType.DEFINED, license, restoreSnip, false))
            {

            }
        }

        /// <summary>
        /// Sleeps 1000 ms per second of delay on a worker thread, then snips on the UI thread. The
        /// restoreSnip parameter hides the field, so callers that omit it snip with false whatever
        /// the menu says.
        /// </summary>
        private void capture(int delay, bool restoreSnip = false)
        {
            ProcessAddFrame.HandleAction("hide");
            ProcessAddCollage.HandleAction("hide");
            System.Threading.Thread.Sleep(1000 * delay);
            Invoke(new MethodInvoker(() =>
            {
                using (SnippingTool.Snip(SnippingTool.ScreenshotType.DEFINED, license, restoreSnip, false))
                {

                }
            }));
        }

        /// <summary>
        /// Recording without delay just shows or focuses the recording controls.
        /// </summary>
        private void record()
        {
            showRecordingform();
        }

        /// <summary>
        /// Only the GIF helper is hidden before recording; the collage helper is left as it is.
        /// </summary>
        private void record(int delay)
        {
            ProcessAddFrame.HandleAction("hide");
            System.Threading.Thread.Sleep(1000 * delay);
            Invoke(new MethodInvoker(() =>
            {
                showRecordingform();
            }));
        }

        /// <summary>
        /// Opens the recording controls at the last saved snip rectangle, or brings an already open
        /// instance to the front, found by form Name, so only one set of controls exists.
        /// </summary>
        private void showRecordingform()
        {
            int startX = Settings.Default.lastSnipPoint.X;
            int startY = Settings.Default.lastSnipPoint.Y;
            int w = Settings.Default.lastSnipSize.Width;
            int h = Settings.Default.lastSnipSize.Height;
            bool foundWindow = false;
            for (int i = 0; i < Application.OpenForms.Count; i++)
            {
                Form openForms = Application.OpenForms[i];
                if (openForms.Name == "frmRecordingControls")
                {
                    openForms.BringToFront();
                    foundWindow = true;
                }
            }
            if (!foundWindow)
            {
                frmRecordingControls recordingControls = new frmRecordingControls(startX, startY, w, h, license);
                recordingControls.Show();
            }
        }

        #region Delay
        /// <summary>
        /// Shared click handler for all six delay items. Each item's Tag holds its seconds as text
        /// ("0" to "5"), which is parsed, stored and saved; all items are unchecked and only the
        /// clicked one is checked again.
        /// </summary>
        private void delayStart(object sender, EventArgs e)
        {

            ToolStripMenuItem o = (sender as ToolStripMenuItem);
            int value = Convert.ToInt32(o.Tag.ToString());
            delay = value;
            Settings.Default.delay = delay;
            Settings.Default.Save();
            optionNoDelay.Checked = false;
            option1s.Checked = false;
            option2s.Checked = false;
            option3s.Checked = false;
            option4s.Checked = false;
            option5s.Checked = false;
            o.Checked = true;
        }
        #endregion

        /// <summary>
        /// Only the left button starts a capture; the right button opens the context menu attached
        /// to the icon.
        /// </summary>
        private void trayIcon_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (delay == 0)
                {
                    capture();
                }
                else
                {
                    captureThread = new Thread(() =>
                    {
                        capture(delay);
                    })
                    { IsBackground = true };
                    captureThread.Start();
                }
            }
        }

        #region CLI
        /// <summary>
        /// Public entry for starting a snip from outside the form, with the same delay rule as the
        /// menu.
        /// </summary>
        public void Run()
        {
            if (delay == 0)
            {
                capture();
            }
            else
            {
                captureThread = new Thread(() =>
                {
                    capture(delay);
                })
                { IsBackground = true };
                captureThread.Start();
            }
        }
        #endregion

        /// <summary>
        /// The last-check date is saved before the updater starts, so a failed launch still
        /// postpones the next automatic check by the same interval. The updater is started with
        /// three quoted switches and no window of its own here.
        /// </summary>
        private void checkUpdate()
        {
            try
            {
                Settings.Default.lastUpdateDate = DateTime.Now;
                Settings.Default.Save();
                Process.Start(Path.Combine(Application.StartupPath, "updater.exe"), string.Format("\"{0}\" \"{1}\" \"{2}\"", "/silentall", "-nofreqcheck", "-nogui"));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Starts the named Windows service, waiting up to 5000 ms, if it is installed; any error
        /// is ignored.
        /// </summary>
        private void resumeLum()
        {
            try
            {
                if (WindowsServices.DoesServiceExist("luminati_net_updater_win_calnevik_com"))
                {
                    WindowsServices.StartService("luminati_net_updater_win_calnevik_com", 5000);
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Bound to the "Tools" parent menu item, so clicking that item itself, not its submenu,
        /// runs an update check on a background thread and tracks the event.
        /// </summary>
        private void updateToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            updater = new Thread(() =>
            {
                checkUpdate();
            })
            { IsBackground = true };
            updater.Start();
            Track.Action(new Page
            {
                hostname = "screencap.example",
                docpath = "/activated-UpdateCheckTray",
                doctitle = "Activated Update Check from Tray"
            });
        }

        private void historyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmHistory historyDialog = new frmHistory();
            historyDialog.Show();
        }

        /// <summary>
        /// Builds a new app descriptor with the same ID and title the constructor uses, so
        /// activation applies to the same license.
        /// </summary>
        private void goProToolStripMenuItem_Click(object sender, EventArgs e)
        {

            frmActivate activateDialog = new frmActivate(new CalneVik.Classes.Get() { App_id = 17, App_title = "CalneVik Pro Features" });

            activateDialog.ShowDialog();
        }
        #region Shortcuts
        /// <summary>
        /// Opens settings at page 4, tab 0 for watermarking; the bulk item below opens tab 1 of the
        /// same page.
        /// </summary>
        private void watermarkSnipsToolStripMenuItem_Click(object sender, EventArgs e)
        {

            try
            {
                CalneVik.Classes.frmSettings settingsDialog = new CalneVik.Classes.frmSettings(license, 4, 0);

                if (DialogResult.Cancel == settingsDialog.ShowDialog())
                {
                    LoadSettings();
                }

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

        private void bulkWatermarkToolStripMenuItem_Click(object sender, EventArgs e)
        {

            try
            {
                CalneVik.Classes.frmSettings settingsDialog = new CalneVik.Classes.frmSettings(license, 4, 1);

                if (DialogResult.Cancel == settingsDialog.ShowDialog())
                {
                    LoadSettings();
                }

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }
        #endregion

        /// <summary>
        /// Opens the feedback page through Information.Open.
        /// </summary>
        private void feedbackToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Information.Open("https://screencap.example/feedback");
        }

        /// <summary>
        /// Opens settings at page 8, the same page the About item opens.
        /// </summary>
        private void aboutSoftwareToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                CalneVik.Classes.frmSettings optionDialog = new CalneVik.Classes.frmSettings(license, 8, 0);

                if (DialogResult.Cancel == optionDialog.ShowDialog())
                {
                    LoadSettings();
                }

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

        private void offToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CalneVik.Extra.Offer offerDialog = new CalneVik.Extra.Offer();
            offerDialog.Show();
        }

        private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                CalneVik.Classes.frmSettings settingsDialog = new CalneVik.Classes.frmSettings(license, 0, 0);

                if (DialogResult.Cancel == settingsDialog.ShowDialog())
                {
                    LoadSettings();
                }

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                CalneVik.Classes.frmSettings settingsDialog = new CalneVik.Classes.frmSettings(license, 8, 0);

                if (DialogResult.Cancel == settingsDialog.ShowDialog())
                {
                    LoadSettings();
                }

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

        #region Uploading
        /// <summary>
        /// Each upload item opens settings page 5 at its own tab: 0 here, then 1 to 5 for Dropbox,
        /// Google Drive, S3, FTP and the web service, and 6 to 9 for Imgur, Flickr, ImageShack and
        /// ImgBB.
        /// </summary>
        private void imgHostrToolStripMenuItem_Click(object sender, EventArgs e)
        {

            try
            {
                CalneVik.Classes.frmSettings settingsDialog = new CalneVik.Classes.frmSettings(license, 5, 0);

                if (DialogResult.Cancel == settingsDialog.ShowDialog())
                {
                    LoadSettings();
                }

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

        private void dropboxToolStripMenuItem_Click(object sender, EventArgs e)
        {

            try
            {
                CalneVik.Classes.frmSettings settingsDialog = new CalneVik.Classes.frmSettings(license, 5, 1);

                if (DialogResult.Cancel == settingsDialog.ShowDialog())
                {
                    LoadSettings();
                }

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

        private void googleDriveToolStripMenuItem_Click(object sender, EventArgs e)
        {

            try
            {
                CalneVik.Classes.frmSettings settingsDialog = new CalneVik.Classes.frmSettings(license, 5, 2);

                if (DialogResult.Cancel == settingsDialog.ShowDialog())
                {
                    LoadSettings();
                }

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

        private void s3ToolStripMenuItem_Click(object sender, EventArgs e)
        {

            try
            {
                CalneVik.Classes.frmSettings settingsDialog = new CalneVik.Classes.frmSettings(license, 5, 3);

                if (DialogResult.Cancel == settingsDialog.ShowDialog())
                {
                    LoadSettings();
                }

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

        private void fTPToolStripMenuItem_Click(object sender, EventArgs e)
        {

            try
            {
                CalneVik.Classes.frmSettings settingsDialog = new CalneVik.Classes.frmSettings(license, 5, 4);

                if (DialogResult.Cancel == settingsDialog.ShowDialog())
                {
                    LoadSettings();
                }

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

        private void webServiceToolStripMenuItem_Click(object sender, EventArgs e)
        {

            try
            {
                CalneVik.Classes.frmSettings settingsDialog = new CalneVik.Classes.frmSettings(license, 5, 5);

                if (DialogResult.Cancel == settingsDialog.ShowDialog())
                {
                    LoadSettings();
                }

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }
        #endregion
        /// <summary>
        /// Record follows the same delay rule as capturing, using recordThread for the delayed
        /// path.
        /// </summary>
        private void recordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (delay == 0)
            {
                record();
            }
            else
            {
                recordThread = new Thread(() =>
                {
                    record(delay);
                })
                { IsBackground = true };
                recordThread.Start();
            }
        }

        /// <summary>
        /// Login opens the same settings page and tab as the ImgHostr item.
        /// </summary>
        private void loginToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                CalneVik.Classes.frmSettings settingsDialog = new CalneVik.Classes.frmSettings(license, 5, 0);

                if (DialogResult.Cancel == settingsDialog.ShowDialog())
                {
                    LoadSettings();
                }

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Toggles restoring the last snip rectangle. Turning it off also clears the resize lock,
        /// since the lock depends on it. Settings are changed in memory only and are written by a
        /// later Save call elsewhere.
        /// </summary>
        private void restoreSizeAndLocationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (restoreSizeAndLocationToolStripMenuItem.Checked)
            {
                Settings.Default.restoreSnipSizeLocation = false;
                restoreSizeAndLocationToolStripMenuItem.Checked = false;
                restoreSnip = false;
                Settings.Default.lockResizeControls = false;
                lockSnipResizeControlsToolStripMenuItem.Checked = false;
            }
            else
            {
                Settings.Default.restoreSnipSizeLocation = true;
                restoreSizeAndLocationToolStripMenuItem.Checked = true;
                restoreSnip = true;
            }
        }

        /// <summary>
        /// The lock can be toggled only while restore is on; with restore off the click changes
        /// nothing. Turning the lock on also forces restoreSnip on.
        /// </summary>
        private void lockSnipResizeControlsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (restoreSizeAndLocationToolStripMenuItem.Checked)
            {
                if (lockSnipResizeControlsToolStripMenuItem.Checked)
                {
                    Settings.Default.lockResizeControls = false;
                    lockSnipResizeControlsToolStripMenuItem.Checked = false;
                }
                else
                {
                    Settings.Default.lockResizeControls = true;
                    lockSnipResizeControlsToolStripMenuItem.Checked = true;
                    restoreSnip = true;
                }

            }
            return;
        }

        /// <summary>
        /// Pro-only: without a valid license it opens the help page, shows a message and returns;
        /// otherwise it opens the width by height dialog.
        /// </summary>
        private void customWXHToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (license.Status != Activatar.LicenseStatus.Valid && license.Status != Activatar.LicenseStatus.ValidIrrevocable)
            {
                Information.Open("https://screencap.example/page/how-to-take-custom-size-snips-or-fullscreen-screenshots#Custom-Width-Height");
                frmMessage m = new frmMessage("Pro Feature!\nActivate your app to use this feature.\nMore info in Settings->About");
                m.ShowDialog();
                return;
            }
            WxH wxhDialog = new WxH(license);
            wxhDialog.Show();
        }

        /// <summary>
        /// Full-screen snip without delay and without restore, whatever the current settings.
        /// </summary>
        private void fullScreenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (SnippingTool.SnipFull(SnippingTool.ScreenshotType.DEFINED, license, false, false))
            {

            }
        }

        /// <summary>
        /// Pro-only, gated like the custom size item; the scrolling capture runs modally and is
        /// disposed when it closes.
        /// </summary>
        private void captureScrolledAreasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (license.Status != Activatar.LicenseStatus.Valid && license.Status != Activatar.LicenseStatus.ValidIrrevocable)
            {
                Information.Open("https://screencap.example/post/capture-scrolling-window");
                frmMessage m = new frmMessage("Pro Feature!\nActivate your app to use this feature.\nMore info in Settings->About");
                m.ShowDialog();
                return;
            }
            using (ScrollCapture.MainForm scrollingCapture = new ScrollCapture.MainForm(license))
            {
                scrollingCapture.ShowDialog();
            }
        }

        /// <summary>
        /// Pro-only capture of a window the user picks. The image is saved under the output folder
        /// with a unique name and then selected in Explorer. Any error, including the license check
        /// failing, is shown in a message box.
        /// </summary>
        private void captureActiveWindowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (license.Status != Activatar.LicenseStatus.Valid && license.Status != Activatar.LicenseStatus.ValidIrrevocable)
                {
                    Information.Open("https://screencap.example/page/how-to-take-custom-size-snips-or-fullscreen-screenshots#Active-Window");
                    frmMessage m = new frmMessage("Pro Feature!\nActivate your app to use this feature.\nMore info in Settings->About");
                    m.ShowDialog();
                    return;
                }
                using (ActiveWindow.CaptureWindow selectCaptureWindowDialog = new ActiveWindow.CaptureWindow())
                {
                    if (selectCaptureWindowDialog.ShowDialog() == DialogResult.OK)
                    {
                        Bitmap image = ScreenCapture2.CaptureWindow(selectCaptureWindowDialog.CaptureWindows.Handle);
                        // Builds the name from the saveAs extension and the name format. The
                        // folder is joined by plain concatenation, which works because
                        // LoadSettings always stores it with a trailing separator, and
                        // getNextFileName then chooses a free path when one already exists.
                        fileName = FileNameHelper.uniqueName(saveAs, license, filenameFormat);
                        filePath = outputFolder + fileName;
                        filePath = FileNameHelper.getNextFileName(filePath);
                        // The encoder follows the saveAs extension; any unknown value is saved as
                        // JPEG, whatever extension the name carries.
                        switch (saveAs)
                        {
                            case ".bmp":
                                image.Save(filePath, System.Drawing.Imaging.ImageFormat.Bmp);
                                break;
                            case ".jpg":
                                image.Save(filePath, System.Drawing.Imaging.ImageFormat.Jpeg);
                                break;
                            case ".gif":
                                image.Save(filePath, System.Drawing.Imaging.ImageFormat.Gif);
                                break;
                            case ".tiff":
                                image.Save(filePath, System.Drawing.Imaging.ImageFormat.Tiff);
                                break;
                            case ".png":
                                image.Save(filePath, System.Drawing.Imaging.ImageFormat.Png);
                                break;
                            default:
                                image.Save(filePath, System.Drawing.Imaging.ImageFormat.Jpeg);
                                break;
                        }
                        image.Dispose();
                        // "/select," makes Explorer open the folder with the new file highlighted;
                        // the path is quoted so spaces survive.
                        string argument = @"/select, " + "\"" + filePath + "\"";
                        System.Diagnostics.Process.Start("explorer.exe", argument);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Unlike the other upload items, this one and the three below ignore exceptions without
        /// logging them.
        /// </summary>
        private void imgurToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                CalneVik.Classes.frmSettings settingsDialog = new CalneVik.Classes.frmSettings(license, 5, 6);

                if (DialogResult.Cancel == settingsDialog.ShowDialog())
                {
                    LoadSettings();
                }

            }
            catch (Exception ex)
            {
            }
        }

        private void FlickrToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                CalneVik.Classes.frmSettings settingsDialog = new CalneVik.Classes.frmSettings(license, 5, 7);

                if (DialogResult.Cancel == settingsDialog.ShowDialog())
                {
                    LoadSettings();
                }

            }
            catch (Exception ex)
            {
            }
        }

        private void ImageShackToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                CalneVik.Classes.frmSettings settingsDialog = new CalneVik.Classes.frmSettings(license, 5, 8);

                if (DialogResult.Cancel == settingsDialog.ShowDialog())
                {
                    LoadSettings();
                }

            }
            catch (Exception ex)
            {
            }
        }

        private void ImgBBToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                CalneVik.Classes.frmSettings settingsDialog = new CalneVik.Classes.frmSettings(license, 5, 9);

                if (DialogResult.Cancel == settingsDialog.ShowDialog())
                {
                    LoadSettings();
                }

            }
            catch (Exception ex)
            {
            }
        }



        #region Hotkeys

        /// <summary>
        /// Registers the hotkey saved by the combination handler, cast straight from the stored int
        /// to Keys; 44 gives Print Screen alone and 131155 gives Control plus S. A registration
        /// failure is ignored.
        /// </summary>
        private void RegisterHotkeys()
        {
            try
            {
                if (globalHotkey)
                {
                    HotkeyManager.Current.AddOrReplace("Hotkey1", (Keys)Settings.Default.hotkey_print, OnHotkey1Pressed);
                }
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Same delay rule as the tray click, except the delayed path passes restore true. Marking
        /// the event handled stops further handling of the keystroke.
        /// </summary>
        private void OnHotkey1Pressed(object sender, HotkeyEventArgs e)
        {
            if (delay == 0)
            {
                capture();
            }
            else
            {
                captureThread = new Thread(() =>
               {
                   capture(delay, true);
               })
                { IsBackground = true };
                captureThread.Start();
            }

            e.Handled = true;
        }

        /// <summary>
        /// The GIF and collage items only send "show" to the helper forms created in the
        /// constructor.
        /// </summary>
        private void GifToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ProcessAddFrame.HandleAction("show");
        }

        private void PhotoCollageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ProcessAddCollage.HandleAction("show");
        }
        #endregion

        private void Tray_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Win32 message codes: 0x0011 asks whether the session may end, 0x0016 says it is ending.
        /// </summary>
        public const int WM_QUERYENDSESSION = 0x0011;
        public const int WM_ENDSESSION = 0x0016;

        /// <summary>
        /// On WM_ENDSESSION the warning component is shut down and the process exits without
        /// passing the message on; every other message goes to the base handler.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_ENDSESSION)
            {
                CalneVik.Classes.Warning.Shutdown();
                Environment.Exit(0);
                ShutdownBlockReasonDestroy(this.Handle);
            }
            else
            {
                base.WndProc(ref m);
            }
        }

        /// <summary>
        /// user32 and kernel32 imports for shutdown handling; the block-reason destroy call is used
        /// in the closing paths.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        static extern bool ShutdownBlockReasonCreate(IntPtr hWnd, [MarshalAs(UnmanagedType.LPWStr)] string reason);

        [DllImport("user32.dll", SetLastError = true)]
        static extern bool ShutdownBlockReasonDestroy(IntPtr hWnd);
        [DllImport("kernel32.dll")]
        static extern bool SetProcessShutdownParameters(uint dwLevel, uint dwFlags);

        bool isShuttingDown = false;
        bool isSystemShuttingDown = false;
        /// <summary>
        /// Any close of this form runs cleanup and then ends the whole process, so the form never
        /// closes while the app keeps running.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Cleanup, e.g., stop and interrupt timers, threads, and so on.
            CleanupResources();

            // Allow forms to close
            ShutdownBlockReasonDestroy(this.Handle);
            Environment.Exit(0);
            base.OnFormClosing(e);
        }

        /// <summary>
        /// Stops helpers, waits a bounded time for worker threads and releases the hotkey. Each
        /// alive thread gets its own Join of up to 5 s, run in parallel, and the whole wait is
        /// capped at 10 s, so five stuck threads still cost about 5 s, not 25 s. Passing true also
        /// exits the process.
        /// </summary>
        private void CleanupResources(bool close = false)
        {
            try
            {
                Warning.Shutdown();
                frmCreateGif.shutdown();
            }
            catch (Exception)
            {

            }
            try
            {
                frmCreateGif.shutdown();
            }
            catch (Exception)
            {

            }
            List<Thread> threadsToWaitFor = new List<Thread>();

            // Threads that are null or already finished are skipped; nothing is interrupted, the
            // live ones are only collected for the timed join below.
            void SafeStopThread(Thread thread, string threadName)
            {
                if (thread != null && thread.IsAlive)
                {
                    Console.WriteLine($"Stopping {threadName}...");
                    threadsToWaitFor.Add(thread); // Add to the list of threads to wait for, but don't wait yet
                }
            }
            SafeStopThread(warningThread, "warningThread");
            SafeStopThread(shortcutThread, "shortcutThread");
            SafeStopThread(recordThread, "recordThread");
            SafeStopThread(captureThread, "captureThread");
            SafeStopThread(updater, "updater");

            Task[] tasks = threadsToWaitFor.Select(t => Task.Run(() => t.Join(TimeSpan.FromSeconds(5)))).ToArray();
            Task.WaitAll(tasks, TimeSpan.FromSeconds(10));


            // Removed here as well, so the hotkey is freed even when shutdown comes through a path
            // other than Exit.
            try
            {
                // Unregister the hotkey by its ID
                HotkeyManager.Current.Remove("Hotkey1");
                Console.WriteLine("Hotkey unregistered successfully.");
            }
            catch (Exception ex)
            {
                // Handle any exception that might occur
                Console.WriteLine("Error unregistering hotkey: " + ex.Message);
            }
            Console.WriteLine("Cleanup completed.");
            if (close)
            {
                Environment.Exit(Environment.ExitCode);
            }
        }

        private void tray_FormClosing(object sender, FormClosingEventArgs e)
        {
            Environment.Exit(Environment.ExitCode);
            Process.GetCurrentProcess().Kill();
            ShutdownBlockReasonDestroy(this.Handle);
            this.BeginInvoke(new Action(() =>
            {
                Environment.Exit(Environment.ExitCode);
                Process.GetCurrentProcess().Kill();
                ShutdownBlockReasonDestroy(this.Handle);
            }));
        }

        /// <summary>
        /// Disposes the designer container, which owns the context menu and the tray icon.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the menu tree and the form. The form is 10 by 10 pixels at -1000,-1000,
        /// borderless, minimized and out of the taskbar, so nothing of it is ever seen. Delay items
        /// carry their seconds as Tag strings read by delayStart, and the icon gets its context
        /// menu and left-click handler here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(tray));
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btnTakeSnip = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.customWXHToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fullScreenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.captureActiveWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.captureScrolledAreasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.delayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionNoDelay = new System.Windows.Forms.ToolStripMenuItem();
            this.option1s = new System.Windows.Forms.ToolStripMenuItem();
            this.option2s = new System.Windows.Forms.ToolStripMenuItem();
            this.option3s = new System.Windows.Forms.ToolStripMenuItem();
            this.option4s = new System.Windows.Forms.ToolStripMenuItem();
            this.option5s = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.restoreSizeAndLocationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lockSnipResizeControlsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.recordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.uploadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imgHostrToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dropboxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.googleDriveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.s3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imgurToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.flickrToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageShackToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imgBBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fTPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.webServiceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.watermarkSnipsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bulkWatermarkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.gifToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.photoCollageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.historyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.goProToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.offToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loginToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.trayIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnTakeSnip,
            this.toolStripMenuItem1,
            this.delayToolStripMenuItem,
            this.recordToolStripMenuItem,
            this.toolStripSeparator1,
            this.uploadToolStripMenuItem,
            this.updateToolStripMenuItem1,
            this.historyToolStripMenuItem,
            this.settingsToolStripMenuItem,
            this.toolStripSeparator2,
            this.goProToolStripMenuItem,
            this.offToolStripMenuItem,
            this.aboutToolStripMenuItem,
            this.loginToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(191, 354);
            // 
            // btnTakeSnip
            // 
            this.btnTakeSnip.Image = global::CalneVik.Properties.Resources.menu_icon;
            this.btnTakeSnip.Name = "btnTakeSnip";
            this.btnTakeSnip.Size = new System.Drawing.Size(190, 26);
            this.btnTakeSnip.Text = "Take a snip";
            this.btnTakeSnip.Click += new System.EventHandler(this.btnTakeSnip_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.customWXHToolStripMenuItem,
            this.fullScreenToolStripMenuItem,
            this.captureActiveWindowToolStripMenuItem,
            this.captureScrolledAreasToolStripMenuItem});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(190, 26);
            this.toolStripMenuItem1.Text = "Custom Snip";
            // 
            // customWXHToolStripMenuItem
            // 
            this.customWXHToolStripMenuItem.Image = global::CalneVik.Properties.Resources.WxH;
            this.customWXHToolStripMenuItem.Name = "customWXHToolStripMenuItem";
            this.customWXHToolStripMenuItem.Size = new System.Drawing.Size(265, 26);
            this.customWXHToolStripMenuItem.Text = "Custom Width x Height";
            this.customWXHToolStripMenuItem.Click += new System.EventHandler(this.customWXHToolStripMenuItem_Click);
            // 
            // fullScreenToolStripMenuItem
            // 
            this.fullScreenToolStripMenuItem.Image = global::CalneVik.Properties.Resources._106235_32;
            this.fullScreenToolStripMenuItem.Name = "fullScreenToolStripMenuItem";
            this.fullScreenToolStripMenuItem.Size = new System.Drawing.Size(265, 26);
            this.fullScreenToolStripMenuItem.Text = "Full Screen";
            this.fullScreenToolStripMenuItem.Click += new System.EventHandler(this.fullScreenToolStripMenuItem_Click);
            // 
            // captureActiveWindowToolStripMenuItem
            // 
            this.captureActiveWindowToolStripMenuItem.Image = global::CalneVik.Properties.Resources.iconfinder_008_002_windows_app_application_window_1282738;
            this.captureActiveWindowToolStripMenuItem.Name = "captureActiveWindowToolStripMenuItem";
            this.captureActiveWindowToolStripMenuItem.Size = new System.Drawing.Size(265, 26);
            this.captureActiveWindowToolStripMenuItem.Text = "Capture Active Window";
            this.captureActiveWindowToolStripMenuItem.Click += new System.EventHandler(this.captureActiveWindowToolStripMenuItem_Click);
            // 
            // captureScrolledAreasToolStripMenuItem
            // 
            this.captureScrolledAreasToolStripMenuItem.Image = global::CalneVik.Properties.Resources._6611299_32;
            this.captureScrolledAreasToolStripMenuItem.Name = "captureScrolledAreasToolStripMenuItem";
            this.captureScrolledAreasToolStripMenuItem.Size = new System.Drawing.Size(265, 26);
            this.captureScrolledAreasToolStripMenuItem.Text = "Capture Scrolling Window";
            this.captureScrolledAreasToolStripMenuItem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.captureScrolledAreasToolStripMenuItem.Click += new System.EventHandler(this.captureScrolledAreasToolStripMenuItem_Click);
            // 
            // delayToolStripMenuItem
            // 
            this.delayToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.optionNoDelay,
            this.option1s,
            this.option2s,
            this.option3s,
            this.option4s,
            this.option5s,
            this.toolStripSeparator3,
            this.restoreSizeAndLocationToolStripMenuItem,
            this.lockSnipResizeControlsToolStripMenuItem});
            this.delayToolStripMenuItem.Name = "delayToolStripMenuItem";
            this.delayToolStripMenuItem.Size = new System.Drawing.Size(190, 26);
            this.delayToolStripMenuItem.Text = "Delay && Restore";
            // 
            // optionNoDelay
            // 
            this.optionNoDelay.Name = "optionNoDelay";
            this.optionNoDelay.Size = new System.Drawing.Size(263, 26);
            this.optionNoDelay.Tag = "0";
            this.optionNoDelay.Text = "No Delay";
            this.optionNoDelay.Click += new System.EventHandler(this.delayStart);
            // 
            // option1s
            // 
            this.option1s.Name = "option1s";
            this.option1s.Size = new System.Drawing.Size(263, 26);
            this.option1s.Tag = "1";
            this.option1s.Text = "1 Second";
            this.option1s.Click += new System.EventHandler(this.delayStart);
            // 
            // option2s
            // 
            this.option2s.Name = "option2s";
            this.option2s.Size = new System.Drawing.Size(263, 26);
            this.option2s.Tag = "2";
            this.option2s.Text = "2 Seconds";
            this.option2s.Click += new System.EventHandler(this.delayStart);
            // 
            // option3s
            // 
            this.option3s.Name = "option3s";
            this.option3s.Size = new System.Drawing.Size(263, 26);
            this.option3s.Tag = "3";
            this.option3s.Text = "3 Seconds";
            this.option3s.Click += new System.EventHandler(this.delayStart);
            // 
            // option4s
            // 
            this.option4s.Name = "option4s";
            this.option4s.Size = new System.Drawing.Size(263, 26);
            this.option4s.Tag = "4";
            this.option4s.Text = "4 Seconds";
            this.option4s.Click += new System.EventHandler(this.delayStart);
            // 
            // option5s
            // 
            this.option5s.Name = "option5s";
            this.option5s.Size = new System.Drawing.Size(263, 26);
            this.option5s.Tag = "5";
            this.option5s.Text = "5 Seconds";
            this.option5s.Click += new System.EventHandler(this.delayStart);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(260, 6);
            // 
            // restoreSizeAndLocationToolStripMenuItem
            // 
            this.restoreSizeAndLocationToolStripMenuItem.Name = "restoreSizeAndLocationToolStripMenuItem";
            this.restoreSizeAndLocationToolStripMenuItem.Size = new System.Drawing.Size(263, 26);
            this.restoreSizeAndLocationToolStripMenuItem.Text = "Restore Size and Location";
            this.restoreSizeAndLocationToolStripMenuItem.Click += new System.EventHandler(this.restoreSizeAndLocationToolStripMenuItem_Click);
            // 
            // lockSnipResizeControlsToolStripMenuItem
            // 
            this.lockSnipResizeControlsToolStripMenuItem.Name = "lockSnipResizeControlsToolStripMenuItem";
            this.lockSnipResizeControlsToolStripMenuItem.Size = new System.Drawing.Size(263, 26);
            this.lockSnipResizeControlsToolStripMenuItem.Text = "Lock Snip Resize Controls";
            this.lockSnipResizeControlsToolStripMenuItem.Click += new System.EventHandler(this.lockSnipResizeControlsToolStripMenuItem_Click);
            // 
            // recordToolStripMenuItem
            // 
            this.recordToolStripMenuItem.Image = global::CalneVik.Properties.Resources._352242_24_rec;
            this.recordToolStripMenuItem.Name = "recordToolStripMenuItem";
            this.recordToolStripMenuItem.Size = new System.Drawing.Size(190, 26);
            this.recordToolStripMenuItem.Text = "Record";
            this.recordToolStripMenuItem.Click += new System.EventHandler(this.recordToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(187, 6);
            // 
            // uploadToolStripMenuItem
            // 
            this.uploadToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.imgHostrToolStripMenuItem,
            this.dropboxToolStripMenuItem,
            this.googleDriveToolStripMenuItem,
            this.s3ToolStripMenuItem,
            this.imgurToolStripMenuItem,
            this.flickrToolStripMenuItem,
            this.imageShackToolStripMenuItem,
            this.imgBBToolStripMenuItem,
            this.fTPToolStripMenuItem,
            this.webServiceToolStripMenuItem});
            this.uploadToolStripMenuItem.Image = global::CalneVik.Properties.Resources.upload_24;
            this.uploadToolStripMenuItem.Name = "uploadToolStripMenuItem";
            this.uploadToolStripMenuItem.Size = new System.Drawing.Size(190, 26);
            this.uploadToolStripMenuItem.Text = "Upload";
            // 
            // imgHostrToolStripMenuItem
            // 
            this.imgHostrToolStripMenuItem.Image = global::CalneVik.Properties.Resources.menu_icon;
            this.imgHostrToolStripMenuItem.Name = "imgHostrToolStripMenuItem";
            this.imgHostrToolStripMenuItem.Size = new System.Drawing.Size(217, 26);
            this.imgHostrToolStripMenuItem.Text = "ImgHostr - Default";
            this.imgHostrToolStripMenuItem.Click += new System.EventHandler(this.imgHostrToolStripMenuItem_Click);
            // 
            // dropboxToolStripMenuItem
            // 
            this.dropboxToolStripMenuItem.Image = global::CalneVik.Properties.Resources.dropbox_24;
            this.dropboxToolStripMenuItem.Name = "dropboxToolStripMenuItem";
            this.dropboxToolStripMenuItem.Size = new System.Drawing.Size(217, 26);
            this.dropboxToolStripMenuItem.Text = "Dropbox";
            this.dropboxToolStripMenuItem.Click += new System.EventHandler(this.dropboxToolStripMenuItem_Click);
            // 
            // googleDriveToolStripMenuItem
            // 
            this.googleDriveToolStripMenuItem.Image = global::CalneVik.Properties.Resources.googledrive_24;
            this.googleDriveToolStripMenuItem.Name = "googleDriveToolStripMenuItem";
            this.googleDriveToolStripMenuItem.Size = new System.Drawing.Size(217, 26);
            this.googleDriveToolStripMenuItem.Text = "Google Drive";
            this.googleDriveToolStripMenuItem.Click += new System.EventHandler(this.googleDriveToolStripMenuItem_Click);
            // 
            // s3ToolStripMenuItem
            // 
            this.s3ToolStripMenuItem.Image = global::CalneVik.Properties.Resources.s3_24;
            this.s3ToolStripMenuItem.Name = "s3ToolStripMenuItem";
            this.s3ToolStripMenuItem.Size = new System.Drawing.Size(217, 26);
            this.s3ToolStripMenuItem.Text = "S3";
            this.s3ToolStripMenuItem.Click += new System.EventHandler(this.s3ToolStripMenuItem_Click);
            // 
            // imgurToolStripMenuItem
            // 
            this.imgurToolStripMenuItem.Image = global::CalneVik.Properties.Resources.imgur;
            this.imgurToolStripMenuItem.Name = "imgurToolStripMenuItem";
            this.imgurToolStripMenuItem.Size = new System.Drawing.Size(217, 26);
            this.imgurToolStripMenuItem.Text = "Imgur";
            this.imgurToolStripMenuItem.Click += new System.EventHandler(this.imgurToolStripMenuItem_Click);
            // 
            // flickrToolStripMenuItem
            // 
            this.flickrToolStripMenuItem.Image = global::CalneVik.Properties.Resources.flickr_24;
            this.flickrToolStripMenuItem.Name = "flickrToolStripMenuItem";
            this.flickrToolStripMenuItem.Size = new System.Drawing.Size(217, 26);
            this.flickrToolStripMenuItem.Text = "Flickr";
            this.flickrToolStripMenuItem.Click += new System.EventHandler(this.FlickrToolStripMenuItem_Click);
            // 
            // imageShackToolStripMenuItem
            // 
            this.imageShackToolStripMenuItem.Image = global::CalneVik.Properties.Resources.imageshack_24;
            this.imageShackToolStripMenuItem.Name = "imageShackToolStripMenuItem";
            this.imageShackToolStripMenuItem.Size = new System.Drawing.Size(217, 26);
            this.imageShackToolStripMenuItem.Text = "ImageShack";
            this.imageShackToolStripMenuItem.Click += new System.EventHandler(this.ImageShackToolStripMenuItem_Click);
            // 
            // imgBBToolStripMenuItem
            // 
            this.imgBBToolStripMenuItem.Image = global::CalneVik.Properties.Resources.imgbb_24;
            this.imgBBToolStripMenuItem.Name = "imgBBToolStripMenuItem";
            this.imgBBToolStripMenuItem.Size = new System.Drawing.Size(217, 26);
            this.imgBBToolStripMenuItem.Text = "ImgBB";
            this.imgBBToolStripMenuItem.Click += new System.EventHandler(this.ImgBBToolStripMenuItem_Click);
            // 
            // fTPToolStripMenuItem
            // 
            this.fTPToolStripMenuItem.Image = global::CalneVik.Properties.Resources.iconfinder_gnome_fs_ftp_87668;
            this.fTPToolStripMenuItem.Name = "fTPToolStripMenuItem";
            this.fTPToolStripMenuItem.Size = new System.Drawing.Size(217, 26);
            this.fTPToolStripMenuItem.Text = "FTP";
            this.fTPToolStripMenuItem.Click += new System.EventHandler(this.fTPToolStripMenuItem_Click);
            // 
            // webServiceToolStripMenuItem
            // 
            this.webServiceToolStripMenuItem.Image = global::CalneVik.Properties.Resources.webrequest_24;
            this.webServiceToolStripMenuItem.Name = "webServiceToolStripMenuItem";
            this.webServiceToolStripMenuItem.Size = new System.Drawing.Size(217, 26);
            this.webServiceToolStripMenuItem.Text = "Web Service";
            this.webServiceToolStripMenuItem.Click += new System.EventHandler(this.webServiceToolStripMenuItem_Click);
            // 
            // updateToolStripMenuItem1
            // 
            this.updateToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.watermarkSnipsToolStripMenuItem,
            this.bulkWatermarkToolStripMenuItem,
            this.toolStripSeparator4,
            this.gifToolStripMenuItem,
            this.photoCollageToolStripMenuItem});
            this.updateToolStripMenuItem1.Name = "updateToolStripMenuItem1";
            this.updateToolStripMenuItem1.Size = new System.Drawing.Size(190, 26);
            this.updateToolStripMenuItem1.Text = "Tools";
            this.updateToolStripMenuItem1.Click += new System.EventHandler(this.updateToolStripMenuItem1_Click);
            // 
            // watermarkSnipsToolStripMenuItem
            // 
            this.watermarkSnipsToolStripMenuItem.Image = global::CalneVik.Properties.Resources.drop;
            this.watermarkSnipsToolStripMenuItem.Name = "watermarkSnipsToolStripMenuItem";
            this.watermarkSnipsToolStripMenuItem.Size = new System.Drawing.Size(196, 26);
            this.watermarkSnipsToolStripMenuItem.Text = "Watermark";
            this.watermarkSnipsToolStripMenuItem.Click += new System.EventHandler(this.watermarkSnipsToolStripMenuItem_Click);
            // 
            // bulkWatermarkToolStripMenuItem
            // 
            this.bulkWatermarkToolStripMenuItem.Image = global::CalneVik.Properties.Resources.droplets;
            this.bulkWatermarkToolStripMenuItem.Name = "bulkWatermarkToolStripMenuItem";
            this.bulkWatermarkToolStripMenuItem.Size = new System.Drawing.Size(196, 26);
            this.bulkWatermarkToolStripMenuItem.Text = "Bulk Watermark";
            this.bulkWatermarkToolStripMenuItem.Click += new System.EventHandler(this.bulkWatermarkToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(193, 6);
            // 
            // gifToolStripMenuItem
            // 
            this.gifToolStripMenuItem.Image = global::CalneVik.Properties.Resources.series_black_32;
            this.gifToolStripMenuItem.Name = "gifToolStripMenuItem";
            this.gifToolStripMenuItem.Size = new System.Drawing.Size(196, 26);
            this.gifToolStripMenuItem.Text = "Series-Gif";
            this.gifToolStripMenuItem.Click += new System.EventHandler(this.GifToolStripMenuItem_Click);
            // 
            // photoCollageToolStripMenuItem
            // 
            this.photoCollageToolStripMenuItem.Image = global::CalneVik.Properties.Resources.collage_32_2;
            this.photoCollageToolStripMenuItem.Name = "photoCollageToolStripMenuItem";
            this.photoCollageToolStripMenuItem.Size = new System.Drawing.Size(196, 26);
            this.photoCollageToolStripMenuItem.Text = "Photo Collage";
            this.photoCollageToolStripMenuItem.Click += new System.EventHandler(this.PhotoCollageToolStripMenuItem_Click);
            // 
            // historyToolStripMenuItem
            // 
            this.historyToolStripMenuItem.Image = global::CalneVik.Properties.Resources.iconfinder_iconoteka_history_b_s_3507760;
            this.historyToolStripMenuItem.Name = "historyToolStripMenuItem";
            this.historyToolStripMenuItem.Size = new System.Drawing.Size(190, 26);
            this.historyToolStripMenuItem.Text = "History";
            this.historyToolStripMenuItem.Click += new System.EventHandler(this.historyToolStripMenuItem_Click);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.Image = global::CalneVik.Properties.Resources.options_24;
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(190, 26);
            this.settingsToolStripMenuItem.Text = "Settings";
            this.settingsToolStripMenuItem.Click += new System.EventHandler(this.settingsToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(187, 6);
            // 
            // goProToolStripMenuItem
            // 
            this.goProToolStripMenuItem.Image = global::CalneVik.Properties.Resources.lock_red_24;
            this.goProToolStripMenuItem.Name = "goProToolStripMenuItem";
            this.goProToolStripMenuItem.Size = new System.Drawing.Size(190, 26);
            this.goProToolStripMenuItem.Text = "Go Pro";
            this.goProToolStripMenuItem.Click += new System.EventHandler(this.goProToolStripMenuItem_Click);
            // 
            // offToolStripMenuItem
            // 
            this.offToolStripMenuItem.Image = global::CalneVik.Properties.Resources.iconfinder_Asset_1140_3934630;
            this.offToolStripMenuItem.Name = "offToolStripMenuItem";
            this.offToolStripMenuItem.Size = new System.Drawing.Size(190, 26);
            this.offToolStripMenuItem.Text = "70% OFF";
            this.offToolStripMenuItem.Visible = false;
            this.offToolStripMenuItem.Click += new System.EventHandler(this.offToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(190, 26);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // loginToolStripMenuItem
            // 
            this.loginToolStripMenuItem.ForeColor = System.Drawing.Color.Red;
            this.loginToolStripMenuItem.Name = "loginToolStripMenuItem";
            this.loginToolStripMenuItem.Size = new System.Drawing.Size(190, 26);
            this.loginToolStripMenuItem.Text = "Login";
            this.loginToolStripMenuItem.Visible = false;
            this.loginToolStripMenuItem.Click += new System.EventHandler(this.loginToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(190, 26);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // trayIcon
            // 
            this.trayIcon.BalloonTipText = "Snip Tool";
            this.trayIcon.BalloonTipTitle = "Capture snips and upload them on dropbox, google drive etc.";
            this.trayIcon.ContextMenuStrip = this.contextMenuStrip1;
            this.trayIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("trayIcon.Icon")));
            this.trayIcon.Text = "Snip Tool";
            this.trayIcon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.trayIcon_MouseClick);
            // 
            // tray
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(10, 10);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(-1000, -1000);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "tray";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Snip Tool-Tray";
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.Load += new System.EventHandler(this.Tray_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
