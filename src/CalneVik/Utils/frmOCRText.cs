/*
 * Shows two small dialogs: one holds recognized text in an editable multiline box with a Copy
 * button, and the other draws a QR code of a link as a PNG image and sizes itself to fit it.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using QRCoder;

namespace CalneVik.Utils
{
    /// <summary>
    /// The text that OCR found in a snip, with a button that copies it.
    /// </summary>
    public class frmOCRText : Form
    {
        public TextBox txtText;

        public frmOCRText(string text)
        {
            Text = "OCR Text";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(480, 320);
            // All "\r\n" pairs become "\n" first, so the second Replace turns every line break
            // into one "\r\n"; for example "a\nb\r\nc" becomes "a\r\nb\r\nc" with no doubled
            // breaks, which is what a multiline TextBox needs.
            txtText = new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical, Text = text.Replace("\r\n", "\n").Replace("\n", "\r\n"), Location = new Point(10, 10), Size = new Size(460, 260) };
            Button btnCopy = new Button { Text = "Copy", Location = new Point(395, 282) };
            // Clipboard.SetText throws on an empty string, so an empty box copies nothing.
            btnCopy.Click += (s, e) => { if (txtText.Text != "") { Clipboard.SetText(txtText.Text); } };
            Controls.Add(txtText);
            Controls.Add(btnCopy);
        }
    }

    /// <summary>
    /// A QR code of the uploaded snip's link.
    /// </summary>
    public class frmQR : Form
    {
        public PictureBox picQR;

        public frmQR(string link)
        {
            Text = link;
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            // Error correction level Q with 8 pixels per QR module.
            using (MemoryStream stream = new MemoryStream(PngByteQRCodeHelper.GetQRCode(link, QRCodeGenerator.ECCLevel.Q, 8)))
            {
                picQR = new PictureBox { Image = new Bitmap(stream), SizeMode = PictureBoxSizeMode.AutoSize };
            }
            Controls.Add(picQR);
            // The picture box has already sized itself to the image, so the window fits the code
            // exactly.
            ClientSize = picQR.Size;
        }
    }
}
