/*
 * Asks for a width and height, filled in from the last snip size, then hides itself and takes a
 * snip of that size at the last snip point.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Activatar;
using CalneVik.Properties;

namespace CalneVik
{
    /// <summary>
    /// Custom width x height: takes a snip of the entered size at the last snip point.
    /// </summary>
    public class WxH : Form
    {
        private ProductLicense license;
        /// <summary>
        /// Both sizes are limited to 1 through 100000 pixels.
        /// </summary>
        internal NumericUpDown txtWidth = new NumericUpDown { Location = new Point(80, 12), Maximum = 100000, Minimum = 1 };
        internal NumericUpDown txtHeight = new NumericUpDown { Location = new Point(80, 42), Maximum = 100000, Minimum = 1 };
        internal Button btnSnip = new Button { Location = new Point(80, 74), Text = "Snip" };

        public WxH(ProductLicense license)
        {
            this.license = license;
            Text = "Custom Width x Height";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            ClientSize = new Size(220, 110);
            // Assigning a saved size outside 1 through 100000, such as 0, throws
            // ArgumentOutOfRangeException.
            txtWidth.Value = Settings.Default.lastSnipSize.Width;
            txtHeight.Value = Settings.Default.lastSnipSize.Height;
            Controls.Add(new Label { Location = new Point(12, 14), Text = "Width", AutoSize = true });
            Controls.Add(new Label { Location = new Point(12, 44), Text = "Height", AutoSize = true });
            Controls.AddRange(new Control[] { txtWidth, txtHeight, btnSnip });
            // Pressing Enter snips, just like clicking the button.
            AcceptButton = btnSnip;
            btnSnip.Click += btnSnip_Click;
        }

        private void btnSnip_Click(object sender, EventArgs e)
        {
            Hide();
            // Lets the window leave the screen before the screen is grabbed.
            Application.DoEvents();
            // Whatever FromShortcut returns is disposed as soon as the call ends, because the
            // block does no other work.
            using (SnippingTool.FromShortcut(SnippingTool.ScreenshotType.DEFINED, license, false, (int)txtWidth.Value, (int)txtHeight.Value, Settings.Default.lastSnipPoint.X, Settings.Default.lastSnipPoint.Y))
            {

            }
            // The dialog closes after one snip.
            Close();
        }
    }
}
