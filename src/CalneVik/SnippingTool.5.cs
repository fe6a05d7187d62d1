using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Activatar;
using Free_Snipipng_Tool.Classes;

namespace CalneVik
{
    public partial class SnippingTool
    {
        private ProductLicense license;
        private Image snip;
        private string fileName;
        private string filePath;
        private string extension;
        private string saveAs;
        private string saveAsFolder;
        private string outputFolder;
        private string filenameFormat;
        private string ftpAddress;
        private string ftpUsername;
        private string ftpPassword;
        private string ftpFinalUrl;
        private bool resizeLocked;
        private bool colorPickerSelected;
        private bool spacePressed;
        private bool spaceUpped;
        private bool handleControlKey;
        private bool LOCKED;
        private bool openFileLocation;
        private bool showSaveFileOption;
        private bool optemizeImages;
        private bool uploadAuto;
        private bool uploadManual;
        private bool ftpUpload;
        private bool dropboxUpload;
        private bool googledriveUpload;
        private bool webrequestUpload;
        private bool s3Upload;
        private static bool restoreSnip;
        private int delay;
        private IntPtr penCursor;
        private IntPtr highlighterCursor;
        private Cursor pickerCursor;
        private Form cp;
        private Pen penn;
        private Font textEntryFont;
        private Thread dummyThread;
        private SaveFileDialog sfd;
        private ShapesTypes.ShapeTypes oldshape;
        private CalneVik.Controls.TinyButton tinyButton1;
        private CalneVik.Controls.TinyButton tinyButton2;
        private CalneVik.Controls.TinyButton tinyButton3;
        private CalneVik.Controls.TinyButton tinyButton4;
        private CalneVik.Controls.TinyButton tinyButton5;

        private const uint LR_LOADFROMFILE = 0x10;

        [DllImport("user32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern IntPtr LoadImage(IntPtr hinst, string lpszName, uint uType, int cxDesired, int cyDesired, uint fuLoad);

        public SnippingTool()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public static SnippingTool Snip(ScreenshotType type, ProductLicense license, bool restoreSnip, bool fullscreen) { return null; }
        public static SnippingTool SnipFull(ScreenshotType type, ProductLicense license, bool restoreSnip, bool fullscreen) { return null; }
        public static SnippingTool FromShortcut(ScreenshotType type, ProductLicense license, bool restoreSnip, int w, int h, int x, int y) { return null; }

        private void upload()
        {
            CalneVik.Classes.Track.Action(new CalneVik.Classes.Page() { hostname = "capture-app.example", docpath = "/snip-upload", doctitle = "Snip Upload" });
            exitDrawingMode(false);
            frmCopy fr = new frmCopy(undoactions.lstShape, untouched, textEntry, rcSelect, false, license, true);

            if (DialogResult.OK == fr.ShowDialog())
            {
                snip = fr.snip;
            }

            dummyThread = new Thread(() => dummy(""));
            dummyThread.IsBackground = true;
            dummyThread.Start();
        }
        private void fullscreen() { }
        private void restore() { }
        private void customWxH(int w, int h, int x, int y) { }
        private void customWxHShortcut(int w, int h, int x, int y) { }

        private void btnFullScreen_Click(object sender, EventArgs e) { }
        private void btnWxH_Click(object sender, EventArgs e) { }
        private void SnippingTool_FormClosing(object sender, FormClosingEventArgs e) { }
    }
}
