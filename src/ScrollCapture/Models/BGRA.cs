
namespace ScrollCapture.Models
{
    /// <summary>
    /// One pixel, with its channels in the byte order that Rows reads them.
    /// </summary>
    public struct BGRA
    {
        public byte blue, green, red, alpha;
    }
}
