/*
 * Two vertical offsets; IsEmpty holds only when both are zero, as by default.
 */
namespace ScrollCapture.Models
{
    public struct StitchAdjustments
    {
        public int Vertical { get; set; }
        public int LastVertical { get; set; }

        public bool IsEmpty => Vertical == 0 && LastVertical == 0;
    }
}
