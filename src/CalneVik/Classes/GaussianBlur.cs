using System.Drawing;

namespace CalneVik.Classes
{
    /// <summary>
    /// The blur tool's filter: hands the whole image to Blur.Img, which averages blocks of
    /// radius x radius pixels.
    /// </summary>
    public class GaussianBlur
    {
        private readonly Bitmap image;

        public GaussianBlur(Bitmap image)
        {
            this.image = image;
        }

        /// <summary>
        /// Returns a blurred copy; the image given to the constructor is left as it was.
        /// </summary>
        public Bitmap Process(int radius)
        {
            return Blur.Img(image, new Rectangle(0, 0, image.Width, image.Height), radius);
        }
    }
}
