using System;
using System.Drawing;
using System.Windows.Forms;
using Activatar;

namespace CalneVik.Controls
{
    public class TinyButton : Control { }
}

namespace Free_Snipipng_Tool.Classes
{
    public class TextEntry
    {
        public TextEntry(CalneVik.SnippingTool snippingTool, Font font) { }
        public void HandleKeyDown(Keys keyData) { }
        public void HandleKeyPress(KeyPressEventArgs e) { }
        public void ClearCurrentShape() { }
        public void Draw(Graphics g, Color color) { }
        public void DrawShape(Shape shape, Graphics g, Color color) { }
    }
}

namespace CalneVik.Classes
{
    public delegate void PictureProcessing(Picture picture, Image buffer);

    public class Picture
    {
        public int origWidth, origHeight, prevWidth, prevHeight;
        public float scaleFactor;
        public Bitmap preview;
        public Rectangle clipBounds;
        public string legend = "";
    }

    public class WatermarkOptions
    {
        public WatermarkPosition Position { get; set; }
        public Point Offset { get; set; }
        public int Opacity { get; set; } = 100;
        public bool RoundedCorner { get; set; }
        public bool DisplayBackground { get; set; }
    }

    public enum WatermarkPosition { TopLeft, TopCelter, TopRight, Center, BottonLeft, BottomCenter, BottomRight }

    public static class FileNameHelper
    {
        public static string uniqueName(string extension, ProductLicense license, string format) { return null; }
        public static string getNextFileName(string path) { return path; }
    }

    public class TablessControl : TabControl { }

    public class ImageHelper
    {
        public Bitmap RotateImage(Bitmap bitmap, float angle) { return bitmap; }
    }

    public class GaussianBlur
    {
        public GaussianBlur(Bitmap image) { }
        public Bitmap Process(int radius) { return null; }
    }

    public static class MouseOperations
    {
        public enum MouseEventFlags { LeftDown = 0x0002, LeftUp = 0x0004 }
        public static void MouseEvent(MouseEventFlags value) { }
    }

    public class ClipartSelector : UserControl
    {
        public ClipartSelector(CalneVik.SnippingTool snippingTool, ProductLicense license) { }
    }

    public class Language
    {
        public static Language current = new Language();
        public string settings_upload_create_aws_s3_bucket_error = "";
    }

    public static class share
    {
        public static string on(string service, string link) { return link; }
    }

    public static class ActiveWindow
    {
        public class CaptureWindow : Form
        {
            public Control CaptureWindows;
        }
    }

    public class frmSettings : Form
    {
        public frmSettings(ProductLicense license, int tab, int subTab) { }
    }

    public class frmActivate : Form
    {
        public frmActivate(Get product) { }
    }
}

namespace CalneVik
{
    public class WxH : Form
    {
        public WxH(ProductLicense license) { }
    }

    public class frmCreateGif : Form
    {
        public frmCreateGif(ProductLicense license) { }
        public void shutdown() { }
    }

    public class frmCreateCollage : Form
    {
        public frmCreateCollage(ProductLicense license) { }
    }

    public class frmHistory : Form
    {
        public frmHistory() { }
    }
}

namespace Screen_Recorder.Classes
{
    public class frmRecordingControls : Form
    {
        public frmRecordingControls(int x, int y, int w, int h, ProductLicense license) { Name = "frmRecordingControls"; }
    }

    public static class ScreenCapture2
    {
        public static Bitmap CaptureWindow(IntPtr handle) { return null; }
    }
}

namespace ScrollCapture
{
    public class MainForm : Form
    {
        public MainForm(ProductLicense license) { }
    }
}

namespace ScrollCapture.Models
{
    public struct BGRA
    {
        public byte blue, green, red, alpha;
    }
}
