/*
 * Builds the activation dialog in code and runs activation from the button or the Enter key. The
 * key is trimmed first, and an empty key only prompts in lblStatus. Otherwise a
 * ProductLicenseManager is created from the product's public key string. It is asked to activate
 * the key against the product id joined to its title, and the resulting licence status is written
 * to lblStatus. The dialog does not keep the returned licence.
 */
using System.Drawing;
using System.Windows.Forms;
using Activatar;

namespace CalneVik.Classes
{
    /// <summary>
    /// Go Pro: shows the product and this machine's hash, sends a licence key to the licence
    /// manager and shows its answer; the Buy link opens the shop page.
    /// </summary>
    public class frmActivate : Form
    {
        private Get product;
        public TextBox txtKey = new TextBox { Location = new Point(15, 110), Width = 330 };
        public Label lblStatus = new Label { Location = new Point(15, 175), Size = new Size(330, 20) };

        public frmActivate(Get product)
        {
            this.product = product;
            Text = Information.Title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(360, 230);
            Button btnActivate = new Button { Text = "Activate", Location = new Point(270, 140) };
            // Because the text is trimmed, a key made only of spaces counts as empty in activate.
            btnActivate.Click += (s, e) => activate(txtKey.Text.Trim());
            LinkLabel lnkBuy = new LinkLabel { Text = "Buy " + product.Title(), Location = new Point(15, 200), AutoSize = true };
            lnkBuy.LinkClicked += (s, e) => Information.Open(Information.BuyNow);
            Controls.AddRange(new Control[] { txtKey,
                new Label { Text = product.Title(), Font = new Font(Font.FontFamily, 12, FontStyle.Bold), Location = new Point(15, 10), AutoSize = true },
                new Label { Text = "Machine hash:", Location = new Point(15, 40), AutoSize = true },
                new TextBox { Text = Properties.Settings.Default.machineHash, ReadOnly = true, Location = new Point(15, 58), Width = 330 },
                new Label { Text = "Licence key:", Location = new Point(15, 92), AutoSize = true },
                btnActivate, lblStatus, lnkBuy });
            // AcceptButton lets Enter in the key box start activation.
            AcceptButton = btnActivate;
        }

        private void activate(string key)
        {
            if (key == "")
            {
                lblStatus.Text = "Please enter your licence key.";
                return;
            }
            // The product string is the id directly followed by the title, with no separator; for
            // example, id 7 and title "X" give "7X".
            ProductLicense license = new ProductLicenseManager(product.RSAPublicKey()).ActivateLicense(product.ID().ToString() + product.Title(), key);
            lblStatus.Text = "Licence status: " + license.Status;
        }
    }
}
