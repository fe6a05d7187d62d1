using System.Drawing;

namespace CalneVik.Classes
{
    public class ImageHelper
    {
        /// <summary>
        /// Turns the image by angle degrees (clockwise) about its centre onto a new bitmap of the
        /// same size; corners that leave the frame are cut off and uncovered ones stay clear.
        /// </summary>
        public Bitmap RotateImage(Bitmap bitmap, float angle)
        {
            Bitmap rotated = new Bitmap(bitmap.Width, bitmap.Height);
            using (Graphics g = Graphics.FromImage(rotated))
            {
                g.TranslateTransform(bitmap.Width / 2f, bitmap.Height / 2f);
                g.RotateTransform(angle);
                g.TranslateTransform(-bitmap.Width / 2f, -bitmap.Height / 2f);
                g.DrawImage(bitmap, 0, 0, bitmap.Width, bitmap.Height);
            }
            return rotated;
        }
    }
}
