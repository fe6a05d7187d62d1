/*
 * Holds the toolbar items of the borderless, topmost snipping form: a strip of snip actions
 * (toolStrip2) with Share and More drop-down menus, and a vertically stacked strip of drawing
 * tools (toolStrip1). InitializeComponent creates each item, sets its icon and tooltip text, and
 * attaches its event handlers. Both strips start hidden.
 */
using System.Windows.Forms;

namespace CalneVik
{
    public partial class SnippingTool : Form
    {
        /// <summary>
        /// Enabled at creation with a 500 ms interval, so timer1_Tick fires from construction
        /// onward.
        /// </summary>
        private Timer timer1;
        private ToolTip toolTip1;
        private ToolStrip toolStrip2;
        private ToolStripButton btnUpload;
        private ToolStripButton btnCopy;
        private ToolStripButton btnSave;
        private ToolStripButton btnDrag;
        /// <summary>
        /// Has no ButtonClick handler, so only its drop-down items act.
        /// </summary>
        private ToolStripSplitButton btnShare;
        private ToolStripMenuItem shareOnFacebookToolStripMenuItem;
        private ToolStripMenuItem shareOnTwitterToolStripMenuItem;
        private ToolStripMenuItem shareOnGoogleToolStripMenuItem;
        private ToolStripMenuItem shareOnPintrestToolStripMenuItem;
        private ToolStripMenuItem shareOnLinkedInToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem joinOurFBPageToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        /// <summary>
        /// The internal items can be reached by other types in the assembly, while the rest stay
        /// private to the form.
        /// </summary>
        internal ToolStripButton btnScreenRecorder;
        internal ToolStripButton btnFullScreen;
        private ToolStripButton btnWxH;
        private ToolStripButton btnGif;
        private ToolStripButton btnCollage;
        /// <summary>
        /// Overflow is Never, so it always stays on the strip; ButtonClick serves the main part and
        /// each menu item has its own Click.
        /// </summary>
        private ToolStripSplitButton btnMore;
        private ToolStripMenuItem seriesToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem captureActiveWindowToolStripMenuItem;
        private ToolStripMenuItem captureScrollingWindowToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem oCRToolStripMenuItem;
        private ToolStripMenuItem qRToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem searchGoogleForImageToolStripMenuItem;
        private ToolStripMenuItem searchAmazonForImageToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem importImageToolStripMenuItem;
        private ToolStripMenuItem rotateSelectionToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripMenuItem aIToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem printToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton btnSettings;
        internal ToolStripButton btnGoPro;
        internal ToolStripButton btnFacebook;
        /// <summary>
        /// btnFacebook, btnQR and btnResizeLock all start hidden.
        /// </summary>
        internal ToolStripButton btnQR;
        internal ToolStripButton btnResizeLock;
        private ToolStripButton btnActiveWindow;
        private ToolStripButton btnExit;
        /// <summary>
        /// Uses VerticalStackWithOverflow, so the drawing tools stack top to bottom.
        /// </summary>
        private ToolStrip toolStrip1;
        private ToolStripButton btnExitDrawing;
        private ToolStripSeparator toolStripSeparator1;
        internal ToolStripButton btnPen;
        internal ToolStripButton btnHighlighter;
        /// <summary>
        /// Arrow, line, circle and rectangle all share the OpenLineSizeControl MouseDown handler in
        /// addition to their own Click.
        /// </summary>
        internal ToolStripButton btnArrow;
        internal ToolStripButton btnLine;
        internal ToolStripButton btnCircle;
        internal ToolStripButton btnRectangleSquare;
        private ToolStripButton btnText;
        /// <summary>
        /// Wired only to MouseUp, not Click.
        /// </summary>
        private ToolStripButton btnNumber;
        /// <summary>
        /// CheckOnClick toggles its checked state on each click.
        /// </summary>
        private ToolStripButton btnBlur;
        private ToolStripButton btnClipart;
        private ToolStripButton btnColorPicker;
        private ToolStripButton btnColor;
        private ToolStripButton btnUndo;
        private ToolStripButton btnRedo;
        /// <summary>
        /// Starts hidden.
        /// </summary>
        private ToolStripButton btnRotate;
    }
}
