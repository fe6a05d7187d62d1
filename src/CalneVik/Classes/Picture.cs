using System.Drawing;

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
}
