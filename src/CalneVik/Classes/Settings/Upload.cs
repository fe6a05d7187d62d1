/*
 * Settings page for upload destinations: a WinForms user control that reads each shown option from
 * the application's Properties.Settings store into its controls and writes changes straight back.
 * The constructor stores the license and the page to open. On Load, loadSettings fills the
 * controls and then sets the loaded flag; after that, extra panels are shown for licensed users
 * and the starting page is selected. The toggle handlers check loaded so the fills done by
 * loadSettings neither save nor report, while the text box handlers save on every change and the
 * final-URL boxes warn on leave when {filename} is missing. Tool strip buttons switch pages of a
 * tabless control by index.
 */
using Activatar;
using CalneVik.Utils;
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace CalneVik.Classes.Settings
{
    public partial class Upload : UserControl
	{
		/// <summary>
		/// Set to true only at the end of loadSettings. Until then the toggle handlers return at
		/// once, so setting Checked from stored values neither saves nor sends a tracking action.
		/// </summary>
		private bool loaded;
		/// <summary>
		/// Copy of the stored loggedIn setting, read in loadSettings to choose the account status
		/// text and colour.
		/// </summary>
		private bool loggedIn;
		/// <summary>
		/// Upload flags that mirror the settings store. The Dropbox, Google Drive, FTP and web
		/// request toggle handlers update them together with the setting.
		/// </summary>
		private bool dropboxUpload;
		private bool googledriveUpload;
		private bool s3Upload;
		private bool ftpUpload;
		private bool webrequestUpload;
		/// <summary>
		/// License passed in by the constructor; General_Load reads its Status to decide whether
		/// the extra panels are shown.
		/// </summary>
		private ProductLicense license;
		/// <summary>
		/// Index of the tablessControl1 page to select when loading ends. It is taken as given, so
		/// it should name an existing page.
		/// </summary>
		private int sub_activate_tab;
		private IContainer components;
		private Panel panel4;
		private Label label2;
		private Label label1;
		private Panel panel1;
		private Panel panel2;
		private Panel panel3;
		private Button btnAccountLogin;
		private Button btnAccountCreate;
		private TextBox txtAccountEmail;
		private Messir.Windows.Forms.TabStrip tabStrip2;
		private ToolStripButton toolStripButton1;
		private ToolStripButton toolStripButton2;
		private ToolStripButton toolStripButton3;
		private ToolStripButton toolStripButton5;
		private ToolStripButton toolStripButton4;
		private ToolStripButton toolStripButton9;
		private ToolStripButton toolStripButton8;
		private ToolStripButton toolStripButton7;
		private ToolStripButton toolStripButton6;
		private TablessControl tablessControl1;
		private TabPage tabPage1;
		private TabPage tabPage2;
		private TabPage tabPage3;
		private TabPage tabPage4;
		private TabPage tabPage5;
		private TabPage tabPage6;
		private Label label4;
		private Panel panel15;
		private Label label5;
		private Panel panel16;
		private TextBox txtAccountPassword;
		private Panel panel13;
		private Panel panel14;
		private Panel panel17;
		private Panel panel18;
		private Panel panel7;
		private Panel panel8;
		private Label label3;
		private Panel panel9;
		private Panel panel10;
		private Panel panel11;
		private Label label6;
		private Panel panel12;
		private TextBox txtDropboxFolder;
		private Panel panel19;
		private Label label7;
		private Panel panel20;
		private TextBox txtDropboxAccessToken;
		private Panel panel21;
		private Panel panel22;
		private Label label8;
		private Panel panel25;
		private Label label9;
		private Panel panel26;
		private TextBox txtGoogleDriveAPIKey;
		private Panel panel27;
		private Label label10;
		private Panel panel28;
		private TextBox txtGoogleDriveEmail;
		private Panel panel29;
		private Label label12;
		private Panel panel30;
		private TextBox txtGoogleDriveFolder;
		private Panel panel23;
		private Label label11;
		private Panel panel24;
		private TextBox txtGoogleDriveClientSecret;
		private Button btnGoogleDriveSelectFile;
		private Label label16;
		private Panel panel33;
		private Panel panel34;
		private Panel panel35;
		private Label label13;
		private Panel panel36;
		private TextBox txtS3Bucket;
		private Panel panel37;
		private Label label15;
		private Panel panel38;
		private TextBox txtS3SecretKey;
		private Panel panel39;
		private Panel panel40;
		private Label label17;
		private Panel panel41;
		private Label label18;
		private Panel panel42;
		private TextBox txtS3AccessKey;
		private Panel panel43;
		private Label label19;
		private Panel panel44;
		private TextBox txtS3ProfileName;
		private Label label20;
		private Panel panel45;
		private Panel panel46;
		private Panel panel47;
		private Label label21;
		private Panel panel48;
		private TextBox ftpTxtFinalUrl;
		private Panel panel49;
		private Label label22;
		private Panel panel50;
		private TextBox ftpTxtPassword;
		private Panel panel51;
		private Panel panel52;
		private Label label23;
		private Panel panel53;
		private Label label24;
		private Panel panel54;
		private TextBox ftpTxtUsername;
		private Panel panel55;
		private Label label25;
		private Panel panel56;
		private TextBox ftpTxtAddress;
		private Label label26;
		private Label label14;
		private Panel panel57;
		private Panel panel58;
		private Panel panel59;
		private Label label27;
		private Label label28;
		private Panel panel60;
		private TextBox txtWebRequestFinalUrl;
		private Panel panel63;
		private Panel panel64;
		private Label label30;
		private Panel panel65;
		private Label label31;
		private Panel panel66;
		private TextBox txtWebRequestPostName;
		private Panel panel67;
		private Label label32;
		private Label label33;
		private Panel panel68;
		private TextBox txtWebRequestAddress;
		private Label lblAccountStatus;
		private JCS.ToggleSwitch chkDropboxUpload;
		private JCS.ToggleSwitch chkGoogleDriveUpload;
		private JCS.ToggleSwitch chkS3Upload;
		private Button btnCreateBucket;
		private Label lblCreateBucketStatus;
		private JCS.ToggleSwitch ftpChkUploadeToFTP;
		private JCS.ToggleSwitch chkUploadWebRequest;
		private Button button2;
		private Label label29;
		private Button button1;
		private Label label34;
		private Panel panel61;
		private Button btnSelectAdditionalParamsFile;
		private TextBox txtAdditionalParamsFileAddress;
		private Label label35;
		private Panel panel62;
		private Label label36;
		private JCS.ToggleSwitch toggleSwitch1;
		private ToolStripButton toolStripButton10;
		private TabPage tabPage7;
		private Panel panel69;
		private JCS.ToggleSwitch chkImgurUpload;
		private Panel panel70;
		private Label label38;
		private Panel panel75;
		private Label label40;
		private Panel panel76;
		private TextBox txtImgurApplicationID;
		private Panel panel71;
		private Button button3;
		private Label label39;
		private Panel panel72;
		private Panel panel73;
		private Label label41;
		private Panel panel74;
		private TextBox txtImgurClientSecret;
		private Button button4;
		private Button button7;
		private Label label44;
		private Panel panel31;
		private Button button6;
		private Label label43;
		private Panel panel32;
		private Button button5;
		private Label label42;
		private TabPage tabPage8;
		private Panel panel5;
		private Label label45;
		private Panel panel6;
		private TextBox txtFlickrAPISecret;
		private Panel panel77;
		private Button button8;
		private Label label46;
		private Panel panel78;
		private Panel panel79;
		private JCS.ToggleSwitch chkFlickrUpload;
		private Panel panel80;
		private Label label47;
		private Panel panel81;
		private Label label48;
		private Panel panel82;
		private TextBox txtFlickrAPIKey;
		private Panel panel83;
		private Button btnFlickrConnect;
		private Panel panel84;
		private ToolStripButton toolStripButton11;
		private CheckBox chkFlickrPrivate;
		private TabPage tabPage9;
		private Panel panel87;
		private Button button9;
		private Label label50;
		private Panel panel88;
		private Panel panel89;
		private JCS.ToggleSwitch chkImageShackUpload;
		private Panel panel90;
		private Label label51;
		private Panel panel91;
		private Label label52;
		private Panel panel92;
		private TextBox txtImageShackApi;
		private ToolStripButton toolStripButton12;
		private Button button11;
		private Button button12;
		private Button button13;
		private Button button14;
		private Button button15;
		private Button button16;
		private Button button17;
		private Button button18;
		private TabPage tabPage10;
		private Panel panel85;
		private Button button10;
		private Label label37;
		private Panel panel86;
		private Panel panel93;
		private Button button19;
		private JCS.ToggleSwitch chkImgBBUpload;
		private Panel panel94;
		private Label label49;
		private Panel panel95;
		private Label label53;
		private Panel panel96;
		private TextBox txtImgBBKey;
		private ToolStripButton toolStripButton13;
		/// <summary>
		/// Filled in loadSettings from the stored ftpFinalUrl value.
		/// </summary>
		private string saveAs = "";
		private bool imgHostrUpload = true;
		/// <summary>
		/// FTP values cached by loadSettings and then copied into the FTP text boxes. The
		/// TextChanged handlers write to the settings store, not to these fields.
		/// </summary>
		private string ftpAddress = "";
		private string ftpUsername = "";
		private string ftpPassword = "";
		private string ftpFinalUrl = "";

		public Upload(ProductLicense lic, int _sub_activate_tab)
		{
            // Both arguments are stored before InitializeComponent builds the controls, so they
            // are set before any control event can read them.
            license = lic;
            sub_activate_tab = _sub_activate_tab;
			InitializeComponent();
		}

		private void General_Load(object sender, EventArgs e)
		{
			// Settings go in first, so loaded is already true before the panels and the page
			// change.
			this.loadSettings();
			// Extra panels appear only when Status is neither the zero value nor Trial; a Trial
			// license, for example, leaves them hidden.
			if (license.Status != 0 && license.Status != LicenseStatus.Trial)
			{
				panel57.Visible = true;
				panel45.Visible = true;
				panel71.Visible = true;
                panel9.Visible = true;
                panel31.Visible = true;
                panel33.Visible = true;
                panel77.Visible = true;
                panel87.Visible = true;
                panel85.Visible = true;
            }
            // Done last, so the page the caller asked for is shown, such as 3 for the fourth page.
            tablessControl1.SelectedIndex = sub_activate_tab;
		}

		private void loadSettings()
		{
			// Login status comes from the stored flag alone; no call is made to check it here.
			loggedIn = CalneVik.Properties.Settings.Default.loggedIn;
			if (loggedIn)
			{
                lblAccountStatus.Text = "Logged In";
				lblAccountStatus.ForeColor = System.Drawing.Color.Green;
			}
			else
			{
                lblAccountStatus.Text = "Not logged in";
                lblAccountStatus.ForeColor = System.Drawing.Color.Red;
			}
			// Each destination reads its toggle and fields from the same settings keys that the
			// handlers below write, so the page reopens as it was left.
			dropboxUpload = CalneVik.Properties.Settings.Default.dropboxUpload;
			this.chkDropboxUpload.Checked = dropboxUpload;
			this.txtDropboxAccessToken.Text = CalneVik.Properties.Settings.Default.dropboxAccessToken;
			this.txtDropboxFolder.Text = CalneVik.Properties.Settings.Default.dropboxFolder;
			googledriveUpload = CalneVik.Properties.Settings.Default.googledriveUpload;
			this.chkGoogleDriveUpload.Checked = googledriveUpload;
			this.txtGoogleDriveClientSecret.Text = CalneVik.Properties.Settings.Default.googledriveClientSecret;
			this.txtGoogleDriveFolder.Text = CalneVik.Properties.Settings.Default.googleDriveFolder;
			this.txtGoogleDriveEmail.Text = CalneVik.Properties.Settings.Default.googledriveEmail;
			this.txtGoogleDriveAPIKey.Text = CalneVik.Properties.Settings.Default.googledriveAPIKey;
			s3Upload = CalneVik.Properties.Settings.Default.s3Upload;
			this.chkS3Upload.Checked = s3Upload;
			this.txtS3ProfileName.Text = CalneVik.Properties.Settings.Default.s3ProfileName;
			this.txtS3AccessKey.Text = CalneVik.Properties.Settings.Default.s3AccessKey;
			this.txtS3SecretKey.Text = CalneVik.Properties.Settings.Default.s3SecretKey;
			this.txtS3Bucket.Text = CalneVik.Properties.Settings.Default.s3Bucket;
			// FTP values pass through the cache fields before they reach the text boxes.
			ftpUpload = CalneVik.Properties.Settings.Default.ftpUpload;
			ftpAddress = CalneVik.Properties.Settings.Default.ftpAddress;
			ftpUsername = CalneVik.Properties.Settings.Default.ftpUsername;
			ftpPassword = CalneVik.Properties.Settings.Default.ftpPassword;
			ftpFinalUrl = CalneVik.Properties.Settings.Default.ftpFinalUrl;
			saveAs = CalneVik.Properties.Settings.Default.ftpFinalUrl;
			this.ftpChkUploadeToFTP.Checked = ftpUpload;
			this.ftpTxtAddress.Text = ftpAddress;
			this.ftpTxtUsername.Text = ftpUsername;
			this.ftpTxtPassword.Text = ftpPassword;
			// Setting the FTP final URL box fires ftpTxtFinalUrl_TextChanged, which has no loaded
			// guard and saves the same value back. The {filename} warning waits until the box is
			// left.
			this.ftpTxtFinalUrl.Text = ftpFinalUrl;
			this.txtAdditionalParamsFileAddress.Text = CalneVik.Properties.Settings.Default.additionalParamsFile;
			this.txtWebRequestAddress.Text = CalneVik.Properties.Settings.Default.webrequestAddress;
			webrequestUpload = CalneVik.Properties.Settings.Default.webrequestUpload;
			this.chkUploadWebRequest.Checked = webrequestUpload;
			this.txtWebRequestPostName.Text = CalneVik.Properties.Settings.Default.webrequestPostName;
			// Same as the FTP box: loading saves the value back and shows no warning.
			this.txtWebRequestFinalUrl.Text = CalneVik.Properties.Settings.Default.webrequestFinalUrl;
            // The imgHostr toggle is set from its setting directly.
            toggleSwitch1.Checked = CalneVik.Properties.Settings.Default.imgHostrUpload;

            //Imgur
            txtImgurApplicationID.Text = CalneVik.Properties.Settings.Default.imgurApplicationID;
            txtImgurClientSecret.Text = CalneVik.Properties.Settings.Default.imgurClientSecret;
            chkImgurUpload.Checked = CalneVik.Properties.Settings.Default.imgurUpload;

            //Flickr
            chkFlickrUpload.Checked = CalneVik.Properties.Settings.Default.flickrUpload;
            txtFlickrAPIKey.Text = CalneVik.Properties.Settings.Default.flickrAPIKey;
            txtFlickrAPISecret.Text = CalneVik.Properties.Settings.Default.flickrAPISecret;
            chkFlickrPrivate.Checked = CalneVik.Properties.Settings.Default.flickrPrivate;

            //ImageShack
            chkImageShackUpload.Checked = CalneVik.Properties.Settings.Default.imageShackUpload;
            txtImageShackApi.Text = CalneVik.Properties.Settings.Default.imageShackApi;

            //ImgBB
            chkImgBBUpload.Checked = CalneVik.Properties.Settings.Default.imgBBUpload;
            txtImgBBKey.Text = CalneVik.Properties.Settings.Default.imgBBKey;

            // Set last, so every Checked and Text assignment above has already fired its handlers.
            // From here on, toggle changes are saved and tracked.
            loaded = true;
		}

		/// <summary>
		/// Tool strip buttons map to pages: toolStripButton5 to 0, 9 to 1, 8 to 2, 7 to 3, 6 to 4
		/// and 4 to 5.
		/// </summary>
		private void toolStripButton5_Click(object sender, EventArgs e)
		{
			this.tablessControl1.SelectedIndex = 0;
		}

		private void toolStripButton9_Click(object sender, EventArgs e)
		{
			this.tablessControl1.SelectedIndex = 1;
		}

		private void toolStripButton8_Click(object sender, EventArgs e)
		{
			this.tablessControl1.SelectedIndex = 2;
		}

		private void toolStripButton7_Click(object sender, EventArgs e)
		{
			this.tablessControl1.SelectedIndex = 3;
		}

		private void toolStripButton6_Click(object sender, EventArgs e)
		{
			this.tablessControl1.SelectedIndex = 4;
		}

		private void toolStripButton4_Click(object sender, EventArgs e)
		{
			this.tablessControl1.SelectedIndex = 5;
		}

		private void btnAccountLogin_Click(object sender, EventArgs e)
		{
			// Both fields must be non-empty; otherwise nothing is sent and only a message is
			// shown.
			if (this.txtAccountEmail.Text != "" && this.txtAccountPassword.Text != "")
			{
				// The label shows ... in black while Login runs. The call is made on the UI
				// thread, and the handler waits for its returned string.
				this.lblAccountStatus.Text = "...";
				this.lblAccountStatus.ForeColor = System.Drawing.Color.Black;
				fst fstInstance = new fst();
				string text = fstInstance.Login(this.txtAccountEmail.Text, this.txtAccountPassword.Text);
				// A reply containing apiKey: counts as success, and the key is that reply with
				// every apiKey: removed; for apiKey:abc123 the stored key is abc123.
				if (text.Contains("apiKey:"))
				{
					this.lblAccountStatus.Text = "Logged In";
					this.lblAccountStatus.ForeColor = System.Drawing.Color.Green;
                    Properties.Settings.Default.loggedIn = true;
					Properties.Settings.Default.apiKey = text.Replace("apiKey:", "");
					Properties.Settings.Default.Save();
				}
				else
				{
					// On any other reply, the stored login flag and key are cleared and saved
					// before the message, so a failed attempt also ends an earlier login.
					Properties.Settings.Default.loggedIn = false;
					Properties.Settings.Default.apiKey = "";
					Properties.Settings.Default.Save();
					this.lblAccountStatus.Text = "Not logged in";
					this.lblAccountStatus.ForeColor = System.Drawing.Color.Red;
					System.Windows.Forms.MessageBox.Show("Failed to login, please try again.");
				}
			}
			else
			{
				System.Windows.Forms.MessageBox.Show("Email and Password are required.");
			}
		}

		private void btnAccountCreate_Click(object sender, EventArgs e)
		{
			// Opens the registration page through Information.Open.
			Information.Open("http://imghostr.com/register");
		}

		private void chkDropboxUpload_CheckedChanged(object sender, EventArgs e)
		{
			// Checked is set by loadSettings before loaded is true, so this return keeps loading
			// from saving or tracking.
			if (!loaded)
			{
				return;
			}
			// Only turning the toggle on sends a tracking action; turning it off just saves false.
			// Both if blocks read the same Checked value, so exactly one of them runs.
			if (this.chkDropboxUpload.Checked)
			{
				dropboxUpload = true;
				Properties.Settings.Default.dropboxUpload = dropboxUpload;
				Properties.Settings.Default.Save();
                Track.Action(new Page { hostname = "snapshot-app.example", docpath = "/activated-Dropbox", doctitle = "Activated Dropbox" });
            }
			if (!this.chkDropboxUpload.Checked)
			{
				dropboxUpload = false;
				Properties.Settings.Default.dropboxUpload = dropboxUpload;
				Properties.Settings.Default.Save();
			}
		}

		private void txtDropboxAccessToken_TextChanged(object sender, EventArgs e)
		{
			// Saved on every keystroke, including the assignment made by loadSettings.
			Properties.Settings.Default.dropboxAccessToken = this.txtDropboxAccessToken.Text;
			Properties.Settings.Default.Save();
		}

		private void txtDropboxFolder_TextChanged(object sender, EventArgs e)
		{
			Properties.Settings.Default.dropboxFolder = this.txtDropboxFolder.Text;
			Properties.Settings.Default.Save();
		}

		private void openLink(object sender, EventArgs e)
		{
			// The sender must be a Control whose Tag names the link. The tags dropbox, googledrive
			// and fst each open their page, and any other tag opens nothing.
			string text = (sender as Control).Tag.ToString();
			if (!(text == "dropbox"))
			{
				if (text == "googledrive")
				{
					Information.Open("http://snapshot-app.example/?p=googledrive");
				}
				else if (text == "fst")
				{
					Information.Open("http://snapshot-app.example/");
				}
			}
			else
			{
				Information.Open("http://snapshot-app.example/?p=dropbox");
			}
		}

		private void chkGoogleDriveUpload_CheckedChanged(object sender, EventArgs e)
		{
			// Same pattern as the Dropbox toggle: ignored during load, saved both ways, and
			// tracked only when turned on.
			if (!loaded)
			{
				return;
			}
			if (this.chkGoogleDriveUpload.Checked)
			{
				googledriveUpload = true;
				Properties.Settings.Default.googledriveUpload = googledriveUpload;
				Properties.Settings.Default.Save();
                Track.Action(new Page { hostname = "snapshot-app.example", docpath = "/activated-GoogleDrive", doctitle = "Activated Google Drive" });
            }
			if (!this.chkGoogleDriveUpload.Checked)
			{
				googledriveUpload = false;
				Properties.Settings.Default.googledriveUpload = googledriveUpload;
				Properties.Settings.Default.Save();
			}
		}

		private void txtGoogleDriveEmail_TextChanged(object sender, EventArgs e)
		{
			Properties.Settings.Default.googledriveEmail = this.txtGoogleDriveEmail.Text;
			Properties.Settings.Default.Save();
		}

		private void txtGoogleDriveAPIKey_TextChanged(object sender, EventArgs e)
		{
			Properties.Settings.Default.googledriveAPIKey = this.txtGoogleDriveAPIKey.Text;
			Properties.Settings.Default.Save();
		}

		private void btnGoogleDriveSelectFile_Click(object sender, EventArgs e)
		{
			// The using block disposes the dialog whether or not a file is chosen. Cancel leaves
			// the secret box unchanged.
			using (OpenFileDialog openFileDialog = new OpenFileDialog())
			{
				openFileDialog.DefaultExt = "json";
				openFileDialog.Title = "Open JSON File";
				openFileDialog.AddExtension = true;
                openFileDialog.Filter = "JSON File (*.json)|*.json";
				openFileDialog.FilterIndex = 1;
				openFileDialog.RestoreDirectory = true;
				if (openFileDialog.ShowDialog() == DialogResult.OK)
				{
					// The whole file text goes into the box. This fires
					// txtGoogleDriveClientSecret_TextChanged, so the JSON content, not the file
					// path, is saved as googledriveClientSecret.
					txtGoogleDriveClientSecret.Text = File.ReadAllText(openFileDialog.FileName);
				}
			}
		}

		private void txtGoogleDriveClientSecret_TextChanged(object sender, EventArgs e)
        {
            // Whatever the box holds, whether typed, pasted or loaded from a file, is saved whole
            // as the client secret.
            CalneVik.Properties.Settings.Default.googledriveClientSecret = this.txtGoogleDriveClientSecret.Text;
            CalneVik.Properties.Settings.Default.Save();
        }

		private void txtGoogleDriveFolder_TextChanged(object sender, EventArgs e)
        {
            CalneVik.Properties.Settings.Default.googleDriveFolder = this.txtGoogleDriveFolder.Text;
            CalneVik.Properties.Settings.Default.Save();
        }

		private async void btnCreateBucket_Click(object sender, EventArgs e)
		{
			// Because the handler is async, the bucket label updates after CreateBucket completes
			// without blocking the UI.
			s3 s3Instance = new s3();
			lblCreateBucketStatus.Text = "Creating bucket, please wait....";
			lblCreateBucketStatus.ForeColor = System.Drawing.Color.Black;
			int result = await s3Instance.CreateBucket();
			// Code 1 sets the already-exists text in orange and 2 the created text in green; 0
			// sets the failure text and also shows a localized message box. Any other code leaves
			// the waiting text in place.
			switch (result)
			{
				case 1:
					lblCreateBucketStatus.Text = "Bucket already exists, try new name.";
					lblCreateBucketStatus.ForeColor = System.Drawing.Color.Orange;
					break;
				case 2:
                    lblCreateBucketStatus.Text = "Bucket created.";
					lblCreateBucketStatus.ForeColor = System.Drawing.Color.Green;
					break;
				case 0:
                    lblCreateBucketStatus.Text = "Failed, Please try again (maybe different bucket name).\nBucket name should be lowercase, no spaces.";
					lblCreateBucketStatus.ForeColor = System.Drawing.Color.Red;
					System.Windows.Forms.MessageBox.Show(Language.current.settings_upload_create_aws_s3_bucket_error);
					break;
			}
		}

		private void chkS3Upload_CheckedChanged(object sender, EventArgs e)
		{
			if (!loaded)
			{
				return;
			}
			// Only the setting is written here; the s3Upload field keeps the value read in
			// loadSettings.
			if (this.chkS3Upload.Checked)
			{
				Properties.Settings.Default.s3Upload = true;
				Properties.Settings.Default.Save();
                Track.Action(new Page { hostname = "snapshot-app.example", docpath = "/activated-S3", doctitle = "Activated S3" });
            }
			if (!this.chkS3Upload.Checked)
			{
				Properties.Settings.Default.s3Upload = false;
				Properties.Settings.Default.Save();
			}
		}

		private void txtS3ProfileName_TextChanged(object sender, EventArgs e)
		{
			// Each S3 box saves its text to its own setting on every change.
			Properties.Settings.Default.s3ProfileName = this.txtS3ProfileName.Text;
			Properties.Settings.Default.Save();
		}

		private void txtS3AccessKey_TextChanged(object sender, EventArgs e)
		{
			Properties.Settings.Default.s3AccessKey = this.txtS3AccessKey.Text;
			Properties.Settings.Default.Save();
		}

		private void txtS3SecretKey_TextChanged(object sender, EventArgs e)
		{
			Properties.Settings.Default.s3SecretKey = this.txtS3SecretKey.Text;
			Properties.Settings.Default.Save();
		}

		private void txtS3Bucket_TextChanged(object sender, EventArgs e)
		{
			// The bucket name is saved as typed; CreateBucket is called without arguments.
			Properties.Settings.Default.s3Bucket = this.txtS3Bucket.Text;
			Properties.Settings.Default.Save();
		}

		private void panel51_Paint(object sender, PaintEventArgs e)
		{
		}

		private void ftpChkUploadeToFTP_CheckedChanged(object sender, EventArgs e)
		{
			if (!loaded)
			{
				return;
			}
			// Same load guard and on-only tracking as the other toggles, and the ftpUpload field
			// follows the setting.
			if (this.ftpChkUploadeToFTP.Checked)
			{
				ftpUpload = true;
				Properties.Settings.Default.ftpUpload = ftpUpload;
				Properties.Settings.Default.Save();
                Track.Action(new Page { hostname = "snapshot-app.example", docpath = "/activated-FTP", doctitle = "Activated FTP" });
            }
			if (!this.ftpChkUploadeToFTP.Checked)
			{
				ftpUpload = false;
				Properties.Settings.Default.ftpUpload = ftpUpload;
				Properties.Settings.Default.Save();
			}
		}

		private void ftpTxtAddress_TextChanged(object sender, EventArgs e)
		{
			// The address, user name and password boxes each write their own setting on every
			// change. The cache fields filled in loadSettings are not updated.
			Properties.Settings.Default.ftpAddress = this.ftpTxtAddress.Text;
			Properties.Settings.Default.Save();
		}

		private void ftpTxtUsername_TextChanged(object sender, EventArgs e)
		{
			Properties.Settings.Default.ftpUsername = this.ftpTxtUsername.Text;
			Properties.Settings.Default.Save();
		}

		private void ftpTxtPassword_TextChanged(object sender, EventArgs e)
		{
			Properties.Settings.Default.ftpPassword = this.ftpTxtPassword.Text;
			Properties.Settings.Default.Save();
		}

		private void ftpTxtFinalUrl_TextChanged(object sender, EventArgs e)
		{
			// The whole text is saved on each change, with or without {filename}; the check is
			// left to ftpTxtFinalUrl_Leave.
			Properties.Settings.Default.ftpFinalUrl = this.ftpTxtFinalUrl.Text;
			Properties.Settings.Default.Save();
		}

		/// <summary>
		/// Text without {filename} is kept as typed. The warning comes once the box is left, not
		/// at each key.
		/// </summary>
		private void ftpTxtFinalUrl_Leave(object sender, EventArgs e)
		{
			// Contains is case-sensitive, so {FileName} still brings up the warning.
			if (!this.ftpTxtFinalUrl.Text.Contains("{filename}"))
				System.Windows.Forms.MessageBox.Show("{filename} is required in format.");
		}

		private void chkUploadWebRequest_CheckedChanged(object sender, EventArgs e)
		{
			if (!loaded)
			{
				return;
			}
			// Same load guard and on-only tracking as the FTP toggle.
			if (this.chkUploadWebRequest.Checked)
			{
				webrequestUpload = true;
				Properties.Settings.Default.webrequestUpload = webrequestUpload;
				Properties.Settings.Default.Save();
                Track.Action(new Page { hostname = "snapshot-app.example", docpath = "/activated-WebRequest", doctitle = "Activated WebRequest" });
            }
			if (!this.chkUploadWebRequest.Checked)
			{
				webrequestUpload = false;
				Properties.Settings.Default.webrequestUpload = webrequestUpload;
				Properties.Settings.Default.Save();
			}
		}

		private void txtWebRequestAddress_TextChanged(object sender, EventArgs e)
		{
			// Address and post name are saved raw on every change, with no format check.
			Properties.Settings.Default.webrequestAddress = this.txtWebRequestAddress.Text;
			Properties.Settings.Default.Save();
		}

		private void txtWebRequestPostName_TextChanged(object sender, EventArgs e)
		{
			Properties.Settings.Default.webrequestPostName = this.txtWebRequestPostName.Text;
			Properties.Settings.Default.Save();
		}

		/// <summary>
		/// Uses the same {filename} rule as the FTP final URL: every text is saved, and text
		/// without it is warned about once the box is left.
		/// </summary>
		private void txtWebRequestFinalUrl_TextChanged(object sender, EventArgs e)
		{
			Properties.Settings.Default.webrequestFinalUrl = this.txtWebRequestFinalUrl.Text;
			Properties.Settings.Default.Save();
		}

		private void txtWebRequestFinalUrl_Leave(object sender, EventArgs e)
		{
			// Case-sensitive check with the same message as the FTP box. A URL ending in
			// /{filename} passes, while an empty box warns.
			if (!this.txtWebRequestFinalUrl.Text.Contains("{filename}"))
				System.Windows.Forms.MessageBox.Show("{filename} is required in format.");
		}
	}
}
