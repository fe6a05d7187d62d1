/*
 * Holds application-wide static state: fixed constants, startup paths, the command-line arguments,
 * and recorder and toolbar settings copied from Properties.Settings. LoadSettings fills the copied
 * properties. Until it runs they hold defaults: false, 0, Color.Empty or null. LoadSettings
 * upgrades settings from an earlier install once, when flagged. It also resets any stored device
 * index that equals the current device count. Open and its string overload launch files or links
 * in a platform-dependent way.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ScreenRecorderLib;

namespace CalneVik
{
    public static class Information
    {

        /// <summary>
        /// These are const values, so every referencing assembly compiles them in. Changing one
        /// means rebuilding its callers.
        /// </summary>
        public const int LicenseID = 17;
        public const string Title = "Snip Tool";
        public const string LicenseTitle = "CalneVik Pro Features";
        public const string Platform = "ms-store";
        public const string Company = "VelnoTra LLC";
        public const string Version = "8.0.0.0";
        public const string Service = "luminati_net_updater_win_calnevik_com";
        /// <summary>
        /// The \n escapes break the message into three lines.
        /// </summary>
        public const string UpgradeMessage = "Pro Feature!\nActivate your app to use this feature.\nMore info in Settings->About";

        /// <summary>
        /// AppPath is read once, during static initialization.
        /// </summary>
        public static string AppPath = System.Windows.Forms.Application.StartupPath;
        public static string BuyNow = "https://vendor.example/compare-versions";
        /// <summary>
        /// Static field initializers run in textual order, so AppPath is already set here.
        /// Assigning AppPath later does not change EditorPath.
        /// </summary>
        public static string EditorPath = Path.Combine(AppPath, @"veditor\veditor.exe");
        /// <summary>
        /// Args stays null until the main form is created, which copies the command line in.
        /// </summary>
        public static string[] Args = null;

        /// <summary>
        /// Opens a link or a file, or prints it with the "Print" verb, through the Windows shell. Elsewhere
        /// mono's shell execute cannot reach the desktop, so xdg-open opens and lp prints.
        /// </summary>
        public static void Open(ProcessStartInfo startInfo)
        {
            // The Verb match is exact and case-sensitive, so only "Print" selects lp. Every other
            // verb falls through to xdg-open.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                Process.Start(startInfo);
            else
                Process.Start(startInfo.Verb == "Print" ? "lp" : "xdg-open", "\"" + startInfo.FileName + "\"");
        }

        public static void Open(string target)
        {
            // The constructor sets only FileName and leaves Verb empty, so the target is opened,
            // never printed.
            Open(new ProcessStartInfo(target));
        }

        /// <summary>
        /// These fields back the pass-through properties below. Margins start at 0 explicitly; the
        /// rest take type defaults.
        /// </summary>
        private static bool recordAudio = false;
        private static bool recordCamera = false;
        private static bool recordMouse = false;
        private static bool recordSpeaker = false;
        private static int audioDevice = 0;
        private static int cameraDevice = 0;
        private static int speakerDevice = 0;
        /// <summary>
        /// The field defaults to Color.Empty until LoadSettings runs.
        /// </summary>
        private static Color mouseColor;
        private static int mouseRadius;
        private static int audioVolume;
        private static int speakerVolume;
        /// <summary>
        /// The field is null until loaded. Its text is stored as is and never parsed here.
        /// </summary>
        private static string toolStrip1Hide;
        private static int toolStripIconSize;
        private static int toolStripIconPadding1;
        private static int toolStripIconPadding2;
        private static int toolStripIconPadding3;
        private static int toolStripIconPadding4;
        private static int toolStripIconMargin1 = 0;
        private static int toolStripIconMargin2 = 0;
        private static int toolStripIconMargin3 = 0;
        private static int toolStripIconMargin4 = 0;

        /// <summary>
        /// Each property reads and writes its field without validation. Setting one does not write
        /// back to Properties.Settings.
        /// </summary>
        public static bool RecordAudio
        {
            get { return recordAudio; }
            set { recordAudio = value; }
        }

        public static bool RecordCamera
        {
            get { return recordCamera; }
            set { recordCamera = value; }
        }

        public static bool RecordMouse
        {
            get { return recordMouse; }
            set { recordMouse = value; }
        }

        public static int AudioDevice
        {
            get { return audioDevice; }
            set { audioDevice = value; }
        }


        public static int CameraDevice
        {
            get { return cameraDevice; }
            set { cameraDevice = value; }
        }


        public static Color MouseColor {
            get { return mouseColor; }
            set { mouseColor = value; } 
        }

        public static int MouseRadius
        {
            get { return mouseRadius; }
            set { mouseRadius = value; }
        }

        public static bool RecordSpeaker
        {
            get { return recordSpeaker; }
            set { recordSpeaker = value; }
        }
        public static int SpeakerDevice
        {
            get { return speakerDevice; }
            set { speakerDevice = value; }
        }

        public static int AudioVolume
        {
            get { return audioVolume; }
            set { audioVolume = value; }
        }

        public static int SpeakerVolume
        {
            get { return speakerVolume; }
            set { speakerVolume = value; }
        }



        public static int ToolStripIconSize
        {
            get { return toolStripIconSize; }
            set { toolStripIconSize = value; }
        }


        public static int ToolStripIconPadding1
        {
            get { return toolStripIconPadding1; }
            set { toolStripIconPadding1 = value; }
        }


        public static int ToolStripIconPadding2
        {
            get { return toolStripIconPadding2; }
            set { toolStripIconPadding2 = value; }
        }


        public static int ToolStripIconPadding3
        {
            get { return toolStripIconPadding3; }
            set { toolStripIconPadding3 = value; }
        }


        public static int ToolStripIconPadding4
        {
            get { return toolStripIconPadding4; }
            set { toolStripIconPadding4 = value; }
        }


        public static int ToolStripIconMargin1
        {
            get { return toolStripIconMargin1; }
            set{ toolStripIconMargin1 = value; }
        }


        public static int ToolStripIconMargin2
        {
            get { return toolStripIconMargin2; }
            set { toolStripIconMargin2 = value; }
        }


        public static int ToolStripIconMargin3
        {
            get { return toolStripIconMargin3; }
            set { toolStripIconMargin3 = value; }
        }


        public static int ToolStripIconMargin4
        {
            get { return toolStripIconMargin4; }
            set { toolStripIconMargin4 = value; }
        }


        public static string ToolStrip1Hide
        {
            get { return toolStrip1Hide; }
            set { toolStrip1Hide = value; }
        }

        public static void LoadSettings()
        {
            // This prints the editor path to the console on each load.
            Console.WriteLine(EditorPath);
            // Upgrade copies user values from a previous version's settings. Clearing the flag and
            // saving makes the upgrade run only once.
            if (Properties.Settings.Default.UpdateSettings)
            {
                Properties.Settings.Default.Upgrade();
                Properties.Settings.Default.UpdateSettings = false;
                Properties.Settings.Default.Save();
                // Only when the upgraded hotkey_print equals 44 are both key combos cleared to 0
                // and saved.
                if (Properties.Settings.Default.hotkey_print == 44)
                {
                    Properties.Settings.Default.keyCombo1 = 0;
                    Properties.Settings.Default.keyCombo2 = 0;
                    Properties.Settings.Default.Save();
                }
            } 

            RecordAudio = Properties.Settings.Default.recorderRecordAudio;
            RecordCamera = Properties.Settings.Default.recorderRecordCamera;
            RecordMouse = Properties.Settings.Default.recorderRecordMouse;
            RecordSpeaker = Properties.Settings.Default.recorderRecordSpeaker;
            AudioDevice = Properties.Settings.Default.recorderAudioDevice;
            CameraDevice = Properties.Settings.Default.recorderCameraDevice;
            SpeakerDevice = Properties.Settings.Default.recorderSpeakerDevice;
            MouseColor = Properties.Settings.Default.recorderMouseColor;
            MouseRadius = Properties.Settings.Default.recorderMouseRadius;
            AudioVolume = Properties.Settings.Default.recorderAudioVolume;
            SpeakerVolume = Properties.Settings.Default.recorderSpeakerVolume;
            // Device counts come from ScreenRecorderLib and are queried on every load, so they
            // reflect the devices attached at that moment.
            int audioDeviceCount = Recorder.GetSystemAudioDevices(AudioDeviceSource.InputDevices).Count;
            int speakerDeviceCount = Recorder.GetSystemAudioDevices(AudioDeviceSource.OutputDevices).Count;
            int videoCaptureDeviceCount = Recorder.GetSystemVideoCaptureDevices().Count;
            // Valid indexes run from 0 to count-1, so an index equal to the count is one past the
            // end. With 2 input devices, a stored 2 becomes 0 and is saved. An index above the
            // count is left unchanged.
            if (AudioDevice == audioDeviceCount)
            {
                AudioDevice = 0;
                Properties.Settings.Default.recorderAudioDevice = AudioDevice;
                Properties.Settings.Default.Save();
            }
            // This applies the same rule to the output device index.
            if (SpeakerDevice == speakerDeviceCount)
            {
                SpeakerDevice = 0;
                Properties.Settings.Default.recorderSpeakerDevice = SpeakerDevice;
                Properties.Settings.Default.Save();
            }
            // This applies the same rule to the video capture device index.
            if (CameraDevice == videoCaptureDeviceCount)
            {
                CameraDevice = 0;
                Properties.Settings.Default.recorderCameraDevice = CameraDevice;
                Properties.Settings.Default.Save();
            }


            // begin toolstrip icon
            ToolStrip1Hide = Properties.Settings.Default.toolStrip1Hide;
            // Toolbar size, padding and margins are copied as stored, with no range checks.
            ToolStripIconSize = Properties.Settings.Default.toolStripIconSize;
            ToolStripIconPadding1 = Properties.Settings.Default.toolStripIconPadding1;
            ToolStripIconPadding2 = Properties.Settings.Default.toolStripIconPadding2;
            ToolStripIconPadding3 = Properties.Settings.Default.toolStripIconPadding3;
            ToolStripIconPadding4 = Properties.Settings.Default.toolStripIconPadding4;
            ToolStripIconMargin1 = Properties.Settings.Default.toolStripIconMargin1;
            ToolStripIconMargin2 = Properties.Settings.Default.toolStripIconMargin2;
            ToolStripIconMargin3 = Properties.Settings.Default.toolStripIconMargin3;
            ToolStripIconMargin4 = Properties.Settings.Default.toolStripIconMargin4;
            // end toolstrip icon
        }
    }
}
