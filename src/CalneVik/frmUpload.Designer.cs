namespace CalneVik
{
    partial class frmUpload
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyCalneVikLinkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyDropboxLinkToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.copyGoogleDriveLinkToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.copyOneDriveLinkToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.copyS3LinkToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.copyImgurLinkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyFlickrLinkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyImageShackLinkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyImgBBLinkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyFTPLinkToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.copyWebRequestLinkToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.button1 = new System.Windows.Forms.Button();
            this.panelUploading = new System.Windows.Forms.Panel();
            this.panelSuccess = new System.Windows.Forms.Panel();
            this.btnCopy = new wyDay.Controls.SplitButton();
            this.chkSnipInformation = new System.Windows.Forms.CheckBox();
            this.txtImgHostrLink = new System.Windows.Forms.TextBox();
            this.btnOpen = new wyDay.Controls.SplitButton();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyCalneVikLinkToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.copyDropboxLinkToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.copyGoogleDriveLinkToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.copyOneDriveLinkToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.copyS3LinkToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.copyImgurLinkToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.openFlickrLinkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openImageShackLinkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openImgBBLinkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyFTPLinkToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.copyWebRequestLinkToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.chkAutoCopyLink = new System.Windows.Forms.CheckBox();
            this.lblThirdPartyStatus = new System.Windows.Forms.Label();
            this.panelFailed = new System.Windows.Forms.Panel();
            this.lblStatus = new System.Windows.Forms.Label();
            this.panelInformation = new System.Windows.Forms.Panel();
            this.lblDetailsStatus = new System.Windows.Forms.Label();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.txtDescription = new System.Windows.Forms.RichTextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.contextMenuStrip1.SuspendLayout();
            this.panelUploading.SuspendLayout();
            this.panelSuccess.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.panelFailed.SuspendLayout();
            this.panelInformation.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyCalneVikLinkToolStripMenuItem,
            this.copyDropboxLinkToolStripMenuItem1,
            this.copyGoogleDriveLinkToolStripMenuItem1,
            this.copyOneDriveLinkToolStripMenuItem1,
            this.copyS3LinkToolStripMenuItem1,
            this.copyImgurLinkToolStripMenuItem,
            this.copyFlickrLinkToolStripMenuItem,
            this.copyImageShackLinkToolStripMenuItem,
            this.copyImgBBLinkToolStripMenuItem,
            this.copyFTPLinkToolStripMenuItem1,
            this.copyWebRequestLinkToolStripMenuItem1});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(245, 268);
            // 
            // copyCalneVikLinkToolStripMenuItem
            // 
            this.copyCalneVikLinkToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.copyCalneVikLinkToolStripMenuItem.Name = "copyCalneVikLinkToolStripMenuItem";
            this.copyCalneVikLinkToolStripMenuItem.ShortcutKeyDisplayString = "";
            this.copyCalneVikLinkToolStripMenuItem.Size = new System.Drawing.Size(244, 24);
            this.copyCalneVikLinkToolStripMenuItem.Text = "Copy ImgHostr.com Link";
            this.copyCalneVikLinkToolStripMenuItem.Visible = false;
            this.copyCalneVikLinkToolStripMenuItem.Click += new System.EventHandler(this.copyCalneVikLinkToolStripMenuItem_Click);
            // 
            // copyDropboxLinkToolStripMenuItem1
            // 
            this.copyDropboxLinkToolStripMenuItem1.Name = "copyDropboxLinkToolStripMenuItem1";
            this.copyDropboxLinkToolStripMenuItem1.Size = new System.Drawing.Size(244, 24);
            this.copyDropboxLinkToolStripMenuItem1.Text = "Copy Dropbox Link";
            this.copyDropboxLinkToolStripMenuItem1.Visible = false;
            this.copyDropboxLinkToolStripMenuItem1.Click += new System.EventHandler(this.copyDropboxLinkToolStripMenuItem1_Click);
            // 
            // copyGoogleDriveLinkToolStripMenuItem1
            // 
            this.copyGoogleDriveLinkToolStripMenuItem1.Name = "copyGoogleDriveLinkToolStripMenuItem1";
            this.copyGoogleDriveLinkToolStripMenuItem1.Size = new System.Drawing.Size(244, 24);
            this.copyGoogleDriveLinkToolStripMenuItem1.Text = "Copy Google Drive Link";
            this.copyGoogleDriveLinkToolStripMenuItem1.Visible = false;
            this.copyGoogleDriveLinkToolStripMenuItem1.Click += new System.EventHandler(this.copyGoogleDriveLinkToolStripMenuItem1_Click);
            // 
            // copyOneDriveLinkToolStripMenuItem1
            // 
            this.copyOneDriveLinkToolStripMenuItem1.Name = "copyOneDriveLinkToolStripMenuItem1";
            this.copyOneDriveLinkToolStripMenuItem1.Size = new System.Drawing.Size(244, 24);
            this.copyOneDriveLinkToolStripMenuItem1.Text = "Copy One Drive Link";
            this.copyOneDriveLinkToolStripMenuItem1.Visible = false;
            this.copyOneDriveLinkToolStripMenuItem1.Click += new System.EventHandler(this.copyOneDriveLinkToolStripMenuItem1_Click);
            // 
            // copyS3LinkToolStripMenuItem1
            // 
            this.copyS3LinkToolStripMenuItem1.Name = "copyS3LinkToolStripMenuItem1";
            this.copyS3LinkToolStripMenuItem1.Size = new System.Drawing.Size(244, 24);
            this.copyS3LinkToolStripMenuItem1.Text = "Copy S3 Link";
            this.copyS3LinkToolStripMenuItem1.Visible = false;
            this.copyS3LinkToolStripMenuItem1.Click += new System.EventHandler(this.copyS3LinkToolStripMenuItem1_Click);
            // 
            // copyImgurLinkToolStripMenuItem
            // 
            this.copyImgurLinkToolStripMenuItem.Name = "copyImgurLinkToolStripMenuItem";
            this.copyImgurLinkToolStripMenuItem.Size = new System.Drawing.Size(244, 24);
            this.copyImgurLinkToolStripMenuItem.Text = "Copy Imgur Link";
            this.copyImgurLinkToolStripMenuItem.Visible = false;
            this.copyImgurLinkToolStripMenuItem.Click += new System.EventHandler(this.copyImgurLinkToolStripMenuItem_Click);
            // 
            // copyFlickrLinkToolStripMenuItem
            // 
            this.copyFlickrLinkToolStripMenuItem.Name = "copyFlickrLinkToolStripMenuItem";
            this.copyFlickrLinkToolStripMenuItem.Size = new System.Drawing.Size(244, 24);
            this.copyFlickrLinkToolStripMenuItem.Text = "Copy Flickr Link";
            this.copyFlickrLinkToolStripMenuItem.Visible = false;
            this.copyFlickrLinkToolStripMenuItem.Click += new System.EventHandler(this.CopyFlickrLinkToolStripMenuItem_Click);
            // 
            // copyImageShackLinkToolStripMenuItem
            // 
            this.copyImageShackLinkToolStripMenuItem.Name = "copyImageShackLinkToolStripMenuItem";
            this.copyImageShackLinkToolStripMenuItem.Size = new System.Drawing.Size(244, 24);
            this.copyImageShackLinkToolStripMenuItem.Text = "Copy ImageShack Link";
            this.copyImageShackLinkToolStripMenuItem.Visible = false;
            this.copyImageShackLinkToolStripMenuItem.Click += new System.EventHandler(this.CopyImageShackLinkToolStripMenuItem_Click);
            // 
            // copyImgBBLinkToolStripMenuItem
            // 
            this.copyImgBBLinkToolStripMenuItem.Name = "copyImgBBLinkToolStripMenuItem";
            this.copyImgBBLinkToolStripMenuItem.Size = new System.Drawing.Size(244, 24);
            this.copyImgBBLinkToolStripMenuItem.Text = "Copy ImgBB Link";
            this.copyImgBBLinkToolStripMenuItem.Visible = false;
            this.copyImgBBLinkToolStripMenuItem.Click += new System.EventHandler(this.CopyImgBBLinkToolStripMenuItem_Click);
            // 
            // copyFTPLinkToolStripMenuItem1
            // 
            this.copyFTPLinkToolStripMenuItem1.Name = "copyFTPLinkToolStripMenuItem1";
            this.copyFTPLinkToolStripMenuItem1.Size = new System.Drawing.Size(244, 24);
            this.copyFTPLinkToolStripMenuItem1.Text = "Copy FTP Link";
            this.copyFTPLinkToolStripMenuItem1.Visible = false;
            this.copyFTPLinkToolStripMenuItem1.Click += new System.EventHandler(this.copyFTPLinkToolStripMenuItem1_Click);
            // 
            // copyWebRequestLinkToolStripMenuItem1
            // 
            this.copyWebRequestLinkToolStripMenuItem1.Name = "copyWebRequestLinkToolStripMenuItem1";
            this.copyWebRequestLinkToolStripMenuItem1.Size = new System.Drawing.Size(244, 24);
            this.copyWebRequestLinkToolStripMenuItem1.Text = "Copy WebRequest Link";
            this.copyWebRequestLinkToolStripMenuItem1.Visible = false;
            this.copyWebRequestLinkToolStripMenuItem1.Click += new System.EventHandler(this.copyWebRequestLinkToolStripMenuItem1_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 10000;
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.progressBar1.Location = new System.Drawing.Point(19, 17);
            this.progressBar1.Margin = new System.Windows.Forms.Padding(4);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(355, 28);
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar1.TabIndex = 1;
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Transparent;
            this.button1.Location = new System.Drawing.Point(381, 17);
            this.button1.Margin = new System.Windows.Forms.Padding(4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(100, 28);
            this.button1.TabIndex = 2;
            this.button1.Text = "Cancel";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // panelUploading
            // 
            this.panelUploading.Controls.Add(this.progressBar1);
            this.panelUploading.Controls.Add(this.button1);
            this.panelUploading.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelUploading.Location = new System.Drawing.Point(0, 0);
            this.panelUploading.Margin = new System.Windows.Forms.Padding(4);
            this.panelUploading.Name = "panelUploading";
            this.panelUploading.Size = new System.Drawing.Size(496, 62);
            this.panelUploading.TabIndex = 3;
            // 
            // panelSuccess
            // 
            this.panelSuccess.Controls.Add(this.btnCopy);
            this.panelSuccess.Controls.Add(this.chkSnipInformation);
            this.panelSuccess.Controls.Add(this.txtImgHostrLink);
            this.panelSuccess.Controls.Add(this.btnOpen);
            this.panelSuccess.Controls.Add(this.chkAutoCopyLink);
            this.panelSuccess.Controls.Add(this.lblThirdPartyStatus);
            this.panelSuccess.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSuccess.Location = new System.Drawing.Point(0, 62);
            this.panelSuccess.Margin = new System.Windows.Forms.Padding(4);
            this.panelSuccess.Name = "panelSuccess";
            this.panelSuccess.Size = new System.Drawing.Size(496, 62);
            this.panelSuccess.TabIndex = 4;
            this.panelSuccess.Visible = false;
            // 
            // btnCopy
            // 
            this.btnCopy.AutoSize = true;
            this.btnCopy.ContextMenuStrip = this.contextMenuStrip1;
            this.btnCopy.Image = global::CalneVik.Properties.Resources._2561414_copy_icon;
            this.btnCopy.Location = new System.Drawing.Point(127, 12);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(100, 30);
            this.btnCopy.SplitMenuStrip = this.contextMenuStrip1;
            this.btnCopy.TabIndex = 8;
            this.btnCopy.Text = "Copy";
            this.btnCopy.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new System.EventHandler(this.splitButton2_Click);
            // 
            // chkSnipInformation
            // 
            this.chkSnipInformation.AutoSize = true;
            this.chkSnipInformation.Checked = true;
            this.chkSnipInformation.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSnipInformation.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.chkSnipInformation.Location = new System.Drawing.Point(250, 43);
            this.chkSnipInformation.Margin = new System.Windows.Forms.Padding(4);
            this.chkSnipInformation.Name = "chkSnipInformation";
            this.chkSnipInformation.Size = new System.Drawing.Size(143, 19);
            this.chkSnipInformation.TabIndex = 7;
            this.chkSnipInformation.Text = "Add Snip Information";
            this.chkSnipInformation.UseVisualStyleBackColor = false;
            this.chkSnipInformation.CheckedChanged += new System.EventHandler(this.chkSnipInformation_CheckedChanged);
            // 
            // txtImgHostrLink
            // 
            this.txtImgHostrLink.BackColor = System.Drawing.Color.White;
            this.txtImgHostrLink.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtImgHostrLink.Location = new System.Drawing.Point(235, 15);
            this.txtImgHostrLink.Margin = new System.Windows.Forms.Padding(4);
            this.txtImgHostrLink.Multiline = true;
            this.txtImgHostrLink.Name = "txtImgHostrLink";
            this.txtImgHostrLink.ReadOnly = true;
            this.txtImgHostrLink.Size = new System.Drawing.Size(245, 26);
            this.txtImgHostrLink.TabIndex = 3;
            // 
            // btnOpen
            // 
            this.btnOpen.AutoSize = true;
            this.btnOpen.ContextMenuStrip = this.contextMenuStrip2;
            this.btnOpen.Image = global::CalneVik.Properties.Resources._1608686_external_link_icon;
            this.btnOpen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOpen.Location = new System.Drawing.Point(19, 12);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(102, 30);
            this.btnOpen.SplitMenuStrip = this.contextMenuStrip2;
            this.btnOpen.TabIndex = 7;
            this.btnOpen.Text = "Open";
            this.btnOpen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOpen.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new System.EventHandler(this.splitButton1_Click);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyCalneVikLinkToolStripMenuItem2,
            this.copyDropboxLinkToolStripMenuItem2,
            this.copyGoogleDriveLinkToolStripMenuItem2,
            this.copyOneDriveLinkToolStripMenuItem2,
            this.copyS3LinkToolStripMenuItem2,
            this.copyImgurLinkToolStripMenuItem2,
            this.openFlickrLinkToolStripMenuItem,
            this.openImageShackLinkToolStripMenuItem,
            this.openImgBBLinkToolStripMenuItem,
            this.copyFTPLinkToolStripMenuItem2,
            this.copyWebRequestLinkToolStripMenuItem2});
            this.contextMenuStrip2.Name = "contextMenuStrip1";
            this.contextMenuStrip2.Size = new System.Drawing.Size(247, 268);
            // 
            // copyCalneVikLinkToolStripMenuItem2
            // 
            this.copyCalneVikLinkToolStripMenuItem2.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.copyCalneVikLinkToolStripMenuItem2.Name = "copyCalneVikLinkToolStripMenuItem2";
            this.copyCalneVikLinkToolStripMenuItem2.ShortcutKeyDisplayString = "";
            this.copyCalneVikLinkToolStripMenuItem2.Size = new System.Drawing.Size(246, 24);
            this.copyCalneVikLinkToolStripMenuItem2.Text = "Open ImgHostr.com Link";
            this.copyCalneVikLinkToolStripMenuItem2.Visible = false;
            this.copyCalneVikLinkToolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem7_Click);
            // 
            // copyDropboxLinkToolStripMenuItem2
            // 
            this.copyDropboxLinkToolStripMenuItem2.Name = "copyDropboxLinkToolStripMenuItem2";
            this.copyDropboxLinkToolStripMenuItem2.Size = new System.Drawing.Size(246, 24);
            this.copyDropboxLinkToolStripMenuItem2.Text = "Open Dropbox Link";
            this.copyDropboxLinkToolStripMenuItem2.Visible = false;
            this.copyDropboxLinkToolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // copyGoogleDriveLinkToolStripMenuItem2
            // 
            this.copyGoogleDriveLinkToolStripMenuItem2.Name = "copyGoogleDriveLinkToolStripMenuItem2";
            this.copyGoogleDriveLinkToolStripMenuItem2.Size = new System.Drawing.Size(246, 24);
            this.copyGoogleDriveLinkToolStripMenuItem2.Text = "Open Google Drive Link";
            this.copyGoogleDriveLinkToolStripMenuItem2.Visible = false;
            this.copyGoogleDriveLinkToolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // copyOneDriveLinkToolStripMenuItem2
            // 
            this.copyOneDriveLinkToolStripMenuItem2.Name = "copyOneDriveLinkToolStripMenuItem2";
            this.copyOneDriveLinkToolStripMenuItem2.Size = new System.Drawing.Size(246, 24);
            this.copyOneDriveLinkToolStripMenuItem2.Text = "Open One Drive Link";
            this.copyOneDriveLinkToolStripMenuItem2.Visible = false;
            this.copyOneDriveLinkToolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
            // 
            // copyS3LinkToolStripMenuItem2
            // 
            this.copyS3LinkToolStripMenuItem2.Name = "copyS3LinkToolStripMenuItem2";
            this.copyS3LinkToolStripMenuItem2.Size = new System.Drawing.Size(246, 24);
            this.copyS3LinkToolStripMenuItem2.Text = "Open S3 Link";
            this.copyS3LinkToolStripMenuItem2.Visible = false;
            this.copyS3LinkToolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem5_Click);
            // 
            // copyImgurLinkToolStripMenuItem2
            // 
            this.copyImgurLinkToolStripMenuItem2.Name = "copyImgurLinkToolStripMenuItem2";
            this.copyImgurLinkToolStripMenuItem2.Size = new System.Drawing.Size(246, 24);
            this.copyImgurLinkToolStripMenuItem2.Text = "Open Imgur Link";
            this.copyImgurLinkToolStripMenuItem2.Visible = false;
            this.copyImgurLinkToolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem8_Click);
            // 
            // openFlickrLinkToolStripMenuItem
            // 
            this.openFlickrLinkToolStripMenuItem.Name = "openFlickrLinkToolStripMenuItem";
            this.openFlickrLinkToolStripMenuItem.Size = new System.Drawing.Size(246, 24);
            this.openFlickrLinkToolStripMenuItem.Text = "Open Flickr Link";
            this.openFlickrLinkToolStripMenuItem.Visible = false;
            this.openFlickrLinkToolStripMenuItem.Click += new System.EventHandler(this.OpenFlickrLinkToolStripMenuItem_Click);
            // 
            // openImageShackLinkToolStripMenuItem
            // 
            this.openImageShackLinkToolStripMenuItem.Name = "openImageShackLinkToolStripMenuItem";
            this.openImageShackLinkToolStripMenuItem.Size = new System.Drawing.Size(246, 24);
            this.openImageShackLinkToolStripMenuItem.Text = "Open ImageShack Link";
            this.openImageShackLinkToolStripMenuItem.Visible = false;
            this.openImageShackLinkToolStripMenuItem.Click += new System.EventHandler(this.OpenImageShackLinkToolStripMenuItem_Click);
            // 
            // openImgBBLinkToolStripMenuItem
            // 
            this.openImgBBLinkToolStripMenuItem.Name = "openImgBBLinkToolStripMenuItem";
            this.openImgBBLinkToolStripMenuItem.Size = new System.Drawing.Size(246, 24);
            this.openImgBBLinkToolStripMenuItem.Text = "Open ImgBB Link";
            this.openImgBBLinkToolStripMenuItem.Visible = false;
            this.openImgBBLinkToolStripMenuItem.Click += new System.EventHandler(this.OpenImgBBLinkToolStripMenuItem_Click);
            // 
            // copyFTPLinkToolStripMenuItem2
            // 
            this.copyFTPLinkToolStripMenuItem2.Name = "copyFTPLinkToolStripMenuItem2";
            this.copyFTPLinkToolStripMenuItem2.Size = new System.Drawing.Size(246, 24);
            this.copyFTPLinkToolStripMenuItem2.Text = "Open FTP Link";
            this.copyFTPLinkToolStripMenuItem2.Visible = false;
            this.copyFTPLinkToolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // copyWebRequestLinkToolStripMenuItem2
            // 
            this.copyWebRequestLinkToolStripMenuItem2.Name = "copyWebRequestLinkToolStripMenuItem2";
            this.copyWebRequestLinkToolStripMenuItem2.Size = new System.Drawing.Size(246, 24);
            this.copyWebRequestLinkToolStripMenuItem2.Text = "Open WebRequest Link";
            this.copyWebRequestLinkToolStripMenuItem2.Visible = false;
            this.copyWebRequestLinkToolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem6_Click);
            // 
            // chkAutoCopyLink
            // 
            this.chkAutoCopyLink.AutoSize = true;
            this.chkAutoCopyLink.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.chkAutoCopyLink.Location = new System.Drawing.Point(399, 43);
            this.chkAutoCopyLink.Margin = new System.Windows.Forms.Padding(4);
            this.chkAutoCopyLink.Name = "chkAutoCopyLink";
            this.chkAutoCopyLink.Size = new System.Drawing.Size(83, 19);
            this.chkAutoCopyLink.TabIndex = 6;
            this.chkAutoCopyLink.Text = "Auto Copy";
            this.chkAutoCopyLink.UseVisualStyleBackColor = true;
            this.chkAutoCopyLink.CheckedChanged += new System.EventHandler(this.chkAutoCopyLink_CheckedChanged);
            // 
            // lblThirdPartyStatus
            // 
            this.lblThirdPartyStatus.AutoSize = true;
            this.lblThirdPartyStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this.lblThirdPartyStatus.Location = new System.Drawing.Point(16, 44);
            this.lblThirdPartyStatus.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblThirdPartyStatus.Name = "lblThirdPartyStatus";
            this.lblThirdPartyStatus.Size = new System.Drawing.Size(154, 13);
            this.lblThirdPartyStatus.TabIndex = 4;
            this.lblThirdPartyStatus.Text = "Uploading to third party service.";
            // 
            // panelFailed
            // 
            this.panelFailed.Controls.Add(this.lblStatus);
            this.panelFailed.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelFailed.Location = new System.Drawing.Point(0, 124);
            this.panelFailed.Margin = new System.Windows.Forms.Padding(4);
            this.panelFailed.Name = "panelFailed";
            this.panelFailed.Size = new System.Drawing.Size(496, 63);
            this.panelFailed.TabIndex = 5;
            this.panelFailed.Visible = false;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoEllipsis = true;
            this.lblStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStatus.Location = new System.Drawing.Point(0, 0);
            this.lblStatus.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(496, 63);
            this.lblStatus.TabIndex = 0;
            this.lblStatus.Text = "...";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblStatus.Click += new System.EventHandler(this.lblStatus_Click);
            // 
            // panelInformation
            // 
            this.panelInformation.Controls.Add(this.lblDetailsStatus);
            this.panelInformation.Controls.Add(this.txtTitle);
            this.panelInformation.Controls.Add(this.txtDescription);
            this.panelInformation.Controls.Add(this.btnSave);
            this.panelInformation.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelInformation.Location = new System.Drawing.Point(0, 187);
            this.panelInformation.Margin = new System.Windows.Forms.Padding(4);
            this.panelInformation.Name = "panelInformation";
            this.panelInformation.Size = new System.Drawing.Size(496, 157);
            this.panelInformation.TabIndex = 6;
            this.panelInformation.Visible = false;
            // 
            // lblDetailsStatus
            // 
            this.lblDetailsStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this.lblDetailsStatus.Location = new System.Drawing.Point(12, 123);
            this.lblDetailsStatus.Name = "lblDetailsStatus";
            this.lblDetailsStatus.Size = new System.Drawing.Size(362, 26);
            this.lblDetailsStatus.TabIndex = 6;
            this.lblDetailsStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtTitle
            // 
            this.txtTitle.BackColor = System.Drawing.Color.AliceBlue;
            this.txtTitle.ForeColor = System.Drawing.Color.DarkGray;
            this.txtTitle.Location = new System.Drawing.Point(12, 7);
            this.txtTitle.MaxLength = 50;
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(468, 22);
            this.txtTitle.TabIndex = 5;
            this.txtTitle.Text = "Snip Title";
            this.txtTitle.Click += new System.EventHandler(this.txtTitle_Click);
            // 
            // txtDescription
            // 
            this.txtDescription.BackColor = System.Drawing.Color.AliceBlue;
            this.txtDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDescription.ForeColor = System.Drawing.Color.DarkGray;
            this.txtDescription.Location = new System.Drawing.Point(12, 34);
            this.txtDescription.MaxLength = 255;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(468, 84);
            this.txtDescription.TabIndex = 4;
            this.txtDescription.Text = "Snip Description";
            this.txtDescription.Click += new System.EventHandler(this.txtDescription_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.Control;
            this.btnSave.Location = new System.Drawing.Point(380, 123);
            this.btnSave.Margin = new System.Windows.Forms.Padding(4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 28);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // frmUpload
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(496, 63);
            this.Controls.Add(this.panelInformation);
            this.Controls.Add(this.panelFailed);
            this.Controls.Add(this.panelSuccess);
            this.Controls.Add(this.panelUploading);
            this.DoubleBuffered = true;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmUpload";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Uploading...";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmUpload_FormClosing);
            this.Load += new System.EventHandler(this.frmUpload_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmUpload_KeyPress);
            this.contextMenuStrip1.ResumeLayout(false);
            this.panelUploading.ResumeLayout(false);
            this.panelSuccess.ResumeLayout(false);
            this.panelSuccess.PerformLayout();
            this.contextMenuStrip2.ResumeLayout(false);
            this.panelFailed.ResumeLayout(false);
            this.panelInformation.ResumeLayout(false);
            this.panelInformation.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem copyFTPLinkToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem copyDropboxLinkToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem copyCalneVikLinkToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyWebRequestLinkToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem copyS3LinkToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem copyOneDriveLinkToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem copyGoogleDriveLinkToolStripMenuItem1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Panel panelUploading;
        private System.Windows.Forms.Panel panelSuccess;
        private System.Windows.Forms.TextBox txtImgHostrLink;
        private System.Windows.Forms.Panel panelFailed;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label lblThirdPartyStatus;
        private System.Windows.Forms.CheckBox chkAutoCopyLink;
        private System.Windows.Forms.CheckBox chkSnipInformation;
        private System.Windows.Forms.Panel panelInformation;
        private System.Windows.Forms.TextBox txtTitle;
        private System.Windows.Forms.RichTextBox txtDescription;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label lblDetailsStatus;
        private System.Windows.Forms.ToolStripMenuItem copyImgurLinkToolStripMenuItem;
        private wyDay.Controls.SplitButton btnOpen;
        private wyDay.Controls.SplitButton btnCopy;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem copyFTPLinkToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem copyDropboxLinkToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem copyGoogleDriveLinkToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem copyOneDriveLinkToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem copyS3LinkToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem copyWebRequestLinkToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem copyCalneVikLinkToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem copyImgurLinkToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem copyFlickrLinkToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openFlickrLinkToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyImageShackLinkToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openImageShackLinkToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyImgBBLinkToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openImgBBLinkToolStripMenuItem;
    }
}
