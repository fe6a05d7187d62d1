using iTextSharp.text;
using iTextSharp.text.pdf;
using System;
using Color = System.Drawing.Color;
using Document = iTextSharp.text.Document;
using Image = iTextSharp.text.Image;
using PageSize = iTextSharp.text.PageSize;
using System.Drawing.Imaging;
using System.IO;
using System.Drawing;

namespace CalneVik.Classes
{
    /// <summary>
    /// Writes images to PDF with iTextSharp. Each call creates or overwrites the target file.
    /// </summary>
    public class ExportImage
    {        
        /// <summary>
        /// Adds the bitmap unscaled to a single portrait A4 page with the default margins.
        /// </summary>
        public void AsPDF(Bitmap bitmap, String filePath)
        {
            System.Drawing.Image img = bitmap;
            Document doc = new Document(PageSize.A4);
            PdfWriter.GetInstance(doc, new FileStream(filePath, FileMode.Create));
            doc.Open();
            // First we have to convert the imported image into an image
            // that can be read by the PDF format.

            Image pdfImg = Image.GetInstance(img, System.Drawing.Imaging.ImageFormat.Png);
            // Last we add the converted image to the PDF document
            // and close it.
            doc.Add(pdfImg);
            doc.Close();
        }

        /// <summary>
        /// Landscape A4 is 842 x 595 pt. The image is fitted to the 842 pt width and then sliced
        /// into pages 595 pt high.
        /// </summary>
        public void AsPDF(string imagePath, String pdffilePath)
        {                    
            System.Drawing.Image img = System.Drawing.Image.FromFile(imagePath);

            // initializes a new iTextSharp.text.Document
            // with margin 10pt on the left, right and top
            // remove the margins if you want to use the whole area of a page
            Document doc = new Document(PageSize.A4.Rotate(), 10, 10, 10, 0);
            // initialize a PdfWriter based on the document object you just created
            PdfWriter.GetInstance(doc, new FileStream(pdffilePath, FileMode.Create));

            // open the document to add content later
            doc.Open();

            // First we have to convert the imported image into an image
            // that can be read by PDF format
            Image pdfImg = Image.GetInstance(img, System.Drawing.Imaging.ImageFormat.Png);
            // ScaleToFit keeps the aspect ratio. The 20000 pt height cap limits output to at most
            // 34 pages.
            pdfImg.ScaleToFit(842f, 20000f);

            // Use int to calculate the page number needed.
            int PageNumber = Convert.ToInt16(Math.Truncate((double)(pdfImg.ScaledHeight / 595f)));

            // If there is any additional part not fitting into 595pt of height,
            // an additional page will be added.
            int Advanced = 0;
            // Example: a scaled height of 1300 gives 2 full pages plus a remainder, so 3 pages.
            // Exactly 1190 gives 2 pages.
            if (pdfImg.ScaledHeight % 595f == 0)
            {
                Advanced = PageNumber;
            }
            else
            {
                Advanced = PageNumber + 1;
            }

            // Now you have to use a loop to split the image into multiple pages.
            for (int PreviousPage = 1; PreviousPage <= Advanced; PreviousPage++)
            {
                // Each earlier page shifts the image down by one more 595 pt step, so the pages
                // show bands from top to bottom. With 3 pages the y offsets are -1190, -595 and 0,
                // and the first page holds the partial band. The absolute position ignores the
                // margins.
                doc.NewPage(); // Add a new page

                // The magic
                pdfImg.SetAbsolutePosition(0, (-(Advanced - PreviousPage)) * 595f);

                // Add the image to the PDF document
                doc.Add(pdfImg);
            }
            // close the PdfWriter
            doc.Close();
            img.Dispose();
        }
    }
}
