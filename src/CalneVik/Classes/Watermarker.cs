/*
 * Draws one image onto another as a watermark. The file-path overload loads both images and passes
 * them to the Image overload. That overload fades the watermark with an alpha colour matrix and
 * can make its top-left pixel colour transparent. It then places the watermark by options.Position
 * plus options.Offset and fills a plain or rounded rectangle with it. The base image is drawn on
 * in place and returned. A PNG copy of the result is also written to the temp folder on each call.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;

namespace CalneVik.Classes
{
    public class Watermarker
    {
        /// <summary>
        /// Read by GetXYPos; every CreateWatermark call overwrites it with the options passed in.
        /// </summary>
        public WatermarkOptions options = new WatermarkOptions();

        public Watermarker()
        {

        }

        /// <param name="baseImage">Image where watermark is put on.</param>
        /// <param name="watermark">Image that is used as watermark. </param>
        public System.Drawing.Image CreateWatermark(String baseImage, String watermark, WatermarkOptions options)
        {
            // Image.FromFile keeps the base file locked until the returned image is disposed; the
            // watermark image is disposed here.
            using (System.Drawing.Image mark = System.Drawing.Image.FromFile(watermark))
                return CreateWatermark(System.Drawing.Image.FromFile(baseImage), mark, options);
        }

        /// <summary>
        /// Draws directly onto baseImage and returns that same object. It disposes the watermark it
        /// drew with: this is the caller's own image when DisplayBackground is true. When
        /// DisplayBackground is false, it is the copy made by RemoveBackground.
        /// </summary>
        public System.Drawing.Image CreateWatermark(Image baseImage, Image watermark, WatermarkOptions options)
        {
            // Only the alpha row is scaled. Opacity 100 leaves alpha unchanged. Opacity 40 gives a
            // factor of 0.4, so a fully opaque pixel (alpha 255) ends at alpha 102.
            float[][] matrixItems = {
               new float[] {1, 0, 0, 0, 0},
               new float[] {0, 1, 0, 0, 0},
               new float[] {0, 0, 1, 0, 0},
               new float[] {0, 0, 0, options.Opacity / 100f, 0},
               new float[] {0, 0, 0, 0, 1}};

            ColorMatrix colorMatrix = new ColorMatrix(matrixItems);

            ImageAttributes imageAttributes = new ImageAttributes();
            imageAttributes.SetColorMatrix(colorMatrix);

            // Must be set before GetXYPos runs, since that method reads the field rather than a
            // parameter.
            this.options = options;
            System.Drawing.Image baseImageOutput = baseImage;
            System.Drawing.Image watermarkOutput = watermark;

            if (!options.DisplayBackground)
            {
                watermarkOutput = RemoveBackground(watermarkOutput);
            }

            using (Graphics graph = Graphics.FromImage(baseImageOutput))
            using (Bitmap faded = new Bitmap(watermarkOutput.Width, watermarkOutput.Height))
            {
                // The opacity is drawn into a copy first: libgdiplus ignores the attributes of a TextureBrush.
                using (Graphics fade = Graphics.FromImage(faded))
                    fade.DrawImage(watermarkOutput, new Rectangle(0, 0, faded.Width, faded.Height), 0, 0, faded.Width, faded.Height, GraphicsUnit.Pixel, imageAttributes);
                // The tile uses the original watermark's size; RemoveBackground keeps the size, so
                // it matches watermarkOutput.
                using (TextureBrush texture = new TextureBrush(faded, new Rectangle(0, 0, watermark.Width, watermark.Height)))
                {
                    SolidBrush shadowBrush = new SolidBrush(Color.Black);
                    Point point = GetXYPos(baseImageOutput, watermarkOutput);
                    // Radius 15 gives 30 px corner arcs; with RoundedCorner off the radius is 0
                    // and the path is a plain rectangle.
                    GraphicsPath path = RoundedRect(new Rectangle(point, new Size(watermarkOutput.Width, watermarkOutput.Height)), options.RoundedCorner ? 15 : 0);
                    // Moves the texture origin to the path's top-left corner. Without it the tile
                    // would start at (0, 0) of the base image, and the watermark would appear
                    // shifted inside the path.
                    texture.TranslateTransform(point.X, point.Y);
                    graph.FillPath(texture, path);
                    // A new GUID names the file each time, so files build up in the temp folder;
                    // nothing here deletes them.
                    baseImageOutput.Save(System.IO.Path.GetTempPath() + System.Guid.NewGuid().ToString() + ".png", System.Drawing.Imaging.ImageFormat.Png);

                    shadowBrush.Dispose();
                    path.Dispose();
                    
                }
            }
            
            watermarkOutput.Dispose();
            imageAttributes.Dispose();
            // The same object as the baseImage argument, now carrying the watermark.
            return baseImageOutput;
        }

        /// <summary>
        /// Removes background of watermark image to have it as transparent
        /// </summary>
        /// <param name="image">Image that is used as watermark</param>
        /// <returns>returns image with transparent background</returns>
        public System.Drawing.Image RemoveBackground(System.Drawing.Image image)
        {
            // The stream stays open because an Image loaded from a stream needs that stream for
            // its whole lifetime.
            Stream tempStream = new MemoryStream();
            using (Bitmap btm = new Bitmap(image))
            {
                // Every pixel with exactly the top-left pixel's colour becomes transparent,
                // including pixels not connected to the background.
                btm.MakeTransparent(btm.GetPixel(0, 0));
                btm.Save(tempStream, ImageFormat.Png);
            }
            return System.Drawing.Image.FromStream(tempStream);
        }

        /// <summary>
        /// Example: bounds (10, 10, 100, 50) with radius 15 gives diameter 30. The arc boxes sit at
        /// (10, 10), (80, 10), (80, 30) and (10, 30). The arcs are joined clockwise from the
        /// top-left corner.
        /// </summary>
        private static GraphicsPath RoundedRect(Rectangle bounds, int radius)
        {
            int diameter = radius * 2;
            Size size = new Size(diameter, diameter);
            Rectangle arc = new Rectangle(bounds.Location, size);
            GraphicsPath path = new GraphicsPath();

            if (radius == 0)
            {
                path.AddRectangle(bounds);
                return path;
            }

            // top left arc  
            path.AddArc(arc, 180, 90);

            // top right arc  
            arc.X = bounds.Right - diameter;
            path.AddArc(arc, 270, 90);

            // bottom right arc  
            arc.Y = bounds.Bottom - diameter;
            path.AddArc(arc, 0, 90);

            // bottom left arc 
            arc.X = bounds.Left;
            path.AddArc(arc, 90, 90);

            path.CloseFigure();

            return path;
        }

        /// <summary>
        /// Uses integer division, so odd sizes round the centred position down. Example: centring
        /// 200 x 100 on 800 x 600 gives (300, 250) before the offset is added. A watermark larger
        /// than the base yields negative coordinates. A Position value not listed stays at (0, 0)
        /// plus the offset.
        /// </summary>
        private Point GetXYPos(Image baseImage, Image watermark)
        {
            int x = 0;
            int y = 0;

            switch (options.Position)
            {
                case WatermarkPosition.TopLeft:
                    x = 0;
                    y = 0;
                    break;
                case WatermarkPosition.TopCelter:
                    x = (baseImage.Width / 2) - (watermark.Width / 2);
                    y = 0;
                    break;
                case WatermarkPosition.TopRight:
                    x = baseImage.Width - watermark.Width;
                    y = 0;
                    break;
                case WatermarkPosition.Center:
                    x = (baseImage.Width / 2) - (watermark.Width / 2);
                    y = (baseImage.Height / 2) - (watermark.Height / 2);
                    break;
                case WatermarkPosition.BottonLeft:
                    x = 0;
                    y = baseImage.Height - watermark.Height;
                    break;
                case WatermarkPosition.BottomCenter:
                    x = (baseImage.Width / 2) - (watermark.Width / 2);
                    y = baseImage.Height - watermark.Height;
                    break;
                case WatermarkPosition.BottomRight:
                    x = baseImage.Width - watermark.Width;
                    y = baseImage.Height - watermark.Height;
                    break;
            }

            x += options.Offset.X;
            y += options.Offset.Y;

            return new Point(x, y);
        }


    }
}
