using System.Drawing;

namespace CalneVik.Classes
{
    public class GaussianBlur
    {
        public GaussianBlur(Bitmap image) { }
        public Bitmap Process(int radius) { return null; }
    }
}
