using System.Drawing;

namespace CalneVik.Classes
{
    public delegate void PictureProcessing(Picture picture, Image buffer);

    /// <summary>
    /// One picture of the photo collage: the image, its border, its place on the canvas and the
    /// preview that the border draws.
    /// </summary>
    public class Picture
    {
        public int origWidth, origHeight, prevWidth, prevHeight;
        public float scaleFactor;
        public Bitmap preview;
        public Rectangle clipBounds;
        public string legend = "";
        public Image buffer;
        public Border border;
        public Point location;

        public Picture(Image buffer, Border border)
        {
            this.buffer = buffer;
            origWidth = buffer.Width;
            origHeight = buffer.Height;
            setBorder(border);
        }

        /// <summary>
        /// Sizes the preview at the border's default width and draws it.
        /// </summary>
        public void setBorder(Border border)
        {
            this.border = border;
            prevWidth = border.szDefaultSize.Width;
            scaleFactor = 1;
            clipBounds = new Rectangle(0, 0, origWidth, origHeight);
            border.ppInitializePicture(this, buffer);
            border.ppbComputePicturePreview(this, buffer);
        }

        public Rectangle bounds
        {
            get { return new Rectangle(location, preview.Size); }
        }
    }
}
