/*
 * Burns a list of annotation shapes into a captured bitmap, crops it to the selected rectangle and
 * exposes the result as snip. The result can be watermarked from settings, and can be placed on
 * the clipboard. All of this happens inside the frmCopy constructor, so the form is only a
 * short-lived dialog: once shown, it closes as OK on success or as Cancel if an exception escaped.
 * MyWebClient is a WebClient whose requests time out after 20000 milliseconds.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.IO;
using Activatar;
using Free_Snipipng_Tool;
using Free_Snipipng_Tool.Classes;
using CalneVik.Classes;
using CalneVik.Properties;

namespace CalneVik
{
    //A custom WebClient class that has 20 second timeout.
    class MyWebClient : System.Net.WebClient
    {
        //Timeout is 20 seconds when connecting to web.
        protected override System.Net.WebRequest GetWebRequest(Uri uri)
        {
            // The base class builds the request, and only its Timeout, in milliseconds, is changed
            // before it is returned.
            var webRequest = base.GetWebRequest(uri);
            webRequest.Timeout = 20000;
            return webRequest;
        }
    }
    public partial class frmCopy : Form
    {
        /// <summary>
        /// The finished image the caller reads once the dialog returns OK: the crop, or the
        /// watermarked copy when watermarking succeeded.
        /// </summary>
        public Image snip{set; get;}

#region On form load
        //Used to shape and send captured picture to clipboard.
        ProductLicense license;
        /// <summary>
        /// Per-call switch. A watermark is applied only when this, the watermark setting and a
        /// Licensed or Trial license are all true.
        /// </summary>
        bool _watermark = true;
        /// <summary>
        /// Draws directly on bmp, so the caller's bitmap keeps the shapes. rcSelect is in bmp's
        /// pixel coordinates.
        /// </summary>
        public frmCopy(List<Shape> shapes, Bitmap bmp, TextEntry textEntry, Rectangle rcSelect, bool isCopying, ProductLicense lic, bool watermark = true)
        {
            InitializeComponent();
            _watermark = watermark;
            try
            {
                this.license = lic;
                //Using a graphic object to shape picture with each item in list shape.

                using (Graphics g = Graphics.FromImage(bmp))
                {
                    // Antialiasing applies to every shape drawn through g below.
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    foreach (Shape shape in shapes)
                    {
                        if (shape.shape == ShapesTypes.ShapeTypes.Line)
                        {
                            // For lines, Width and Height are the end point, not a size.
                            g.DrawLine(shape.pen, shape.X, shape.Y, shape.Width, shape.Height);
                        }
                        else if (shape.shape == ShapesTypes.ShapeTypes.Circle)
                        {
                            // Width and Height hold the opposite corner here, not a size, so the
                            // ellipse is normalised with min/max like the rectangle below, for a
                            // drag up or left.
                            Rectangle ellipse = new Rectangle(Math.Min(shape.X, shape.Width), Math.Min(shape.Y, shape.Height), Math.Abs(shape.X - shape.Width), Math.Abs(shape.Y - shape.Height));
                            if (shape.Fill)
                            {
                                g.FillEllipse(shape.brush, ellipse);
                            }
                            else
                            {
                                g.DrawEllipse(shape.pen, ellipse);
                            }
                        }
                        else if (shape.shape == ShapesTypes.ShapeTypes.Number)
                        {
                            // Centred on both axes so the digits sit in the middle of the filled
                            // disk drawn below.
                            StringFormat stringFormat = new StringFormat();
                            stringFormat.LineAlignment = StringAlignment.Center;
                            stringFormat.Alignment = StringAlignment.Center;

                            int numberFontSize = 12;
                            // Number must parse as an integer. Otherwise the exception reaches the
                            // outer catch, and nothing after this point runs: the form closes as
                            // Cancel.
                            if (Convert.ToInt32(shape.Number) > 99)
                            {
                                // Three-digit numbers drop to size 9 to fit the same disk, e.g.
                                // "100" gets 9 while "99" stays 12.
                                numberFontSize = 9;
                            }

                            // Unlike Circle, Number uses Width and Height as the disk's size.
                            g.FillEllipse(shape.brush, shape.X, shape.Y, shape.Width, shape.Height);

                            // The font family comes from the form's own Font, and the digits are
                            // always white.
                            using (Font numberFont = new Font(Font.FontFamily, numberFontSize, FontStyle.Regular))
                            using (SolidBrush white = new SolidBrush(Color.White))
                                g.DrawString(shape.Number, numberFont, white, new Rectangle(shape.X, shape.Y, shape.Width, shape.Height), stringFormat);
                            stringFormat.Dispose();
                        }
                        else if (shape.shape == ShapesTypes.ShapeTypes.Arrow)
                        {
                            // Arrow is drawn the same way as Line, from (X, Y) to (Width, Height).
                            g.DrawLine(shape.pen, shape.X, shape.Y, shape.Width, shape.Height);
                        }
                        else if (shape.shape == ShapesTypes.ShapeTypes.Rectangle)
                        {
                            // the min max stuff is to handle making selections inside out instead of outside in.
                            // it's just math.
                            Rectangle rect = new Rectangle(Math.Min(shape.X, shape.Width), Math.Min(shape.Y, shape.Height), Math.Abs(shape.X - shape.Width), Math.Abs(shape.Y - shape.Height));
                            if (shape.Fill)
                            {
                                g.FillRectangle(shape.brush, rect);
                            }
                            else if (shape.blur)
                            {
                                // A blur rectangle draws its prepared Image only for Licensed or
                                // Trial. Otherwise nothing is drawn for it at all.
                                if(license.Status==LicenseStatus.Licensed || license.Status==LicenseStatus.Trial)
                                    g.DrawImage(shape.Image, rect);
                            }
                            else
                            {
                                g.DrawRectangle(shape.pen, rect);
                            }

                        }
                        else if (shape.shape == ShapesTypes.ShapeTypes.Pen)
                        {
                            // DrawCurve needs at least two points, so a stroke made by a single
                            // click is skipped.
                            if (shape.Points.Count > 1)
                            {
                                g.DrawCurve(shape.pen, shape.Points.ToArray());
                            }
                        }
                        else if (shape.shape == ShapesTypes.ShapeTypes.Highlight)
                        {
                            if (shape.Points.Count > 1)
                            {
                                g.DrawCurve(shape.pen, shape.Points.ToArray());
                            }
                        }
                        else if (shape.shape == ShapesTypes.ShapeTypes.Text)
                        {
                            // Text drawing is handed to textEntry, coloured with the shape's pen
                            // colour.
                            textEntry.DrawShape(shape, g, shape.pen.Color);
                        }
                        else if (shape.shape == ShapesTypes.ShapeTypes.Clipart)
                        {
                           // Clipart, like Number, uses Width and Height as a size.
                           Rectangle rect = new Rectangle(shape.X, shape.Y, shape.Width, shape.Height);
                            g.DrawImage(shape.Image, rect);
                        }
                    }
                }
                // The crop comes after all shapes are drawn, so shapes placed anywhere in bmp
                // appear only where they fall inside rcSelect.
                Image image = CropImage(bmp, rcSelect.X, rcSelect.Y, rcSelect.Width, rcSelect.Height);
                this.snip = image;
                    if (Settings.Default.watermark)
                    {
                        if (license.Status == LicenseStatus.Licensed || license.Status == LicenseStatus.Trial)
                        {
                            if (_watermark)
                            {
                                try
                                {
                                    // Watermarker takes a file path, so the crop is written to a
                                    // uniquely named temp file first.
                                    string path = System.IO.Path.GetTempPath() + System.Guid.NewGuid().ToString() + ".png";
                                    image.Save(path);

                                    string filename = Settings.Default.watermark_image;
                                    // If the watermark image in settings does not exist, snip
                                    // stays as the plain crop.
                                    if (File.Exists(path) && File.Exists(filename))
                                    {
                                        WatermarkOptions options = new WatermarkOptions();
                                        // The position is stored in settings as a number and cast
                                        // back to the enum.
                                        options.Position = (WatermarkPosition)Settings.Default.watermark_position;
                                        options.Offset = new Point(Settings.Default.watermark_offsetX, Settings.Default.watermark_offsetY);
                                        options.Opacity = Settings.Default.watermark_opacity;
                                        options.RoundedCorner = Settings.Default.watermark_round;
                                        options.DisplayBackground = Settings.Default.watermark_background;

                                        // Any failure in here is swallowed, which also leaves snip
                                        // as the plain crop.
                                        Image watermarked = new Watermarker().CreateWatermark(path, filename, options);
                                        snip = watermarked;

                                    }
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                    if (isCopying)
                    {
                        try
                        {
                            // The clipboard gets its own Bitmap copy, which is why snip can be
                            // disposed right after. With isCopying set, callers should not use
                            // snip afterwards.
                            System.Windows.Forms.Clipboard.SetImage(new Bitmap(snip));
                            snip.Dispose();
                        }
                        catch (Exception)
                        {
                        }
                    }

                // Subscribed last, so the form only closes itself as OK when every step above
                // completed without an exception escaping.
                Shown += MyForm_CloseOnStart;
            }
            catch (Exception ex)
            {

                // The error is only written to the console.
                Console.WriteLine(ex.ToString());
                // Closing without a result reports Cancel, so the caller keeps its earlier snip.
                Shown += (s, e) => Close();
            }

        }

        /// <summary>
        /// Attached only on the success path, and runs once the form is shown.
        /// </summary>
        void MyForm_CloseOnStart(object sender, EventArgs e)
        {
            // Setting DialogResult before Close is what lets ShowDialog return OK.
            DialogResult = DialogResult.OK;
            Close();

        }
#endregion
        /// <summary>
        /// Copies the given region of source into a new bitmap of the same size. For example, (10,
        /// 20, 100, 50) gives a 100x50 image from source pixels x 10 to 109 and y 20 to 69. A zero
        /// width or height makes new Bitmap throw, which in the constructor ends as Cancel.
        /// </summary>
        public static Bitmap CropImage(Image source, int x, int y, int width, int height)
        {
            Rectangle rec = new Rectangle(x, y, width, height);

            Bitmap crop = new Bitmap(rec.Width, rec.Height);
            using (Graphics g = Graphics.FromImage(crop))
            {
                g.DrawImage(source, new Rectangle(0, 0, crop.Width, crop.Height), rec, GraphicsUnit.Pixel);
            }
            return crop;
        }

    }
}
