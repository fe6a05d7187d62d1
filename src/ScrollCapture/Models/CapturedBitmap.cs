/*
 * Immutable record pairing an image file path with its width and height; a null path throws, while
 * the dimensions go unchecked.
 */
using System;

namespace ScrollCapture.Models
{
    public class CapturedBitmap
    {
        public CapturedBitmap(string file, int width, int height)
        {
            File = file ?? throw new ArgumentNullException(nameof(file));
            Width = width;
            Height = height;
        }

        public string File { get; }
        public int Width { get; }
        public int Height { get; }
    }
}
