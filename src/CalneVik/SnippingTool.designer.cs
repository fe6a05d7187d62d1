namespace CalneVik
{
    public partial class SnippingTool
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SnippingTool));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.btnUpload = new System.Windows.Forms.ToolStripButton();
            this.btnCopy = new System.Windows.Forms.ToolStripButton();
            this.btnSave = new System.Windows.Forms.ToolStripButton();
            this.btnDrag = new System.Windows.Forms.ToolStripButton();
            this.btnShare = new System.Windows.Forms.ToolStripSplitButton();
            this.shareOnFacebookToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.shareOnTwitterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.shareOnGoogleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.shareOnPintrestToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.shareOnLinkedInToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.joinOurFBPageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btnScreenRecorder = new System.Windows.Forms.ToolStripButton();
            this.btnFullScreen = new System.Windows.Forms.ToolStripButton();
            this.btnWxH = new System.Windows.Forms.ToolStripButton();
            this.btnGif = new System.Windows.Forms.ToolStripButton();
            this.btnCollage = new System.Windows.Forms.ToolStripButton();
            this.btnMore = new System.Windows.Forms.ToolStripSplitButton();
            this.seriesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.captureActiveWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.captureScrollingWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.oCRToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.qRToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.searchGoogleForImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.searchAmazonForImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.importImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rotateSelectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.aIToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.btnSettings = new System.Windows.Forms.ToolStripButton();
            this.btnGoPro = new System.Windows.Forms.ToolStripButton();
            this.btnFacebook = new System.Windows.Forms.ToolStripButton();
            this.btnQR = new System.Windows.Forms.ToolStripButton();
            this.btnResizeLock = new System.Windows.Forms.ToolStripButton();
            this.btnActiveWindow = new System.Windows.Forms.ToolStripButton();
            this.btnExit = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnExitDrawing = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnPen = new System.Windows.Forms.ToolStripButton();
            this.btnHighlighter = new System.Windows.Forms.ToolStripButton();
            this.btnArrow = new System.Windows.Forms.ToolStripButton();
            this.btnLine = new System.Windows.Forms.ToolStripButton();
            this.btnCircle = new System.Windows.Forms.ToolStripButton();
            this.btnRectangleSquare = new System.Windows.Forms.ToolStripButton();
            this.btnText = new System.Windows.Forms.ToolStripButton();
            this.btnNumber = new System.Windows.Forms.ToolStripButton();
            this.btnBlur = new System.Windows.Forms.ToolStripButton();
            this.btnClipart = new System.Windows.Forms.ToolStripButton();
            this.btnColorPicker = new System.Windows.Forms.ToolStripButton();
            this.btnColor = new System.Windows.Forms.ToolStripButton();
            this.btnUndo = new System.Windows.Forms.ToolStripButton();
            this.btnRedo = new System.Windows.Forms.ToolStripButton();
            this.btnRotate = new System.Windows.Forms.ToolStripButton();
            this.tinyButton5 = new CalneVik.Controls.TinyButton();
            this.tinyButton4 = new CalneVik.Controls.TinyButton();
            this.tinyButton3 = new CalneVik.Controls.TinyButton();
            this.tinyButton2 = new CalneVik.Controls.TinyButton();
            this.tinyButton1 = new CalneVik.Controls.TinyButton();
            this.toolStrip2.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // toolStrip2
            // 
            this.toolStrip2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(217)))));
            this.toolStrip2.BackgroundImage = global::CalneVik.Properties.Resources.strip_bg_verticle;
            this.toolStrip2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolStrip2.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.ImageScalingSize = new System.Drawing.Size(26, 26);
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnUpload,
            this.btnCopy,
            this.btnSave,
            this.btnDrag,
            this.btnShare,
            this.toolStripSeparator3,
            this.btnScreenRecorder,
            this.btnFullScreen,
            this.btnWxH,
            this.btnGif,
            this.btnCollage,
            this.btnMore,
            this.toolStripSeparator5,
            this.btnSettings,
            this.btnGoPro,
            this.btnFacebook,
            this.btnQR,
            this.btnResizeLock,
            this.btnActiveWindow,
            this.btnExit});
            this.toolStrip2.Location = new System.Drawing.Point(80, 209);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Padding = new System.Windows.Forms.Padding(4);
            this.toolStrip2.Size = new System.Drawing.Size(472, 41);
            this.toolStrip2.TabIndex = 1;
            this.toolStrip2.Text = "toolStrip2";
            this.toolStrip2.Visible = false;
            this.toolStrip2.MouseEnter += new System.EventHandler(this.toolStrip2_MouseEnter);
            this.toolStrip2.MouseHover += new System.EventHandler(this.toolStrip2_MouseHover);
            this.toolStrip2.Move += new System.EventHandler(this.toolStrip2_Move);
            // 
            // btnUpload
            // 
            this.btnUpload.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnUpload.Image = global::CalneVik.Properties.Resources.upload_32;
            this.btnUpload.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new System.Drawing.Size(30, 30);
            this.btnUpload.Text = "Upload (Ctrl + U)";
            this.btnUpload.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // btnCopy
            // 
            this.btnCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCopy.Image = global::CalneVik.Properties.Resources.copy_32;
            this.btnCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(30, 30);
            this.btnCopy.Text = "Copy Snip as paste-able image (Ctrl + C)";
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // btnSave
            // 
            this.btnSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSave.Image = global::CalneVik.Properties.Resources.iconfinder_ic_save_48px_3669255;
            this.btnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(30, 30);
            this.btnSave.Text = "toolStripButton2";
            this.btnSave.ToolTipText = "Save as Image (CTRL+D)";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDrag
            // 
            this.btnDrag.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnDrag.Image = global::CalneVik.Properties.Resources.drag1;
            this.btnDrag.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDrag.Name = "btnDrag";
            this.btnDrag.Size = new System.Drawing.Size(30, 30);
            this.btnDrag.Text = "Drag and Drop Snip Image";
            this.btnDrag.ToolTipText = "Drag and Drop Snip Image";
            // 
            // btnShare
            // 
            this.btnShare.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnShare.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.shareOnFacebookToolStripMenuItem,
            this.shareOnTwitterToolStripMenuItem,
            this.shareOnGoogleToolStripMenuItem,
            this.shareOnPintrestToolStripMenuItem,
            this.shareOnLinkedInToolStripMenuItem,
            this.toolStripSeparator2,
            this.joinOurFBPageToolStripMenuItem});
            this.btnShare.Image = global::CalneVik.Properties.Resources.share_32;
            this.btnShare.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnShare.Name = "btnShare";
            this.btnShare.Size = new System.Drawing.Size(45, 30);
            this.btnShare.Text = "Share snip";
            // 
            // shareOnFacebookToolStripMenuItem
            // 
            this.shareOnFacebookToolStripMenuItem.Image = global::CalneVik.Properties.Resources.brandico_2014_04_07_facebook_rect_16_0_000000_none;
            this.shareOnFacebookToolStripMenuItem.Name = "shareOnFacebookToolStripMenuItem";
            this.shareOnFacebookToolStripMenuItem.Size = new System.Drawing.Size(247, 26);
            this.shareOnFacebookToolStripMenuItem.Text = "Share on Facebook";
            this.shareOnFacebookToolStripMenuItem.Click += new System.EventHandler(this.shareOnFacebookToolStripMenuItem_Click);
            // 
            // shareOnTwitterToolStripMenuItem
            // 
            this.shareOnTwitterToolStripMenuItem.Image = global::CalneVik.Properties.Resources.icomoon_free_2014_12_23_twitter2_16_0_000000_none;
            this.shareOnTwitterToolStripMenuItem.Name = "shareOnTwitterToolStripMenuItem";
            this.shareOnTwitterToolStripMenuItem.Size = new System.Drawing.Size(247, 26);
            this.shareOnTwitterToolStripMenuItem.Text = "Share on Twitter";
            this.shareOnTwitterToolStripMenuItem.Click += new System.EventHandler(this.shareOnTwitterToolStripMenuItem_Click);
            // 
            // shareOnGoogleToolStripMenuItem
            // 
            this.shareOnGoogleToolStripMenuItem.Image = global::CalneVik.Properties.Resources.font_awesome_4_7_0_google_plus_square_16_0_000000_none;
            this.shareOnGoogleToolStripMenuItem.Name = "shareOnGoogleToolStripMenuItem";
            this.shareOnGoogleToolStripMenuItem.Size = new System.Drawing.Size(247, 26);
            this.shareOnGoogleToolStripMenuItem.Text = "Share on Google+";
            this.shareOnGoogleToolStripMenuItem.Visible = false;
            this.shareOnGoogleToolStripMenuItem.Click += new System.EventHandler(this.shareOnGoogleToolStripMenuItem_Click);
            // 
            // shareOnPintrestToolStripMenuItem
            // 
            this.shareOnPintrestToolStripMenuItem.Image = global::CalneVik.Properties.Resources.font_awesome_4_7_0_pinterest_square_16_0_000000_none;
            this.shareOnPintrestToolStripMenuItem.Name = "shareOnPintrestToolStripMenuItem";
            this.shareOnPintrestToolStripMenuItem.Size = new System.Drawing.Size(247, 26);
            this.shareOnPintrestToolStripMenuItem.Text = "Share on Pinterest";
            this.shareOnPintrestToolStripMenuItem.Click += new System.EventHandler(this.shareOnPintrestToolStripMenuItem_Click);
            // 
            // shareOnLinkedInToolStripMenuItem
            // 
            this.shareOnLinkedInToolStripMenuItem.Image = global::CalneVik.Properties.Resources.brandico_2014_04_07_linkedin_rect_16_0_000000_none;
            this.shareOnLinkedInToolStripMenuItem.Name = "shareOnLinkedInToolStripMenuItem";
            this.shareOnLinkedInToolStripMenuItem.Size = new System.Drawing.Size(247, 26);
            this.shareOnLinkedInToolStripMenuItem.Text = "Share on LinkedIn";
            this.shareOnLinkedInToolStripMenuItem.Click += new System.EventHandler(this.shareOnLinkedInToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(244, 6);
            // 
            // joinOurFBPageToolStripMenuItem
            // 
            this.joinOurFBPageToolStripMenuItem.Image = global::CalneVik.Properties.Resources.facebook;
            this.joinOurFBPageToolStripMenuItem.Name = "joinOurFBPageToolStripMenuItem";
            this.joinOurFBPageToolStripMenuItem.Size = new System.Drawing.Size(247, 26);
            this.joinOurFBPageToolStripMenuItem.Text = "Join our Facebook Page";
            this.joinOurFBPageToolStripMenuItem.Click += new System.EventHandler(this.joinOurFBPageToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 33);
            // 
            // btnScreenRecorder
            // 
            this.btnScreenRecorder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnScreenRecorder.Image = global::CalneVik.Properties.Resources._352242_24_rec;
            this.btnScreenRecorder.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnScreenRecorder.Name = "btnScreenRecorder";
            this.btnScreenRecorder.Size = new System.Drawing.Size(30, 30);
            this.btnScreenRecorder.Text = "Screen Recording";
            this.btnScreenRecorder.Click += new System.EventHandler(this.toolStripButton2_Click_1);
            // 
            // btnFullScreen
            // 
            this.btnFullScreen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnFullScreen.Image = global::CalneVik.Properties.Resources._106235_32;
            this.btnFullScreen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnFullScreen.Name = "btnFullScreen";
            this.btnFullScreen.Size = new System.Drawing.Size(30, 30);
            this.btnFullScreen.Tag = "Fullscreen";
            this.btnFullScreen.Text = "Fullscreen";
            this.btnFullScreen.ToolTipText = "Fullscreen (CTRL+F)";
            this.btnFullScreen.Click += new System.EventHandler(this.btnFullScreen_Click);
            // 
            // btnWxH
            // 
            this.btnWxH.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnWxH.Image = global::CalneVik.Properties.Resources.WxH;
            this.btnWxH.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnWxH.Name = "btnWxH";
            this.btnWxH.Size = new System.Drawing.Size(30, 30);
            this.btnWxH.Text = "Create snip with custom Width x Height";
            this.btnWxH.Click += new System.EventHandler(this.btnWxH_Click);
            // 
            // btnGif
            // 
            this.btnGif.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnGif.Image = global::CalneVik.Properties.Resources.series_black_32;
            this.btnGif.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnGif.Name = "btnGif";
            this.btnGif.Size = new System.Drawing.Size(30, 30);
            this.btnGif.Text = "Create Series-Gif from snips";
            this.btnGif.Click += new System.EventHandler(this.toolStripButton4_Click);
            // 
            // btnCollage
            // 
            this.btnCollage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCollage.Image = global::CalneVik.Properties.Resources.collage_32_2;
            this.btnCollage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCollage.Name = "btnCollage";
            this.btnCollage.Size = new System.Drawing.Size(30, 30);
            this.btnCollage.Text = "Create photo collage";
            this.btnCollage.Click += new System.EventHandler(this.BtnCollage_Click);
            // 
            // btnMore
            // 
            this.btnMore.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnMore.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.seriesToolStripMenuItem,
            this.toolStripSeparator8,
            this.captureActiveWindowToolStripMenuItem,
            this.captureScrollingWindowToolStripMenuItem,
            this.toolStripSeparator4,
            this.oCRToolStripMenuItem,
            this.qRToolStripMenuItem,
            this.toolStripSeparator6,
            this.searchGoogleForImageToolStripMenuItem,
            this.searchAmazonForImageToolStripMenuItem,
            this.toolStripSeparator7,
            this.importImageToolStripMenuItem,
            this.rotateSelectionToolStripMenuItem,
            this.toolStripSeparator10,
            this.aIToolStripMenuItem,
            this.toolStripSeparator9,
            this.printToolStripMenuItem});
            this.btnMore.Image = global::CalneVik.Properties.Resources.iconfinder_008_059_burger_menu_more_options_1282757;
            this.btnMore.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnMore.Name = "btnMore";
            this.btnMore.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.btnMore.Size = new System.Drawing.Size(45, 30);
            this.btnMore.Text = "More tools...";
            this.btnMore.ButtonClick += new System.EventHandler(this.btnMore_ButtonClick);
            // 
            // seriesToolStripMenuItem
            // 
            this.seriesToolStripMenuItem.Image = global::CalneVik.Properties.Resources.series_black_32;
            this.seriesToolStripMenuItem.Name = "seriesToolStripMenuItem";
            this.seriesToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl + G";
            this.seriesToolStripMenuItem.Size = new System.Drawing.Size(269, 26);
            this.seriesToolStripMenuItem.Text = "Series - GIF";
            this.seriesToolStripMenuItem.Visible = false;
            this.seriesToolStripMenuItem.Click += new System.EventHandler(this.seriesToolStripMenuItem_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(266, 6);
            // 
            // captureActiveWindowToolStripMenuItem
            // 
            this.captureActiveWindowToolStripMenuItem.Image = global::CalneVik.Properties.Resources.iconfinder_008_002_windows_app_application_window_1282738;
            this.captureActiveWindowToolStripMenuItem.Name = "captureActiveWindowToolStripMenuItem";
            this.captureActiveWindowToolStripMenuItem.Size = new System.Drawing.Size(269, 26);
            this.captureActiveWindowToolStripMenuItem.Text = "Capture Active Window";
            this.captureActiveWindowToolStripMenuItem.Click += new System.EventHandler(this.captureActiveWindowToolStripMenuItem_Click);
            // 
            // captureScrollingWindowToolStripMenuItem
            // 
            this.captureScrollingWindowToolStripMenuItem.BackColor = System.Drawing.SystemColors.Control;
            this.captureScrollingWindowToolStripMenuItem.Image = global::CalneVik.Properties.Resources._6611299_32;
            this.captureScrollingWindowToolStripMenuItem.Name = "captureScrollingWindowToolStripMenuItem";
            this.captureScrollingWindowToolStripMenuItem.RightToLeftAutoMirrorImage = true;
            this.captureScrollingWindowToolStripMenuItem.Size = new System.Drawing.Size(269, 26);
            this.captureScrollingWindowToolStripMenuItem.Text = "Capture Scrolling Window";
            this.captureScrollingWindowToolStripMenuItem.Click += new System.EventHandler(this.captureScrollingWindowToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(266, 6);
            // 
            // oCRToolStripMenuItem
            // 
            this.oCRToolStripMenuItem.BackColor = System.Drawing.Color.Transparent;
            this.oCRToolStripMenuItem.Image = global::CalneVik.Properties.Resources.icons8_general_ocr_32__2_;
            this.oCRToolStripMenuItem.Name = "oCRToolStripMenuItem";
            this.oCRToolStripMenuItem.Size = new System.Drawing.Size(269, 26);
            this.oCRToolStripMenuItem.Text = "OCR - Grab text from snips";
            this.oCRToolStripMenuItem.Click += new System.EventHandler(this.oCRToolStripMenuItem_Click);
            // 
            // qRToolStripMenuItem
            // 
            this.qRToolStripMenuItem.BackColor = System.Drawing.Color.Transparent;
            this.qRToolStripMenuItem.Image = global::CalneVik.Properties.Resources.qr_32;
            this.qRToolStripMenuItem.Name = "qRToolStripMenuItem";
            this.qRToolStripMenuItem.Size = new System.Drawing.Size(269, 26);
            this.qRToolStripMenuItem.Text = "QR - Generate QR code url";
            this.qRToolStripMenuItem.Click += new System.EventHandler(this.qRToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(266, 6);
            // 
            // searchGoogleForImageToolStripMenuItem
            // 
            this.searchGoogleForImageToolStripMenuItem.BackColor = System.Drawing.Color.Transparent;
            this.searchGoogleForImageToolStripMenuItem.Image = global::CalneVik.Properties.Resources.iconfinder_150_Google_logo_logos_4373719;
            this.searchGoogleForImageToolStripMenuItem.Name = "searchGoogleForImageToolStripMenuItem";
            this.searchGoogleForImageToolStripMenuItem.Size = new System.Drawing.Size(269, 26);
            this.searchGoogleForImageToolStripMenuItem.Text = "Search Google for Image";
            this.searchGoogleForImageToolStripMenuItem.Click += new System.EventHandler(this.searchGoogleForImageToolStripMenuItem_Click);
            // 
            // searchAmazonForImageToolStripMenuItem
            // 
            this.searchAmazonForImageToolStripMenuItem.BackColor = System.Drawing.Color.Transparent;
            this.searchAmazonForImageToolStripMenuItem.Image = global::CalneVik.Properties.Resources.iconfinder_amazon_1217125;
            this.searchAmazonForImageToolStripMenuItem.Name = "searchAmazonForImageToolStripMenuItem";
            this.searchAmazonForImageToolStripMenuItem.Size = new System.Drawing.Size(269, 26);
            this.searchAmazonForImageToolStripMenuItem.Text = "Search Amazon for Image";
            this.searchAmazonForImageToolStripMenuItem.Click += new System.EventHandler(this.searchAmazonForImageToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(266, 6);
            // 
            // importImageToolStripMenuItem
            // 
            this.importImageToolStripMenuItem.Image = global::CalneVik.Properties.Resources.import_bold;
            this.importImageToolStripMenuItem.Name = "importImageToolStripMenuItem";
            this.importImageToolStripMenuItem.Size = new System.Drawing.Size(269, 26);
            this.importImageToolStripMenuItem.Text = "Import Image";
            this.importImageToolStripMenuItem.Click += new System.EventHandler(this.importImageToolStripMenuItem_Click);
            // 
            // rotateSelectionToolStripMenuItem
            // 
            this.rotateSelectionToolStripMenuItem.Image = global::CalneVik.Properties.Resources.rotate;
            this.rotateSelectionToolStripMenuItem.Name = "rotateSelectionToolStripMenuItem";
            this.rotateSelectionToolStripMenuItem.Size = new System.Drawing.Size(269, 26);
            this.rotateSelectionToolStripMenuItem.Text = "Rotate Selection";
            this.rotateSelectionToolStripMenuItem.Click += new System.EventHandler(this.rotateSelectionToolStripMenuItem_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(266, 6);
            // 
            // aIToolStripMenuItem
            // 
            this.aIToolStripMenuItem.Image = global::CalneVik.Properties.Resources.AI;
            this.aIToolStripMenuItem.Name = "aIToolStripMenuItem";
            this.aIToolStripMenuItem.Size = new System.Drawing.Size(269, 26);
            this.aIToolStripMenuItem.Text = "Run AI Prompts on Snip";
            this.aIToolStripMenuItem.Click += new System.EventHandler(this.aIToolStripMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(266, 6);
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.Image = global::CalneVik.Properties.Resources.print;
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl + P";
            this.printToolStripMenuItem.Size = new System.Drawing.Size(269, 26);
            this.printToolStripMenuItem.Text = "Print";
            this.printToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 33);
            // 
            // btnSettings
            // 
            this.btnSettings.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSettings.Image = global::CalneVik.Properties.Resources.options_321;
            this.btnSettings.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(30, 30);
            this.btnSettings.Text = "Settings (Ctrl + O)";
            this.btnSettings.Click += new System.EventHandler(this.btnSettings_Click);
            // 
            // btnGoPro
            // 
            this.btnGoPro.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnGoPro.Image = global::CalneVik.Properties.Resources.pro_locked;
            this.btnGoPro.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnGoPro.Name = "btnGoPro";
            this.btnGoPro.Size = new System.Drawing.Size(30, 30);
            this.btnGoPro.Text = "Go Pro";
            this.btnGoPro.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // btnFacebook
            // 
            this.btnFacebook.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnFacebook.Image = global::CalneVik.Properties.Resources.fb_32;
            this.btnFacebook.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnFacebook.Name = "btnFacebook";
            this.btnFacebook.Size = new System.Drawing.Size(30, 30);
            this.btnFacebook.Text = "Like us on Facebook";
            this.btnFacebook.Visible = false;
            this.btnFacebook.Click += new System.EventHandler(this.btnFacebook_Click);
            // 
            // btnQR
            // 
            this.btnQR.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnQR.Image = global::CalneVik.Properties.Resources.qr_32;
            this.btnQR.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnQR.Name = "btnQR";
            this.btnQR.Size = new System.Drawing.Size(30, 30);
            this.btnQR.Text = "Generate QR to scan with your mobile";
            this.btnQR.Visible = false;
            this.btnQR.Click += new System.EventHandler(this.btnQR_Click);
            // 
            // btnResizeLock
            // 
            this.btnResizeLock.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnResizeLock.Image = global::CalneVik.Properties.Resources.resize_enabled;
            this.btnResizeLock.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnResizeLock.Name = "btnResizeLock";
            this.btnResizeLock.Size = new System.Drawing.Size(30, 30);
            this.btnResizeLock.Text = "Lock/Unlock snip resize";
            this.btnResizeLock.ToolTipText = "Lock/Unlock snip resize";
            this.btnResizeLock.Visible = false;
            this.btnResizeLock.Click += new System.EventHandler(this.btnResizeLock_Click);
            // 
            // btnActiveWindow
            // 
            this.btnActiveWindow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnActiveWindow.Image = global::CalneVik.Properties.Resources.iconfinder_008_002_windows_app_application_window_1282738;
            this.btnActiveWindow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnActiveWindow.Name = "btnActiveWindow";
            this.btnActiveWindow.Size = new System.Drawing.Size(30, 30);
            this.btnActiveWindow.Text = "Capture active window";
            this.btnActiveWindow.Visible = false;
            this.btnActiveWindow.Click += new System.EventHandler(this.toolStripButton2_Click_2);
            // 
            // btnExit
            // 
            this.btnExit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnExit.Image = global::CalneVik.Properties.Resources.if_cross_1894663;
            this.btnExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(30, 30);
            this.btnExit.Text = "Exit (Esc)";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(217)))));
            this.toolStrip1.BackgroundImage = global::CalneVik.Properties.Resources.strip_bg_horizontal;
            this.toolStrip1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(26, 26);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnExitDrawing,
            this.toolStripSeparator1,
            this.btnPen,
            this.btnHighlighter,
            this.btnArrow,
            this.btnLine,
            this.btnCircle,
            this.btnRectangleSquare,
            this.btnText,
            this.btnNumber,
            this.btnBlur,
            this.btnClipart,
            this.btnColorPicker,
            this.btnColor,
            this.btnUndo,
            this.btnRedo,
            this.btnRotate});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.toolStrip1.Location = new System.Drawing.Point(9, 9);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new System.Windows.Forms.Padding(6, 4, 6, 4);
            this.toolStrip1.Size = new System.Drawing.Size(42, 511);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.Visible = false;
            this.toolStrip1.MouseEnter += new System.EventHandler(this.toolStrip1_MouseEnter);
            this.toolStrip1.MouseHover += new System.EventHandler(this.toolStrip1_MouseHover);
            // 
            // btnExitDrawing
            // 
            this.btnExitDrawing.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnExitDrawing.Image = global::CalneVik.Properties.Resources.if_cursor_309088;
            this.btnExitDrawing.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnExitDrawing.Name = "btnExitDrawing";
            this.btnExitDrawing.Size = new System.Drawing.Size(29, 30);
            this.btnExitDrawing.Text = "Exit drawing (Ctrl + E)";
            this.btnExitDrawing.Click += new System.EventHandler(this.btnExitDrawing_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(29, 6);
            // 
            // btnPen
            // 
            this.btnPen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnPen.Image = global::CalneVik.Properties.Resources.pen_32;
            this.btnPen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPen.Name = "btnPen";
            this.btnPen.Size = new System.Drawing.Size(29, 30);
            this.btnPen.Text = "Pen (Ctrl + Shift + P)";
            this.btnPen.Click += new System.EventHandler(this.btnPen_Click);
            // 
            // btnHighlighter
            // 
            this.btnHighlighter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnHighlighter.Image = global::CalneVik.Properties.Resources.highlighter_32;
            this.btnHighlighter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnHighlighter.Name = "btnHighlighter";
            this.btnHighlighter.Size = new System.Drawing.Size(29, 30);
            this.btnHighlighter.Text = "Highlighter (Ctrl + Shift + H)";
            this.btnHighlighter.Click += new System.EventHandler(this.btnHighlighter_Click);
            // 
            // btnArrow
            // 
            this.btnArrow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnArrow.Image = global::CalneVik.Properties.Resources.arrow_32;
            this.btnArrow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnArrow.Name = "btnArrow";
            this.btnArrow.Size = new System.Drawing.Size(29, 30);
            this.btnArrow.Text = "Arrow (Ctrl + Shift + A)";
            this.btnArrow.Click += new System.EventHandler(this.btnArrow_Click);
            this.btnArrow.MouseDown += OpenLineSizeControl;
            // 
            // btnLine
            // 
            this.btnLine.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnLine.Image = global::CalneVik.Properties.Resources.line_32;
            this.btnLine.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnLine.Name = "btnLine";
            this.btnLine.Size = new System.Drawing.Size(29, 30);
            this.btnLine.Text = "Line (Ctrl + Shift + L)";
            this.btnLine.Click += new System.EventHandler(this.btnLine_Click);
            this.btnLine.MouseDown += OpenLineSizeControl;
            // 
            // btnCircle
            // 
            this.btnCircle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCircle.Image = global::CalneVik.Properties.Resources.circle_32;
            this.btnCircle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCircle.Name = "btnCircle";
            this.btnCircle.Size = new System.Drawing.Size(29, 30);
            this.btnCircle.Text = "Circle (Ctrl + Shift + C)";
            this.btnCircle.Click += new System.EventHandler(this.btnCircle_Click);
            this.btnCircle.MouseDown += OpenLineSizeControl;
            // 
            // btnRectangleSquare
            // 
            this.btnRectangleSquare.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnRectangleSquare.Image = global::CalneVik.Properties.Resources.rectangle_32;
            this.btnRectangleSquare.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRectangleSquare.Name = "btnRectangleSquare";
            this.btnRectangleSquare.Size = new System.Drawing.Size(29, 30);
            this.btnRectangleSquare.Text = "Rectangle (Ctrl + Shift + R)";
            this.btnRectangleSquare.Click += new System.EventHandler(this.btnRectangleSquare_Click);
            this.btnRectangleSquare.MouseDown += OpenLineSizeControl;
            // 
            // btnText
            // 
            this.btnText.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnText.Image = global::CalneVik.Properties.Resources.text_32;
            this.btnText.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnText.Name = "btnText";
            this.btnText.Size = new System.Drawing.Size(29, 30);
            this.btnText.Text = "Text (Ctrl + Shift + T)";
            this.btnText.ToolTipText = "Text (Ctrl + Shift + T) - Right click to change Font";
            this.btnText.Click += new System.EventHandler(this.btnText_Click);
            this.btnText.DoubleClick += new System.EventHandler(this.btnText_DoubleClick);
            this.btnText.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnText_MouseDown);
            // 
            // btnNumber
            // 
            this.btnNumber.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnNumber.Image = global::CalneVik.Properties.Resources.number_32;
            this.btnNumber.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnNumber.Name = "btnNumber";
            this.btnNumber.Size = new System.Drawing.Size(29, 30);
            this.btnNumber.Text = "Numbering (Ctrl + Shift + N) - Right click to reset to 1 ";
            this.btnNumber.MouseUp += new System.Windows.Forms.MouseEventHandler(this.BtnNumber_MouseUp);
            // 
            // btnBlur
            // 
            this.btnBlur.CheckOnClick = true;
            this.btnBlur.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnBlur.Image = global::CalneVik.Properties.Resources.iconfinder_ic_blur_off_48px_352063;
            this.btnBlur.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnBlur.Name = "btnBlur";
            this.btnBlur.Size = new System.Drawing.Size(29, 30);
            this.btnBlur.Text = "toolStripButton2";
            this.btnBlur.ToolTipText = "Blur selection";
            this.btnBlur.Click += new System.EventHandler(this.btnBlur_Click);
            // 
            // btnClipart
            // 
            this.btnClipart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnClipart.Image = global::CalneVik.Properties.Resources.expressions_32;
            this.btnClipart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnClipart.Name = "btnClipart";
            this.btnClipart.Size = new System.Drawing.Size(29, 30);
            this.btnClipart.Text = "Expressions, Clipart etc";
            this.btnClipart.Click += new System.EventHandler(this.btnClipart_Click);
            // 
            // btnColorPicker
            // 
            this.btnColorPicker.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnColorPicker.Image = global::CalneVik.Properties.Resources.colorpicker_32;
            this.btnColorPicker.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnColorPicker.Name = "btnColorPicker";
            this.btnColorPicker.Size = new System.Drawing.Size(29, 30);
            this.btnColorPicker.Text = "Color Picker";
            this.btnColorPicker.Click += new System.EventHandler(this.btnColorPicker_Click);
            // 
            // btnColor
            // 
            this.btnColor.BackColor = System.Drawing.Color.Silver;
            this.btnColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnColor.Image = global::CalneVik.Properties.Resources._763419_24;
            this.btnColor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnColor.Name = "btnColor";
            this.btnColor.Size = new System.Drawing.Size(29, 30);
            this.btnColor.Text = "Change color";
            this.btnColor.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // btnUndo
            // 
            this.btnUndo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnUndo.Image = global::CalneVik.Properties.Resources.undo_32;
            this.btnUndo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnUndo.Name = "btnUndo";
            this.btnUndo.Size = new System.Drawing.Size(29, 30);
            this.btnUndo.Text = "Undo (Ctrl + Z)";
            this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
            // 
            // btnRedo
            // 
            this.btnRedo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnRedo.Image = global::CalneVik.Properties.Resources.redo_32;
            this.btnRedo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRedo.Name = "btnRedo";
            this.btnRedo.Size = new System.Drawing.Size(29, 30);
            this.btnRedo.Text = "Redo (Ctrl + Y)";
            this.btnRedo.Click += new System.EventHandler(this.btnRedo_Click);
            // 
            // btnRotate
            // 
            this.btnRotate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnRotate.Image = ((System.Drawing.Image)(resources.GetObject("btnRotate.Image")));
            this.btnRotate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRotate.Name = "btnRotate";
            this.btnRotate.Size = new System.Drawing.Size(29, 30);
            this.btnRotate.Text = "toolStripButton2";
            this.btnRotate.Visible = false;
            this.btnRotate.Click += new System.EventHandler(this.btnRotate_Click);
            // 
            // tinyButton5
            // 
            this.tinyButton5.BackColor = System.Drawing.SystemColors.Info;
            this.tinyButton5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tinyButton5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tinyButton5.Location = new System.Drawing.Point(289, 92);
            this.tinyButton5.Margin = new System.Windows.Forms.Padding(2);
            this.tinyButton5.MaximumSize = new System.Drawing.Size(8, 8);
            this.tinyButton5.MinimumSize = new System.Drawing.Size(8, 8);
            this.tinyButton5.Name = "tinyButton5";
            this.tinyButton5.Size = new System.Drawing.Size(8, 8);
            this.tinyButton5.TabIndex = 6;
            this.toolTip1.SetToolTip(this.tinyButton5, "Open font settings");
            this.tinyButton5.Visible = false;
            this.tinyButton5.Click += new System.EventHandler(this.tinyButton5_Click);
            // 
            // tinyButton4
            // 
            this.tinyButton4.BackColor = System.Drawing.SystemColors.Info;
            this.tinyButton4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tinyButton4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tinyButton4.Location = new System.Drawing.Point(281, 85);
            this.tinyButton4.Margin = new System.Windows.Forms.Padding(2);
            this.tinyButton4.MaximumSize = new System.Drawing.Size(8, 8);
            this.tinyButton4.MinimumSize = new System.Drawing.Size(8, 8);
            this.tinyButton4.Name = "tinyButton4";
            this.tinyButton4.Size = new System.Drawing.Size(8, 8);
            this.tinyButton4.TabIndex = 5;
            this.toolTip1.SetToolTip(this.tinyButton4, "Open line width settings");
            this.tinyButton4.Visible = false;
            this.tinyButton4.Click += new System.EventHandler(this.tinyButton1_Click);
            // 
            // tinyButton3
            // 
            this.tinyButton3.BackColor = System.Drawing.SystemColors.Info;
            this.tinyButton3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tinyButton3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tinyButton3.Location = new System.Drawing.Point(272, 78);
            this.tinyButton3.Margin = new System.Windows.Forms.Padding(2);
            this.tinyButton3.MaximumSize = new System.Drawing.Size(8, 8);
            this.tinyButton3.MinimumSize = new System.Drawing.Size(8, 8);
            this.tinyButton3.Name = "tinyButton3";
            this.tinyButton3.Size = new System.Drawing.Size(8, 8);
            this.tinyButton3.TabIndex = 4;
            this.toolTip1.SetToolTip(this.tinyButton3, "Open line width settings");
            this.tinyButton3.Visible = false;
            this.tinyButton3.Click += new System.EventHandler(this.tinyButton1_Click);
            // 
            // tinyButton2
            // 
            this.tinyButton2.BackColor = System.Drawing.SystemColors.Info;
            this.tinyButton2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tinyButton2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tinyButton2.Location = new System.Drawing.Point(265, 69);
            this.tinyButton2.Margin = new System.Windows.Forms.Padding(2);
            this.tinyButton2.MaximumSize = new System.Drawing.Size(8, 8);
            this.tinyButton2.MinimumSize = new System.Drawing.Size(8, 8);
            this.tinyButton2.Name = "tinyButton2";
            this.tinyButton2.Size = new System.Drawing.Size(8, 8);
            this.tinyButton2.TabIndex = 3;
            this.toolTip1.SetToolTip(this.tinyButton2, "Open line width settings");
            this.tinyButton2.Visible = false;
            this.tinyButton2.Click += new System.EventHandler(this.tinyButton1_Click);
            // 
            // tinyButton1
            // 
            this.tinyButton1.BackColor = System.Drawing.SystemColors.Info;
            this.tinyButton1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tinyButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tinyButton1.Location = new System.Drawing.Point(258, 61);
            this.tinyButton1.Margin = new System.Windows.Forms.Padding(2);
            this.tinyButton1.MaximumSize = new System.Drawing.Size(8, 8);
            this.tinyButton1.MinimumSize = new System.Drawing.Size(8, 8);
            this.tinyButton1.Name = "tinyButton1";
            this.tinyButton1.Size = new System.Drawing.Size(8, 8);
            this.tinyButton1.TabIndex = 2;
            this.toolTip1.SetToolTip(this.tinyButton1, "Open line width settings");
            this.tinyButton1.Visible = false;
            this.tinyButton1.Click += new System.EventHandler(this.tinyButton1_Click);
            // 
            // SnippingTool
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(10, 10);
            this.Controls.Add(this.tinyButton5);
            this.Controls.Add(this.tinyButton4);
            this.Controls.Add(this.tinyButton3);
            this.Controls.Add(this.tinyButton2);
            this.Controls.Add(this.tinyButton1);
            this.Controls.Add(this.toolStrip2);
            this.Controls.Add(this.toolStrip1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "SnippingTool";
            this.Text = "SnippingTool";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SnippingTool_FormClosing);
            this.Load += new System.EventHandler(this.SnippingTool_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SnippingTool_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SnippingTool_KeyPress);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.eKeyUp);
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
