/*
 * Holds one row of BGRA pixels tagged with its Y position, and compares rows by pixel content
 * alone, so two rows at different Y with identical pixels are equal.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ScrollCapture.Models
{
    public class PixelsRow
    {
        public PixelsRow(int y, List<BGRA> pixels)
        {
            Y = y;
            Pixels = pixels ?? throw new ArgumentNullException(nameof(pixels));
        }

        public int Y { get; }
        public List<BGRA> Pixels { get; }

        public override bool Equals(object obj)
        {
            var other = obj as PixelsRow;
            if (ReferenceEquals(other, null))
            {
                return false;
            }

            // Rows of different lengths never match; checking the count first also keeps the loop
            // index inside other.Pixels.
            if (other.Pixels.Count != Pixels.Count)
            {
                return false;
            }

            for (int i = 0; i < Pixels.Count; i++)
            {
                var myPixel = Pixels[i];
                var otherPixel = other.Pixels[i];
                if (myPixel.alpha != otherPixel.alpha ||
                    myPixel.red != otherPixel.red ||
                    myPixel.green != otherPixel.green ||
                    myPixel.blue != otherPixel.blue)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// A null left side equals only a null right side; otherwise Equals returns false for a
        /// null right side.
        /// </summary>
        public static bool operator ==(PixelsRow lhs, PixelsRow rhs) => ReferenceEquals(lhs, null) ? ReferenceEquals(rhs, null) : lhs.Equals(rhs);
        public static bool operator !=(PixelsRow lhs, PixelsRow rhs) => !(lhs == rhs);

        public override int GetHashCode()
        {
            // Folds each pixel's hash in order, so reordered pixels usually hash differently; like
            // Equals, Y is ignored.
            return Pixels.Aggregate(-1356753108, (hash, pixel) => hash * -1521134295 + pixel.GetHashCode());
        }
    }
}
