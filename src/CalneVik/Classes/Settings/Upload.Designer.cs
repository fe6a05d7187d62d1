using System;
using System.Drawing;
using System.Windows.Forms;

namespace CalneVik.Classes.Settings
{
    partial class Upload
    {
        private LinkLabel linkLabel1;
        private LinkLabel linkLabel2;

        /// <summary>
        /// The header with the back label, the service buttons of tabStrip2 and one page of
        /// tablessControl1 per service, in the order the buttons select them. Each page lists its
        /// fields top to bottom; its licence panel starts hidden and General_Load shows it.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            panel4 = new Panel { Dock = DockStyle.Top, Height = 53 };
            label1 = new Label { Text = "<", AutoSize = true, Location = new Point(0, 18), Cursor = Cursors.Hand, ForeColor = Color.DarkGray, Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Bold) };
            label1.Click += (s, e) => Hide();
            label2 = new Label { Text = "UPLOAD", AutoSize = true, Location = new Point(18, 16), ForeColor = Color.DarkGray, Font = new Font("Calibri", 10.2F, FontStyle.Bold) };
            panel4.Controls.AddRange(new Control[] { label1, label2 });

            tabStrip2 = new Messir.Windows.Forms.TabStrip { Dock = DockStyle.Left, LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow, GripStyle = ToolStripGripStyle.Hidden };
            tabStrip2.Items.AddRange(new ToolStripItem[] {
                toolStripButton5 = Tab("ImgHostr", toolStripButton5_Click), toolStripButton9 = Tab("Dropbox", toolStripButton9_Click),
                toolStripButton8 = Tab("Google Drive", toolStripButton8_Click), toolStripButton7 = Tab("Amazon S3", toolStripButton7_Click),
                toolStripButton6 = Tab("FTP", toolStripButton6_Click), toolStripButton4 = Tab("Web Service", toolStripButton4_Click),
                toolStripButton10 = Tab("Imgur", toolStripButton10_Click), toolStripButton11 = Tab("Flickr", ToolStripButton11_Click),
                toolStripButton12 = Tab("ImageShack", ToolStripButton12_Click), toolStripButton13 = Tab("ImgBB", ToolStripButton13_Click) });

            tablessControl1 = new TablessControl { Dock = DockStyle.Fill };
            tablessControl1.TabPages.AddRange(new[] { tabPage1 = new TabPage(), tabPage2 = new TabPage(), tabPage3 = new TabPage(), tabPage4 = new TabPage(), tabPage5 = new TabPage(),
                tabPage6 = new TabPage(), tabPage7 = new TabPage(), tabPage8 = new TabPage(), tabPage9 = new TabPage(), tabPage10 = new TabPage() });

            Fill(tabPage1, toggleSwitch1 = Toggle("Upload to ImgHostr", toggleSwitch1_CheckedChanged),
                lblAccountStatus = new Label { AutoSize = true }, "Email", txtAccountEmail = Box(null), "Password", txtAccountPassword = Box(null),
                btnAccountLogin = Btn("Login", btnAccountLogin_Click), btnAccountCreate = Btn("Create account", btnAccountCreate_Click),
                Link("About ImgHostr", "fst"), button4 = Btn("Setup guide", button4_Click));
            txtAccountPassword.PasswordChar = '*';
            Fill(tabPage2, chkDropboxUpload = Toggle("Upload to Dropbox", chkDropboxUpload_CheckedChanged),
                "Access token", txtDropboxAccessToken = Box(txtDropboxAccessToken_TextChanged), "Folder", txtDropboxFolder = Box(txtDropboxFolder_TextChanged),
                Link("How to get an access token", "dropbox"), button11 = Btn("Setup guide", Button11_Click),
                panel9 = Gate("Dropbox", button5 = Btn("Activate", button1_Click)));
            Fill(tabPage3, chkGoogleDriveUpload = Toggle("Upload to Google Drive", chkGoogleDriveUpload_CheckedChanged),
                "Client secret (JSON)", txtGoogleDriveClientSecret = Box(txtGoogleDriveClientSecret_TextChanged), btnGoogleDriveSelectFile = Btn("Select file", btnGoogleDriveSelectFile_Click),
                "Folder", txtGoogleDriveFolder = Box(txtGoogleDriveFolder_TextChanged), "Email", txtGoogleDriveEmail = Box(txtGoogleDriveEmail_TextChanged),
                "API key", txtGoogleDriveAPIKey = Box(txtGoogleDriveAPIKey_TextChanged), Link("How to set up Google Drive", "googledrive"),
                button12 = Btn("Setup guide", Button12_Click), panel31 = Gate("Google Drive", button6 = Btn("Activate", button1_Click)));
            Fill(tabPage4, chkS3Upload = Toggle("Upload to Amazon S3", chkS3Upload_CheckedChanged),
                "Profile name", txtS3ProfileName = Box(txtS3ProfileName_TextChanged), "Access key", txtS3AccessKey = Box(txtS3AccessKey_TextChanged),
                "Secret key", txtS3SecretKey = Box(txtS3SecretKey_TextChanged), "Bucket", txtS3Bucket = Box(txtS3Bucket_TextChanged),
                btnCreateBucket = Btn("Create Bucket", btnCreateBucket_Click), lblCreateBucketStatus = new Label { AutoSize = true },
                button13 = Btn("Setup guide", Button13_Click), panel33 = Gate("Amazon S3", button7 = Btn("Activate", button1_Click)));
            panel51 = Fill(tabPage5, ftpChkUploadeToFTP = Toggle("Upload to FTP", ftpChkUploadeToFTP_CheckedChanged),
                "Address", ftpTxtAddress = Box(ftpTxtAddress_TextChanged), "Username", ftpTxtUsername = Box(ftpTxtUsername_TextChanged),
                "Password", ftpTxtPassword = Box(ftpTxtPassword_TextChanged), "Final URL ({filename} is replaced)", ftpTxtFinalUrl = Box(ftpTxtFinalUrl_TextChanged),
                button14 = Btn("Setup guide", Button14_Click), panel45 = Gate("FTP", button1 = Btn("Activate", button1_Click)));
            panel51.Paint += panel51_Paint;
            ftpTxtPassword.PasswordChar = '*';
            ftpTxtFinalUrl.Leave += ftpTxtFinalUrl_Leave;
            Fill(tabPage6, chkUploadWebRequest = Toggle("Upload to a web service", chkUploadWebRequest_CheckedChanged),
                "Address", txtWebRequestAddress = Box(txtWebRequestAddress_TextChanged), "POST field name", txtWebRequestPostName = Box(txtWebRequestPostName_TextChanged),
                "Final URL ({filename} is replaced)", txtWebRequestFinalUrl = Box(txtWebRequestFinalUrl_TextChanged),
                "Additional parameters file", txtAdditionalParamsFileAddress = Box(null), btnSelectAdditionalParamsFile = Btn("Select file", btnSelectAdditionalParamsFile_Click),
                button15 = Btn("Setup guide", Button15_Click), panel57 = Gate("a web service", button2 = Btn("Activate", button2_Click)));
            txtAdditionalParamsFileAddress.ReadOnly = true;
            txtWebRequestFinalUrl.Leave += txtWebRequestFinalUrl_Leave;
            Fill(tabPage7, chkImgurUpload = Toggle("Upload to Imgur", chkImgurUpload_CheckedChanged),
                "Application ID", txtImgurApplicationID = Box(txtImgurApplicationID_TextChanged), "Client secret", txtImgurClientSecret = Box(txtImgurClientSecret_TextChanged),
                linkLabel2 = new LinkLabel { Text = "Register an application", AutoSize = true }, button16 = Btn("Setup guide", Button16_Click),
                panel71 = Gate("Imgur", button3 = Btn("Activate", button3_Click)));
            linkLabel2.LinkClicked += linkLabel2_LinkClicked;
            Fill(tabPage8, chkFlickrUpload = Toggle("Upload to Flickr", ChkFlickrUpload_CheckedChanged),
                "API key", txtFlickrAPIKey = Box(TxtFlickrAPIKey_TextChanged), "API secret", txtFlickrAPISecret = Box(TxtFlickrAPISecret_TextChanged),
                chkFlickrPrivate = new CheckBox { Text = "Private uploads", AutoSize = true }, btnFlickrConnect = Btn("Connect", BtnFlickrConnect_Click),
                button17 = Btn("Setup guide", Button17_Click), panel77 = Gate("Flickr", button8 = Btn("Activate", Button8_Click)));
            chkFlickrPrivate.CheckedChanged += ChkFlickrPrivate_CheckedChanged;
            Fill(tabPage9, chkImageShackUpload = Toggle("Upload to ImageShack", ChkImageShackUpload_CheckedChanged),
                "API key", txtImageShackApi = Box(TxtImageShackApi_TextChanged), linkLabel1 = new LinkLabel { Text = "API key", AutoSize = true },
                button18 = Btn("Setup guide", Button18_Click), panel87 = Gate("ImageShack", button9 = Btn("Activate", Button9_Click)));
            linkLabel1.LinkClicked += LinkLabel1_LinkClicked;
            Fill(tabPage10, chkImgBBUpload = Toggle("Upload to ImgBB", ChkImgBBUpload_CheckedChanged),
                "API key", txtImgBBKey = Box(TxtImgBBKey_TextChanged),
                button19 = Btn("Setup guide", Button19_Click), panel85 = Gate("ImgBB", button10 = Btn("Activate", Button10_Click)));

            BackColor = Color.White;
            Size = new Size(621, 541);
            Controls.Add(tablessControl1);
            Controls.Add(tabStrip2);
            Controls.Add(panel4);
            Load += General_Load;
        }

        private static ToolStripButton Tab(string text, EventHandler click)
        {
            ToolStripButton button = new ToolStripButton(text);
            button.Click += click;
            return button;
        }

        private static JCS.ToggleSwitch Toggle(string text, EventHandler changed)
        {
            JCS.ToggleSwitch toggle = new JCS.ToggleSwitch { Text = text, AutoSize = true };
            toggle.CheckedChanged += changed;
            return toggle;
        }

        private static TextBox Box(EventHandler changed)
        {
            TextBox box = new TextBox { Width = 380 };
            if (changed != null)
                box.TextChanged += changed;
            return box;
        }

        private static Button Btn(string text, EventHandler click)
        {
            Button button = new Button { Text = text, AutoSize = true };
            button.Click += click;
            return button;
        }

        /// <summary>A link that openLink follows by its Tag.</summary>
        private Label Link(string text, string tag)
        {
            Label link = new Label { Text = text, Tag = tag, AutoSize = true, ForeColor = Color.Blue, Cursor = Cursors.Hand };
            link.Click += openLink;
            return link;
        }

        /// <summary>The hidden panel that asks for activation to upload to a service.</summary>
        private static Panel Gate(string service, Button activate)
        {
            Panel panel = new Panel { Visible = false, AutoSize = true };
            panel.Controls.Add(new Label { Text = "Pro feature: uploading to " + service + " needs activation.", AutoSize = true });
            activate.Location = new Point(0, 22);
            panel.Controls.Add(activate);
            return panel;
        }

        /// <summary>Lays the items out top to bottom: a string becomes the label of the field after it.</summary>
        private static FlowLayoutPanel Fill(TabPage page, params object[] items)
        {
            FlowLayoutPanel flow = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true, Padding = new Padding(10) };
            foreach (object item in items)
                flow.Controls.Add(item as Control ?? new Label { Text = (string)item, AutoSize = true, Margin = new Padding(3, 8, 3, 0) });
            page.Controls.Add(flow);
            return flow;
        }
    }
}
