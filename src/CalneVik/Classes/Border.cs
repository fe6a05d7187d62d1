using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace CalneVik.Classes
{
    /// <summary>
    /// A border style with names, a numeric id and two PictureProcessing callbacks: one sizes the
    /// preview and one draws it. Only the four static instances below exist, and they are found by
    /// id or name.
    /// </summary>
    public class Border {

        /* Notice : ===========================================
         * The following three border fields MUST be synchronized across the three variables
         * Simple Border, Polaroid Border, White Border 
         =================================================== */
        // name of the border style, to be displayed in the control panel
        public string sName;

        // description of the border style, to be displayed in the control panel
        public string sDescription;

        // non-zero identifier of the border style
        public int iId;

        // desired picture size once the border style is applied
        public Size szDefaultSize;

        // method to be called at the init of a picture, to initialize the preview size while keeping scale
        public PictureProcessing ppInitializePicture;

        // method to be called at thr redisplat of a picture in preview
        public PictureProcessing ppbComputePicturePreview;

        // ---------- default pola format
        private const int DEFAULT_PICTURE_WIDTH = 400;

        // ---------- default preview size for a pola
        private const int DEFAULT_POLA_PREVIEW_WIDTH = 355;
        /// <summary>
        /// At scale 1 the polaroid preview is 355 x 428. The same pair is the polaroid default
        /// size.
        /// </summary>
        private const int DEFAULT_POLA_PREVIEW_HEIGHT = 428;

        // percentage of pola border taken by inner image
        private const float POLA_PREVIEW_IMG_PERCENT = 0.90140843f;

        // proportion of legend size vs picture size
        private const float POLA_FONT_SIZE_PERCENT = 0.05f;

        /// <summary>
        /// At a 400 x 300 preview this gives 12 px left and right and 9 px top and bottom, leaving
        /// 376 x 282 for the image.
        /// </summary>
        private const float WHITEBORDER_SIZE_PERCENT = 0.03f;

        private const float TORN_PICTURE_SIZE_PERCENT = 0.84f;

        // Constructor
        public Border(String name, String description, int id, Size defaultSize, PictureProcessing initializePicture, PictureProcessing recomputePicturePreview)
        {
            this.sName = name;
            this.sDescription = description;
            this.iId = id;
            this.szDefaultSize = defaultSize;
            this.ppInitializePicture = initializePicture;
            this.ppbComputePicturePreview = recomputePicturePreview;
        }

        public static Border getSimpleBorder()
        {
            return bSimpleBorder;
        }

        /// <summary>
        /// Bakes the scale into prevWidth, derives prevHeight from the original aspect ratio, and
        /// resets scaleFactor to 1. Example: prevWidth 200 with scaleFactor 2 gives a width of 400,
        /// and an 800 x 600 original then gives a height of 300.
        /// </summary>
        private static void initializePictureNoBorder(Picture picture, System.Drawing.Image buffer)
        {
            // convert preview size to 
            picture.scaleFactor = (picture.prevWidth * picture.scaleFactor) / DEFAULT_PICTURE_WIDTH;
            picture.prevWidth = (int) (Math.Round((picture.scaleFactor * DEFAULT_PICTURE_WIDTH)));
            picture.prevHeight = (picture.prevWidth * picture.origHeight) / picture.origWidth;
            picture.scaleFactor = 1;
        }

        /// <summary>
        /// Draws the clipBounds part of the buffer inset by 1 px on every side, so a transparent 1
        /// px edge remains.
        /// </summary>
        private static void computePreviewNoBorder(Picture picture, System.Drawing.Image buffer)
        {
            picture.preview = new Bitmap(picture.prevWidth, picture.prevHeight, PixelFormat.Format32bppArgb);
            Graphics graph = Graphics.FromImage(picture.preview);
            graph.InterpolationMode = InterpolationMode.HighQualityBicubic;
            graph.Clear(Color.Transparent);
            graph.DrawImage(buffer,
                new RectangleF(1, 1,
                picture.prevWidth - 2, picture.prevHeight - 2),
                picture.clipBounds, GraphicsUnit.Pixel);

            graph.Dispose();
        }

        public static Border getPolaroidBorder()
        {
            return bPolaroidBorder;
        }

        /// <summary>
        /// Crops to a centred square: an 800 x 600 buffer gives clip (100, 0, 600, 600), and a 600
        /// x 800 buffer gives (0, 100, 600, 600). The preview keeps the 355:428 ratio scaled by
        /// prevWidth, so 710 gives 710 x 856.
        /// </summary>
        private static void initializePicturePolaroid(Picture picture, System.Drawing.Image buffer)
        {
            // clip the 
            if (buffer.Width > buffer.Height)
            {
                picture.clipBounds = new Rectangle((buffer.Width - buffer.Height) / 2, 0, buffer.Height, buffer.Height);
            }
            else
            {
                picture.clipBounds = new Rectangle(0, (buffer.Height - buffer.Width) / 2, buffer.Width, buffer.Width);
            }

            picture.scaleFactor = (picture.prevWidth * picture.scaleFactor) / DEFAULT_POLA_PREVIEW_WIDTH;
            picture.prevWidth = (int) Math.Round(picture.scaleFactor * DEFAULT_POLA_PREVIEW_WIDTH);
            picture.prevHeight = (int)Math.Round(picture.scaleFactor * DEFAULT_POLA_PREVIEW_HEIGHT);
            picture.scaleFactor = 1;
        }

        /// <summary>
        /// Draws a grey card holding a square photo of side 0.90140843 x prevWidth, inset by the
        /// same margin on the left and top, with the legend below it. At 355 x 428 the photo is 320
        /// px square at offset 17.5 px and ends at y 337.5.
        /// </summary>
        private static void computePreviewPolaroid(Picture picture, System.Drawing.Image buffer)
        {
            picture.preview = new Bitmap(picture.prevWidth, picture.prevHeight, PixelFormat.Format32bppArgb);
            Graphics graph = Graphics.FromImage(picture.preview);
            graph.InterpolationMode = InterpolationMode.HighQualityBicubic;
            graph.Clear(Color.Transparent);

            graph.Clear(Color.Transparent);
            // Grey card background, 0xd9 in each channel, behind the photo and the legend.
            Brush b = new SolidBrush(Color.FromArgb(0xff, 0xd9, 0xd9, 0xd9));
            graph.FillRectangle(b, 1, 1, picture.prevWidth - 2, picture.prevHeight - 2);

            // here we impose that one side of the clipbounds is equal to the full size of ONE side of the img
            // that is, the clipbounds side is equal to img width or height, depending on the ratio between them

            // as prevWidth is increasd by the additionnal space brought by polaroid image, the used width
            // contains the background picture size and therefore corresponds to newPrevWidth * POLA_PREVIEW_IMG_WIDTH
            float rimg = (picture.prevWidth - (POLA_PREVIEW_IMG_PERCENT * picture.prevWidth)) / 2;

            // full image
            graph.DrawImage(buffer,
                new RectangleF(rimg, rimg,
                POLA_PREVIEW_IMG_PERCENT * picture.prevWidth, POLA_PREVIEW_IMG_PERCENT * picture.prevWidth),
                picture.clipBounds, GraphicsUnit.Pixel);

            // legend if any
            if (picture.legend != "")
            {
                // Reached for any legend other than the empty string, null included.
                StringFormat legendFormat = new StringFormat();
                //set so that the middle horizontal and vertical point is the 
                legendFormat.Alignment = StringAlignment.Center;
                legendFormat.LineAlignment = StringAlignment.Center;

                // The font size is 5% of the preview height, which is 21.4 pt at 428.
                Font ft = new Font("Calibri", picture.prevHeight * POLA_FONT_SIZE_PERCENT, FontStyle.Bold);
                // At 355 x 428 the legend box starts at (35.5, 342.4) and measures 284 x 81.3,
                // below the photo.
                RectangleF textRect = new RectangleF(POLA_LEGEND_RECT_PERCENT.Left * picture.prevWidth,
                    POLA_LEGEND_RECT_PERCENT.Top * picture.prevHeight,
                    POLA_LEGEND_RECT_PERCENT.Width * picture.prevWidth,
                    POLA_LEGEND_RECT_PERCENT.Height * picture.prevHeight);

                graph.DrawString(picture.legend, ft,
                    Brushes.Black, textRect, legendFormat);
                ft.Dispose();
                legendFormat.Dispose();
            }

            b.Dispose();
            graph.Dispose();
        }

        public static Border getWhiteBorder()
        {
            return bWhiteBorder;
        }

        /// <summary>
        /// Sizes exactly like the no-border style; the white margin is cut out of that area when
        /// drawing.
        /// </summary>
        private static void initializePictureWhiteBorder(Picture picture, System.Drawing.Image buffer)
        {
            Border.initializePictureNoBorder(picture, buffer);
        }

        /// <summary>
        /// White fill with the image inset by 3% of each dimension on every side.
        /// </summary>
        private static void computePreviewWhiteBorder(Picture picture, System.Drawing.Image buffer)
        {
            picture.preview = new Bitmap(picture.prevWidth, picture.prevHeight, PixelFormat.Format32bppArgb);
            Graphics graph = Graphics.FromImage(picture.preview);
            graph.InterpolationMode = InterpolationMode.HighQualityBicubic;
            graph.Clear(Color.Transparent);

            graph.Clear(Color.Transparent);
            graph.FillRectangle(Brushes.White, 1, 1, picture.prevWidth - 2, picture.prevHeight - 2);

            // add 2 times 3% of width everywhere       
            float dx = WHITEBORDER_SIZE_PERCENT *
                picture.prevWidth;
            float dy = WHITEBORDER_SIZE_PERCENT *
                picture.prevHeight;

            graph.DrawImage(buffer, new RectangleF(dx, dy, picture.prevWidth - 2 * dx, picture.prevHeight - 2 * dy),
                picture.clipBounds, GraphicsUnit.Pixel);
            graph.Dispose();
        }

        public static Border getTornBorder()
        {
            return bTornBorder;
        }
        /// <summary>
        /// With lostPixels at 0 the size equals the no-border layout.
        /// </summary>
        private static void initializePictureTornPaper(Picture picture, System.Drawing.Image buffer)
        {
            Border.initializePictureNoBorder(picture, buffer);

            int lostPixels = 0;
            picture.prevWidth += lostPixels;
            picture.prevHeight += lostPixels;
        }
        /// <summary>
        /// A sheet of white paper with a torn edge and the image centred on it at 84% of each
        /// dimension. Each point of the edge, one every 8 px, lies 2 px to 60% of the margin inside
        /// the preview, so at 400 x 300 the image starts at (32, 24) and the paper always covers
        /// the last 40% of the margin; the same size tears the same way.
        /// </summary>
        private static void computePreviewTornPaper(Picture picture, System.Drawing.Image buffer)
        {
            picture.preview = new Bitmap(picture.prevWidth, picture.prevHeight, PixelFormat.Format32bppArgb);
            Graphics graph = Graphics.FromImage(picture.preview);
            graph.InterpolationMode = InterpolationMode.HighQualityBicubic;
            graph.SmoothingMode = SmoothingMode.AntiAlias;
            graph.Clear(Color.Transparent);

            float dx = (1 - TORN_PICTURE_SIZE_PERCENT) * picture.prevWidth / 2;
            float dy = (1 - TORN_PICTURE_SIZE_PERCENT) * picture.prevHeight / 2;
            float w = picture.prevWidth - 1, h = picture.prevHeight - 1;
            Random tear = new Random(picture.prevWidth * picture.prevHeight);
            Func<float, float> depth = margin => 2 + (float)tear.NextDouble() * (0.6f * margin - 2);
            List<PointF> edge = new List<PointF>();
            for (float x = 8; x < w; x += 8) edge.Add(new PointF(x, depth(dy)));
            for (float y = 8; y < h; y += 8) edge.Add(new PointF(w - depth(dx), y));
            for (float x = w - 8; x > 0; x -= 8) edge.Add(new PointF(x, h - depth(dy)));
            for (float y = h - 8; y > 0; y -= 8) edge.Add(new PointF(depth(dx), y));
            graph.FillPolygon(Brushes.White, edge.ToArray());
            graph.DrawPolygon(Pens.DarkGray, edge.ToArray());

            graph.DrawImage(buffer, new RectangleF(dx, dy, picture.prevWidth - 2 * dx, picture.prevHeight - 2 * dy),
                picture.clipBounds, GraphicsUnit.Pixel);
            graph.Dispose();
        }

        /// <summary>
        /// The first match wins. The ids in use are 0 to 3, with the simple border taking 0.
        /// Unknown ids return null.
        /// </summary>
        public static Border fromId(int id)
        {
            if (id == Border.bSimpleBorder.iId)
            {
                return Border.bSimpleBorder;
            }
            if (id == Border.bPolaroidBorder.iId)
            {
                return Border.bPolaroidBorder;
            }
            if (id == Border.bWhiteBorder.iId)
            {
                return Border.bWhiteBorder;
            }
            if (id == Border.bTornBorder.iId)
            {
                return Border.bTornBorder;
            }
            return null;
        }

        /// <summary>
        /// Matches sName exactly with an ordinal, case-sensitive comparison, including the ï in
        /// "polaroïd". The description text does not match. Unknown names return null.
        /// </summary>
        public static Border fromName(String name)
        {
            if (name == Border.bSimpleBorder.sName)
            {
                return Border.bSimpleBorder;
            }
            if (name == Border.bPolaroidBorder.sName)
            {
                return Border.bPolaroidBorder;
            }
            if (name == Border.bWhiteBorder.sName)
            {
                return Border.bWhiteBorder;
            }
            if (name == Border.bTornBorder.sName)
            {
                return Border.bTornBorder;
            }
            return null;
        }
        /// <summary>
        /// The four instances are built when the class initializes, before any getter or lookup
        /// reads them.
        /// </summary>
        static readonly Border bSimpleBorder = new Border("no border", "No border", 0, new Size(DEFAULT_PICTURE_WIDTH, -1),
            new PictureProcessing(Border.initializePictureNoBorder), new PictureProcessing(Border.computePreviewNoBorder));

        /// <summary>
        /// The legend box as fractions of the preview width and height: x 10%, y 80%, width 80%,
        /// height 19%.
        /// </summary>
        static readonly RectangleF POLA_LEGEND_RECT_PERCENT = new RectangleF(0.1f, 0.8f, 0.8f, 0.19f);
        static readonly Border bPolaroidBorder = new Border("polaroïd", "Polaroïd", 1, new Size(DEFAULT_POLA_PREVIEW_WIDTH, DEFAULT_POLA_PREVIEW_HEIGHT),
            new PictureProcessing(Border.initializePicturePolaroid), new PictureProcessing(Border.computePreviewPolaroid));
        static readonly Border bWhiteBorder = new Border("white border 3%", "White border", 2, new Size(DEFAULT_PICTURE_WIDTH, -1),
            new PictureProcessing(Border.initializePictureWhiteBorder), new PictureProcessing(Border.computePreviewWhiteBorder));
        static readonly Border bTornBorder = new Border("torn paper", "Torn paper", 3, new Size(DEFAULT_PICTURE_WIDTH, -1),
            new PictureProcessing(Border.initializePictureTornPaper), new PictureProcessing(Border.computePreviewTornPaper));
    }
}
