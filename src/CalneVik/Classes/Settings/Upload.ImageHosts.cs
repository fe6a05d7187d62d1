/*
 * Event handlers for the upload settings page's image-host and integration controls. Most handlers
 * return at once until the shared loaded flag is set, then copy one control's value into the
 * application settings and call Save, so each edit is stored immediately. Several buttons go
 * through activate, which shows a modal dialog built from a fixed Get request. The toolbar buttons
 * switch the tab-less container to fixed page positions. The ImgHostr switch also needs the
 * license status to be Valid or Suspended before it saves anything.
 */
using Activatar;
using CalneVik.Classes;
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace CalneVik.Classes.Settings
{
    using Settings = CalneVik.Properties.Settings;

    public partial class Upload : UserControl
    {
        /// <summary>
        /// Each activation button on the page funnels into activate, so the request passed to the
        /// dialog is defined in one place.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            activate();
        }

        /// <summary>
        /// Builds the request and shows the dialog modally; ShowDialog blocks until the dialog
        /// closes, and its result is not read here.
        /// </summary>
        private void activate()
        {
            frmActivate f = new frmActivate(new Get { App_id = 17, App_title = "CalneVik Pro Features" });
            f.ShowDialog();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            activate();
        }

        private void btnSelectAdditionalParamsFile_Click(object sender, EventArgs e)
        {
            // The using block disposes the dialog after the selection step, whether or not a file
            // was picked.
            using (OpenFileDialog ofd = new OpenFileDialog()
            {
                DefaultExt = "txt",
                Title = "Open Additional Params Text File",
                AddExtension = true,
                Filter = "Text File (*.txt)|*.txt",
                FilterIndex = 1,
                RestoreDirectory = true,
            })
            {
                // Cancel leaves both the stored path and the text box unchanged.
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    // The path is saved first and then shown in the text box, so the page shows
                    // the stored value.
                    Settings.Default.additionalParamsFile = ofd.FileName;
                    Settings.Default.Save();
                    txtAdditionalParamsFileAddress.Text = ofd.FileName;
                }
            }
        }

        /// <summary>
        /// Runs on every change of the switch, including changes made by code; the loaded check
        /// keeps the page's initial population from being written back as a user edit.
        /// </summary>
        private void toggleSwitch1_CheckedChanged(object sender, EventArgs e)
        {
            if (!loaded)
                return;

            // With any other status the method returns without saving, so the switch can show a
            // state that the settings do not hold.
            if (license.Status != LicenseStatus.Valid && license.Status != LicenseStatus.Suspended)
                return;

            // Turning the switch on updates the imgHostrUpload field, saves it and passes a Page
            // record to Track.Action; turning it off only updates and saves, with no tracking
            // call.
            if (toggleSwitch1.Checked)
            {
                imgHostrUpload = true;
                Settings.Default.imgHostrUpload = imgHostrUpload;
                Settings.Default.Save();

                Classes.Track.Action(new Page()
                {
                    hostname = "vendor.example",
                    docpath = "/activated-ImgHostr",
                    doctitle = "Activated ImgHostr"
                });
            }

            // A second test is used instead of else; Checked is not changed in between, so exactly
            // one branch runs.
            if (!toggleSwitch1.Checked)
            {
                imgHostrUpload = false;
                Settings.Default.imgHostrUpload = imgHostrUpload;
                Settings.Default.Save();
            }
        }

        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Information.Open("https://api.imgur.com/oauth2/addclient");
        }

        /// <summary>
        /// Saves on every keystroke, so the stored ID always matches the box, including an empty
        /// string once the box is cleared.
        /// </summary>
        private void txtImgurApplicationID_TextChanged(object sender, EventArgs e)
        {
            if (!loaded)
                return;

            Settings.Default.imgurApplicationID = txtImgurApplicationID.Text;
            Settings.Default.Save();
        }

        private void chkImgurUpload_CheckedChanged(object sender, EventArgs e)
        {
            if (!loaded)
                return;

            Settings.Default.imgurUpload = chkImgurUpload.Checked;
            Settings.Default.Save();
        }

        /// <summary>
        /// Tab pages are chosen by position, so reordering the pages of tablessControl1 means
        /// updating these indices, which run from 6 to 9.
        /// </summary>
        private void toolStripButton10_Click(object sender, EventArgs e)
        {
            tablessControl1.SelectedIndex = 6;
        }

        private void button3_Click(object sender, EventArgs e)
        {
            activate();
        }

        private void txtImgurClientSecret_TextChanged(object sender, EventArgs e)
        {
            if (!loaded)
                return;

            Settings.Default.imgurClientSecret = txtImgurClientSecret.Text;
            Settings.Default.Save();

        }

        private void button4_Click(object sender, EventArgs e)
        {
            Information.Open("https://vendor.example/integration/imghostr");
        }

        private void Button8_Click(object sender, EventArgs e)
        {
            activate();
        }

        private void ToolStripButton11_Click(object sender, EventArgs e)
        {
            tablessControl1.SelectedIndex = 7;
        }

        /// <summary>
        /// Same guard-then-save pattern as the other host fields; the upload flag is stored
        /// separately from the key and secret, so it can be on while they are empty.
        /// </summary>
        private void ChkFlickrUpload_CheckedChanged(object sender, EventArgs e)
        {
            if (!loaded)
                return;

            Settings.Default.flickrUpload = chkFlickrUpload.Checked;
            Settings.Default.Save();
        }

        private void TxtFlickrAPIKey_TextChanged(object sender, EventArgs e)
        {
            if (!loaded)
                return;

            Settings.Default.flickrAPIKey = txtFlickrAPIKey.Text;
            Settings.Default.Save();
        }

        private void TxtFlickrAPISecret_TextChanged(object sender, EventArgs e)
        {
            if (!loaded)
                return;

            Settings.Default.flickrAPISecret = txtFlickrAPISecret.Text;
            Settings.Default.Save();
        }

        private void ChkFlickrPrivate_CheckedChanged(object sender, EventArgs e)
        {
            if (!loaded)
                return;

            Settings.Default.flickrPrivate = chkFlickrPrivate.Checked;
            Settings.Default.Save();
        }

        /// <summary>
        /// Reads the saved settings, not the text boxes, so this check relies on the TextChanged
        /// handlers having already stored the key and secret.
        /// </summary>
        private void BtnFlickrConnect_Click(object sender, EventArgs e)
        {
            string flickrAPIKey = Settings.Default.flickrAPIKey;

            string flickrAPISecret = Settings.Default.flickrAPISecret;

            // If either value is an empty string, a message is shown and the auth form is not
            // opened.
            if (flickrAPIKey == "" || flickrAPISecret == "")
            {
                MessageBox.Show("API Key and Secret cannot be empty.");

                return;
            }

            // Show is non-modal, so this handler returns while the form stays open.
            Utils.Forms.AuthForm m = new Utils.Forms.AuthForm();
            m.Show();
        }

        private void Button9_Click(object sender, EventArgs e)
        {
            activate();
        }

        private void ToolStripButton12_Click(object sender, EventArgs e)
        {
            tablessControl1.SelectedIndex = 8;
        }

        private void ChkImageShackUpload_CheckedChanged(object sender, EventArgs e)
        {
            if (!loaded)
                return;

            Settings.Default.imageShackUpload = chkImageShackUpload.Checked;
            Settings.Default.Save();
        }

        private void TxtImageShackApi_TextChanged(object sender, EventArgs e)
        {
            if (!loaded)
                return;

            Settings.Default.imageShackApi = txtImageShackApi.Text;
            Settings.Default.Save();
        }

        /// <summary>
        /// Empty handler; clicking this link does nothing.
        /// </summary>
        private void LinkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

        }

        private void Button18_Click(object sender, EventArgs e)
        {
            Information.Open("https://vendor.example/integration/imageshack");
        }

        private void Button17_Click(object sender, EventArgs e)
        {
            Information.Open("https://vendor.example/integration/flickr");
        }

        private void Button16_Click(object sender, EventArgs e)
        {
            Information.Open("https://vendor.example/integration/imgur");
        }

        private void Button15_Click(object sender, EventArgs e)
        {
            Information.Open("https://vendor.example/integration/webservice");
        }

        private void Button14_Click(object sender, EventArgs e)
        {
            Information.Open("https://vendor.example/integration/ftp");
        }

        private void Button13_Click(object sender, EventArgs e)
        {
            Information.Open("https://vendor.example/integration/s3");
        }

        private void Button12_Click(object sender, EventArgs e)
        {
            Information.Open("https://vendor.example/setup-google-drive");
        }

        private void Button11_Click(object sender, EventArgs e)
        {
            Information.Open("https://vendor.example/setup-dropbox");
        }

        private void Button10_Click(object sender, EventArgs e)
        {
            activate();
        }

        /// <summary>
        /// Stored the moment the box changes, with no check that a key is present, so uploading can
        /// be enabled before a key is entered.
        /// </summary>
        private void ChkImgBBUpload_CheckedChanged(object sender, EventArgs e)
        {
            if (!loaded)
                return;

            Settings.Default.imgBBUpload = chkImgBBUpload.Checked;
            Settings.Default.Save();
        }

        private void TxtImgBBKey_TextChanged(object sender, EventArgs e)
        {
            if (!loaded)
                return;

            Settings.Default.imgBBKey = txtImgBBKey.Text;
            Settings.Default.Save();
        }

        private void Button19_Click(object sender, EventArgs e)
        {
            Information.Open("https://vendor.example/integration/imgbb");
        }

        private void ToolStripButton13_Click(object sender, EventArgs e)
        {
            tablessControl1.SelectedIndex = 9;
        }

        /// <summary>
        /// components is null when the designer created no components, so it is disposed only when
        /// present; base.Dispose runs in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
