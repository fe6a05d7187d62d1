using System.Drawing;

namespace CalneVik.Classes
{
    public class ImageHelper
    {
        public Bitmap RotateImage(Bitmap bitmap, float angle) { return bitmap; }
    }
}
