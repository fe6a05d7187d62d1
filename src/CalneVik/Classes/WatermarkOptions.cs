/*
 * Holds the watermark placement, offset, opacity (100 by default), rounded corners and whether the
 * background is shown.
 */
using System.Drawing;

namespace CalneVik.Classes
{
    public class WatermarkOptions
    {
        public WatermarkPosition Position { get; set; }
        public Point Offset { get; set; }
        public int Opacity { get; set; } = 100;
        public bool RoundedCorner { get; set; }
        public bool DisplayBackground { get; set; }
    }

    public enum WatermarkPosition { TopLeft, TopCelter, TopRight, Center, BottonLeft, BottomCenter, BottomRight }
}
