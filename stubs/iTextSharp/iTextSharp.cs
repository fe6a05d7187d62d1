// Replacement for iTextSharp (iTextSharp.text / iTextSharp.text.pdf; not served for net48): the members ExportImage calls, writing the PDF through PDFsharp.
using System;
using System.IO;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace iTextSharp.text
{
    public interface IElement
    {
    }

    /// <summary>A page size in points (1/72 inch).</summary>
    public class Rectangle
    {
        public Rectangle(float width, float height)
        {
            Width = width;
            Height = height;
        }

        public float Width { get; }

        public float Height { get; }

        public Rectangle Rotate()
        {
            return new Rectangle(Height, Width);
        }
    }

    public static class PageSize
    {
        public static readonly Rectangle A4 = new Rectangle(595, 842);
    }

    /// <summary>An image sized one point per pixel, as iTextSharp sizes it.</summary>
    public class Image : IElement
    {
        internal XImage picture;
        internal float? absoluteX, absoluteY;

        public float ScaledWidth { get; private set; }

        public float ScaledHeight { get; private set; }

        public static Image GetInstance(System.Drawing.Image image, System.Drawing.Imaging.ImageFormat format)
        {
            MemoryStream stream = new MemoryStream();
            image.Save(stream, format);
            stream.Position = 0;
            return new Image { picture = XImage.FromStream(stream), ScaledWidth = image.Width, ScaledHeight = image.Height };
        }

        /// <summary>Scales to fit inside fitWidth x fitHeight, keeping the aspect ratio.</summary>
        public void ScaleToFit(float fitWidth, float fitHeight)
        {
            float scale = Math.Min(fitWidth / picture.PixelWidth, fitHeight / picture.PixelHeight);
            ScaledWidth = picture.PixelWidth * scale;
            ScaledHeight = picture.PixelHeight * scale;
        }

        /// <summary>Places the image's lower left corner at x, y (points from the page's lower left corner).</summary>
        public void SetAbsolutePosition(float x, float y)
        {
            absoluteX = x;
            absoluteY = y;
        }
    }

    public class Document
    {
        readonly Rectangle pageSize;
        readonly float marginLeft, marginTop;
        readonly PdfDocument pdf = new PdfDocument();
        internal Stream output;
        XGraphics page;
        bool pageEmpty;

        /// <summary>A document with iTextSharp's default margins of 36 pt.</summary>
        public Document(Rectangle pageSize) : this(pageSize, 36, 36, 36, 36)
        {
        }

        public Document(Rectangle pageSize, float marginLeft, float marginRight, float marginTop, float marginBottom)
        {
            this.pageSize = pageSize;
            this.marginLeft = marginLeft;
            this.marginTop = marginTop;
        }

        public void Open()
        {
            NewPage();
        }

        /// <summary>Starts a new page; like iTextSharp, does nothing while the current page is empty.</summary>
        public bool NewPage()
        {
            if (page != null && pageEmpty)
                return false;
            page?.Dispose();
            PdfPage pdfPage = pdf.AddPage();
            pdfPage.Width = XUnit.FromPoint(pageSize.Width);
            pdfPage.Height = XUnit.FromPoint(pageSize.Height);
            page = XGraphics.FromPdfPage(pdfPage);
            pageEmpty = true;
            return true;
        }

        /// <summary>Draws the image at its absolute position, else at the top left inside the margins.</summary>
        public bool Add(IElement element)
        {
            Image image = (Image)element;
            double x = image.absoluteX ?? marginLeft;
            double top = image.absoluteY.HasValue ? pageSize.Height - image.absoluteY.Value - image.ScaledHeight : marginTop;
            page.DrawImage(image.picture, x, top, image.ScaledWidth, image.ScaledHeight);
            pageEmpty = false;
            return true;
        }

        /// <summary>Writes the PDF and closes the writer's stream.</summary>
        public void Close()
        {
            page.Dispose();
            pdf.Save(output, true);
        }
    }
}

namespace iTextSharp.text.pdf
{
    public class PdfWriter
    {
        public static PdfWriter GetInstance(Document document, Stream os)
        {
            document.output = os;
            return new PdfWriter();
        }
    }
}
