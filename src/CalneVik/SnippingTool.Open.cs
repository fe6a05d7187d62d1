/*
 * Captures the whole virtual screen into a bitmap and shows this form modally over the same area,
 * where the user picks, moves or resizes a selection or draws strokes on the capture. The public
 * entry points first set the static mode flags and the custom rectangle, then share Open. Mouse
 * down chooses from the press point whether a drag draws, resizes from a handle, moves the
 * selection or starts a new one, and mouse move carries out that choice with StartPoint as the
 * anchor. Full screen, restore and the custom sizes all set the selection through select.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Activatar;
using CalneVik.Properties;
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
        /// <summary>
        /// When true, mouse down ignores every handle and a press outside the selection does
        /// nothing; restore reads it from settings.
        /// </summary>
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
        /// <summary>
        /// Static, so Open can set it from its restore argument before the window is built.
        /// </summary>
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

        /// <summary>
        /// The Win32 LoadImage flag that makes lpszName a file path rather than a resource name.
        /// </summary>
        private const uint LR_LOADFROMFILE = 0x10;

        [DllImport("user32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern IntPtr LoadImage(IntPtr hinst, string lpszName, uint uType, int cxDesired, int cyDesired, uint fuLoad);

        /// <summary>
        /// The counter for the number tool starts at 1, the value a right click on that button
        /// resets it to.
        /// </summary>
        public SnippingTool()
        {
            InitializeComponent();
            hLines = new List<List<Point>>();
            cLines = new List<Tuple<Point, Point>>();
            pList = new List<Point>();
            undoactions = new UndoRedo();
            sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
            currentNumber = 1;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public static SnippingTool Snip(ScreenshotType type, ProductLicense license, bool restoreSnip, bool fullscreen)
        {
            // These flags are set from static methods, so they are shared by every window;
            // clearing customWxHActive and fromShortcut stops an earlier FromShortcut call from
            // carrying into this snip.
            customFullScreenActive = fullscreen;
            customWxHActive = false;
            fromShortcut = false;
            return Open(license, restoreSnip);
        }

        public static SnippingTool SnipFull(ScreenshotType type, ProductLicense license, bool restoreSnip, bool fullscreen)
        {
            // Whatever fullscreen was passed, the snip opens in full-screen mode; type is not read
            // here or in Snip.
            return Snip(type, license, restoreSnip, true);
        }

        public static SnippingTool FromShortcut(ScreenshotType type, ProductLicense license, bool restoreSnip, int w, int h, int x, int y)
        {
            customFullScreenActive = false;
            customWxHActive = false;
            fromShortcut = true;
            // The custom rectangle must be stored before Open, because ShowDialog there does not
            // return until the window has closed.
            customW = w;
            customH = h;
            customX = x;
            customY = y;
            return Open(license, restoreSnip);
        }

        /// <summary>
        /// Grabs every screen into the background and shows the window modally over all of them.
        /// The caller disposes the returned window.
        /// </summary>
        private static SnippingTool Open(ProductLicense license, bool restore)
        {
            // VirtualScreen spans all monitors and can start at a negative point; with a monitor
            // left of the primary it may be (-1920,0,3840,1080), and that origin is copied to
            // bitmap point (0,0).
            Rectangle rc = SystemInformation.VirtualScreen;
            untouched = new Bitmap(rc.Width, rc.Height);
            using (Graphics g = Graphics.FromImage(untouched))
            {
                g.CopyFromScreen(rc.Location, Point.Empty, rc.Size);
            }
            restoreSnip = restore;
            SnippingTool st = new SnippingTool { license = license, BackgroundImage = untouched, ShowInTaskbar = false, StartPosition = FormStartPosition.Manual };
            // The window lies over exactly the screen area the bitmap was copied from.
            st.Bounds = rc;
            // Blocks until the snip window closes; the window is returned already closed.
            st.ShowDialog();
            return st;
        }

        private void upload()
        {
            CalneVik.Classes.Track.Action(new CalneVik.Classes.Page() { hostname = "capture-app.example", docpath = "/snip-upload", doctitle = "Snip Upload" });
            // Leaving drawing mode first clears the tool flags and any text being typed before
            // frmCopy renders the shapes.
            exitDrawingMode(false);
            frmCopy fr = new frmCopy(undoactions.lstShape, untouched, textEntry, rcSelect, false, license, true);

            if (DialogResult.OK == fr.ShowDialog())
            {
                // snip changes only on OK; after a cancel it keeps its earlier value.
                snip = fr.snip;
            }

            // The thread is started whether or not the dialog returned OK; as a background thread
            // it does not keep the process alive.
            dummyThread = new Thread(() => dummy(""));
            dummyThread.IsBackground = true;
            dummyThread.Start();
        }
        /// <summary>
        /// Makes r the selection and shows the toolbars beside it, as a finished drag does.
        /// </summary>
        private void select(Rectangle r)
        {
            rcSelect = r;
            // Invalidate repaints the new selection, and showMenu places the toolbars next to it.
            Invalidate();
            showMenu();
        }

        private void fullscreen()
        {
            // ClientRectangle starts at (0,0), so the selection covers the whole window and the
            // whole capture.
            select(ClientRectangle);
        }

        /// <summary>
        /// Rebuilds the last selection; with Lock snip resize controls on, it keeps its size.
        /// </summary>
        private void restore()
        {
            resizeLocked = Settings.Default.lockResizeControls;
            if (resizeLocked)
            {
                btnResizeLock.Image = Resources.resize_disabled;
            }
            // The saved point and size are used as they are, without clipping to the window.
            select(new Rectangle(Settings.Default.lastSnipPoint, Settings.Default.lastSnipSize));
        }

        private void customWxH(int w, int h, int x, int y)
        {
            // The arguments come as width, height, x, y; customWxH(300,200,10,20) selects a
            // 300×200 area at (10,20).
            select(new Rectangle(x, y, w, h));
        }

        private void customWxHShortcut(int w, int h, int x, int y)
        {
            customWxH(w, h, x, y);
        }

        private void btnFullScreen_Click(object sender, EventArgs e)
        {
            fullscreen();
        }

        /// <summary>
        /// Custom width x height is a Pro feature, as in the tray; the WxH form starts a new snip.
        /// </summary>
        private void btnWxH_Click(object sender, EventArgs e)
        {
            // Only Valid and ValidIrrevocable pass; any other status shows the message and leaves
            // the snip window open.
            if (license.Status != LicenseStatus.Valid && license.Status != LicenseStatus.ValidIrrevocable)
            {
                new Classes.frmMessage("Pro Feature!\nActivate your app to use this feature.\nMore info in Settings->About").ShowDialog();
                return;
            }
            // Closing first lets ShowDialog in Open return before the WxH window appears.
            Close();
            new WxH(license).Show();
        }

        private void SnippingTool_FormClosing(object sender, FormClosingEventArgs e)
        {
            // With no shape, drawingTool is false.
            currentshape = ShapesTypes.ShapeTypes.None;
        }

        /// <summary>
        /// Depends on the enum order: only shapes declared strictly between CropRect and Undo count
        /// as drawing tools.
        /// </summary>
        private bool drawingTool => currentshape > ShapesTypes.ShapeTypes.CropRect && currentshape < ShapesTypes.ShapeTypes.Undo;

        /// <summary>
        /// A drawing tool records a stroke; otherwise a handle resizes the selection, a press
        /// inside moves it and a press outside starts a new one. A resize lock allows moving only.
        /// StartPoint holds the fixed corner while resizing and the grab offset while moving.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            // Set before the case is known; only the locked press outside the selection clears it
            // again.
            isMoving = true;
            if (drawingTool)
            {
                draw = true;
                StartPoint = e.Location;
                EndPoint = e.Location;
                // pList gathers every point, while each press starts its own list in hLines that
                // OnMouseMove extends.
                pList.Add(e.Location);
                hLines.Add(new List<Point> { e.Location });
                return;
            }
            topLeftSelected = !resizeLocked && topLeft.Contains(e.Location);
            topMiddleSelected = !resizeLocked && topMiddle.Contains(e.Location);
            topRightSelected = !resizeLocked && topRight.Contains(e.Location);
            leftMiddleSelected = !resizeLocked && leftMiddle.Contains(e.Location);
            rightMiddleSelected = !resizeLocked && rightMiddle.Contains(e.Location);
            bottomLeftSelected = !resizeLocked && bottomLeft.Contains(e.Location);
            bottomMiddleSelected = !resizeLocked && bottomMiddle.Contains(e.Location);
            bottomRightSelected = !resizeLocked && bottomRight.Contains(e.Location);
            // left and top mark handles on the left or top edge; handleSelected covers all eight.
            bool left = topLeftSelected || leftMiddleSelected || bottomLeftSelected;
            bool top = topLeftSelected || topMiddleSelected || topRightSelected;
            handleSelected = left || top || topRightSelected || rightMiddleSelected || bottomRightSelected || bottomMiddleSelected;
            if (handleSelected)
            {
                // StartPoint becomes the fixed opposite corner; for a selection (100,100,200,50),
                // grabbing topLeft gives (300,150) and grabbing bottomRight gives (100,100).
                StartPoint = new Point(left ? rcSelect.Right : rcSelect.Left, top ? rcSelect.Bottom : rcSelect.Top);
            }
            else if (rcSelect.Contains(e.Location))
            {
                rectangleSelected = true;
                // The grab offset: a press at (150,120) on a selection at (100,100) stores
                // (50,20).
                StartPoint = new Point(e.X - rcSelect.X, e.Y - rcSelect.Y);
            }
            else if (!resizeLocked)
            {
                // A new selection is drawn as a bottom-right resize from the press point, starting
                // at zero size, with the toolbars hidden.
                bottomRightSelected = handleSelected = true;
                StartPoint = e.Location;
                rcSelect = new Rectangle(e.Location, Size.Empty);
                toolStrip1.Visible = toolStrip2.Visible = false;
            }
            else
            {
                // Locked and outside the selection: nothing is dragged, so OnMouseMove only
                // updates the cursor.
                isMoving = false;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Point p = e.Location;
            if (!isMoving)
            {
                // With no drag in progress only the cursor changes; a drawing tool wins, handle
                // cursors are skipped under the lock, and inside the selection shows SizeAll.
                bool handles = !resizeLocked;
                Cursor = drawingTool ? Cursors.Cross
                    : handles && (topLeft.Contains(p) || bottomRight.Contains(p)) ? Cursors.SizeNWSE
                    : handles && (topRight.Contains(p) || bottomLeft.Contains(p)) ? Cursors.SizeNESW
                    : handles && (topMiddle.Contains(p) || bottomMiddle.Contains(p)) ? Cursors.SizeNS
                    : handles && (leftMiddle.Contains(p) || rightMiddle.Contains(p)) ? Cursors.SizeWE
                    : rcSelect.Contains(p) ? Cursors.SizeAll : Cursors.Cross;
                return;
            }
            if (draw)
            {
                EndPoint = p;
                pList.Add(p);
                // hLines is never empty here, because draw is set only after a list was added.
                hLines[hLines.Count - 1].Add(p);
            }
            else if (rectangleSelected)
            {
                // New location is the mouse minus the grab offset, kept within the window; with
                // width 1920, a selection 200 wide, mouse x 2000 and offset 50, x becomes
                // min(1950,1720)=1720. A selection wider than the window is pinned at 0.
                rcSelect.Location = new Point(Math.Max(0, Math.Min(p.X - StartPoint.X, ClientSize.Width - rcSelect.Width)), Math.Max(0, Math.Min(p.Y - StartPoint.Y, ClientSize.Height - rcSelect.Height)));
            }
            else if (handleSelected)
            {
                int x1 = StartPoint.X, y1 = StartPoint.Y, x2 = p.X, y2 = p.Y;
                // Middle handles keep the other axis at the selection's current edges.
                if (topMiddleSelected || bottomMiddleSelected)
                {
                    x1 = rcSelect.Left;
                    x2 = rcSelect.Right;
                }
                if (leftMiddleSelected || rightMiddleSelected)
                {
                    y1 = rcSelect.Top;
                    y2 = rcSelect.Bottom;
                }
                // Min and Max normalise the rectangle, so dragging past the fixed corner flips it;
                // from StartPoint (300,150) to mouse (350,100) gives (300,100)-(350,150). The
                // result is not clipped to the window.
                rcSelect = Rectangle.FromLTRB(Math.Min(x1, x2), Math.Min(y1, y2), Math.Max(x1, x2), Math.Max(y1, y2));
            }
            Invalidate();
        }
    }
}
