using System.Drawing;
using System.Windows.Forms;
using Activatar;

namespace CalneVik.Classes
{
    /// <summary>
    /// The clip-art panel: the expression images of Properties.Resources. Clicking one places it
    /// on the snip with a Lifetime or Monthly licence, otherwise shows the pro message; either
    /// way the panel goes away.
    /// </summary>
    public class ClipartSelector : UserControl
    {
        public ClipartSelector(CalneVik.SnippingTool snippingTool, ProductLicense license)
        {
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, BackColor = Color.White };
            foreach (Image image in new Image[] { Properties.Resources.angryimg_1, Properties.Resources.angryimg_2, Properties.Resources.angryimg_3, Properties.Resources.angryimg_4 })
            {
                PictureBox box = new PictureBox { Image = image, Size = new Size(48, 48), SizeMode = PictureBoxSizeMode.Zoom, BorderStyle = BorderStyle.FixedSingle, Cursor = Cursors.Hand };
                box.Click += (s, e) =>
                {
                    Dispose();
                    if (license.Status != LicenseStatus.Lifetime && license.Status != LicenseStatus.Monthly)
                    {
                        snippingTool.showDisabledClipartMessage();
                    }
                    else
                    {
                        snippingTool.addClipArt(image);
                    }
                };
                panel.Controls.Add(box);
            }
            Controls.Add(panel);
            Size = new Size(4 * 54 + 6, 60);
        }
    }
}
