/*
 * Turns one capture into saved files and uploaded links, then shows the outcome in a small window
 * pinned to the bottom-right corner of the screen. The constructor's mode string decides the path.
 * OCR and search-by-image send a temporary PNG to the main host and hand the result to another
 * window. A video goes to the main host alone, and a GIF or file path goes to the main host only.
 * An empty mode saves the image locally, optionally watermarked, and then starts a chain of worker
 * threads. Each thread uploads to one service and then starts the next one. Workers send UI
 * changes through Invoke, and every route ends in finish, which picks the visible panel, re-arms
 * the auto-close timer and allows a retry.
 */
using CalneVik.Classes;
using CalneVik.Properties;
using CalneVik.Utils;
using System;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace CalneVik
{
    public partial class frmUpload : Form
    {
        /// <summary>
        /// The captured image. When watermarking runs, it is replaced by the watermarked result,
        /// and both a retry and the save-as handler read it again.
        /// </summary>
        private Image snip;
        private SaveFileDialog sfd;
        /// <summary>
        /// Each link field holds the URL returned by one service and stays "" until that service
        /// succeeds. The copy and open menu handlers test it before they act.
        /// </summary>
        private string ftpLink = "";
        private string dropboxLink = "";
        private string imgurLink = "";
        private string flickrLink = "";
        private string imageShackLink = "";
        private string imgBBLink = "";
        private string googledriveLink = "";
        private string onedriveLink = "";
        private string s3Link = "";
        /// <summary>
        /// Set to true by every successful upload step.
        /// </summary>
        private bool showCopyLinks;
        private string fileName;
        /// <summary>
        /// Path that Save wrote the image to. Save resets it to "", and it stays "" when the save
        /// dialog is cancelled, which Save turns into a "Cancelled" finish.
        /// </summary>
        private string filePath;
        private string extension;
        /// <summary>
        /// Link returned by the main-host upload. It is mirrored into txtImgHostrLink, which the
        /// Copy and Open buttons read.
        /// </summary>
        private string fstLink;
        private int delay;
        private Bitmap originalImage;
        private int lineSize;
        /// <summary>
        /// These settings fields keep their initial values until LoadSettings overwrites them. If
        /// LoadSettings throws part-way, the fields after the failing line keep these values.
        /// </summary>
        private bool optemizeImages = true;
        private bool openFileLocation = true;
        private bool showSaveFileOption;
        private string filenameFormat = "";
        private string saveAs = "";
        private string outputFolder = "";
        private bool uploadAuto = true;
        private bool uploadManual = false;
        private bool autoCopyLink;
        private string ftpAddress = "";
        private string ftpUsername = "";
        private string ftpPassword = "";
        private string ftpFinalUrl = "";
        /// <summary>
        /// The upload flags choose which steps of the upload chain actually send the file. A step
        /// whose flag is false goes straight on to start the next step.
        /// </summary>
        private bool imgHostrUpload = true;
        private bool imgurUpload = true;
        private bool flickrUpload = true;
        private string share = "";
        private bool ftpUpload = false;
        private bool dropboxUpload = false;
        private bool imageShackUpload = false;
        private bool imgBBUpload = false;
        private bool googledriveUpload = false;
        private bool webrequestUpload = false;
        private bool s3Upload = false;
        /// <summary>
        /// Auto-close timer. At 60000 ms, timer_Elapsed runs 60 seconds after it is armed. Share
        /// uploads replace it with a 1 ms timer so that the window can close at once.
        /// </summary>
        private System.Timers.Timer timer = new System.Timers.Timer(60000);
        /// <summary>
        /// Stays false until LoadSettings finishes, so the two checkbox handlers ignore the Checked
        /// values that loading assigns.
        /// </summary>
        private bool startComplete = false;
        private bool showInformationPanel = true;
        /// <summary>
        /// Defaults to null in the constructor. It is dereferenced by the watermark check and by
        /// the license-gated chain steps, so those paths need a non-null license.
        /// </summary>
        private Activatar.ProductLicense license;
        /// <summary>
        /// Mode string: "" for an image snip, or "ocr", "searchbyimage:…", "video:…", "gif:…", or a
        /// plain file path. upload strips the "gif:" prefix in place, so a retry of a GIF goes
        /// through the plain-path branch.
        /// </summary>
        private string giffile = "";
        private string webrequestLink = "";
        /// <summary>
        /// Only lblStatus_Click reads this. upload clears it and finish sets it, so clicking the
        /// status label during a run does nothing.
        /// </summary>
        private bool canRetry = false;
        private static ManualResetEvent done = new ManualResetEvent(false);
        /// <summary>
        /// True only for the local-image path. finish uses it to decide whether the
        /// snip-information panel and checkbox apply.
        /// </summary>
        private bool is_image_snip = false;
        /// <summary>
        /// Holds only the most recently started worker. Each chain step overwrites it, so
        /// FormClosing can only abort the step that is running last.
        /// </summary>
        private Thread t;

        /// <summary>
        /// Stores the capture and the mode before any control exists, then builds the controls and
        /// loads the settings. The mode and share string decide the whole run, as described in
        /// upload and fstUploadService.
        /// </summary>
        public frmUpload(System.Drawing.Image _snip, string _share = "", Activatar.ProductLicense lic = null, string gifFile = "")
        {
            license = lic;
            snip = _snip;
            share = _share;
            giffile = gifFile;
            AutoScaleMode = AutoScaleMode.None;
            // Set before InitializeComponent, so controls without a Font of their own inherit this
            // one. InitializeComponent then applies its own AutoScaleMode and dimensions.
            this.Font = new Font("Arial", 12f, FontStyle.Bold, GraphicsUnit.Pixel, 0);
            InitializeComponent();
            // Must follow InitializeComponent, because LoadSettings writes
            // chkSnipInformation.Checked.
            LoadSettings();
        }

        private void frmUpload_Load(object sender, EventArgs e)
        {
            // The first run starts here. Later runs come only from lblStatus_Click, which calls
            // upload again.
            upload();
        }
        /// <summary>
        /// Picks the work path from giffile and starts it, usually on a background thread, so the
        /// window stays responsive. Every path eventually reaches finish, either from a worker or
        /// directly when a file is missing.
        /// </summary>
        private void upload()
        {
            // Workers call Invoke on this form, and Invoke needs a window handle.
            Create_Handle();
            canRetry = false;
            // Assigning Checked raises chkAutoCopyLink_CheckedChanged. Since startComplete is
            // already true, the handler writes the same value back to the settings.
            chkAutoCopyLink.Checked = autoCopyLink;
            Rectangle screenArea = Screen.GetWorkingArea(this);
            // Places the window 10 px inside the bottom-right corner of the working area. For
            // example, a 1920×1040 working area and a 512×102 window give a location of (1398,
            // 928).
            int height = screenArea.Bottom - Size.Height - 10;
            int width = screenArea.Right - Size.Width - 10;
            Location = new Point(width, height);

            if (giffile == "ocr")
            {
                // The OCR and search modes write the in-memory snip to a temporary PNG named by a
                // new GUID, so the service method has a file to copy and upload.
                string imagefile = Path.GetTempPath() + Guid.NewGuid().ToString() + ".png";
                snip.Save(imagefile);
                progressBar1.Visible = true;
                // Background threads do not keep the process alive after the last foreground
                // thread exits.
                t = new Thread(() => ocrService(imagefile))
                {
                    IsBackground = true
                };
                t.Start();
            }
            else if (giffile == "searchbyimage:google")
            {
                string imagefile = Path.GetTempPath() + Guid.NewGuid().ToString() + ".png";
                snip.Save(imagefile);
                progressBar1.Visible = true;
                t = new Thread(() => searchbyimageService(imagefile, "google"))
                {
                    IsBackground = true
                };
                t.Start();
            }
            else if (giffile == "searchbyimage:amazon")
            {
                string imagefile = System.IO.Path.GetTempPath() + Guid.NewGuid().ToString() + ".png";
                snip.Save(imagefile);
                progressBar1.Visible = true;
                t = new Thread(() => searchbyimageService(imagefile, "amazon"))
                {
                    IsBackground = true
                };
                t.Start();
            }
            else if (giffile.StartsWith("video:"))
            {
                // The payload after "video:" must have the form recording*thumbnail. Element 1 of
                // the split is read, so a payload without '*' throws here.
                string g = giffile.Replace("video:", "");
                string recordingFile = g.Split('*')[0];
                string thumbnail = g.Split('*')[1];
                Console.WriteLine("video");
                // The thumbnail parsed above is cleared, so videoService always sends an empty
                // thumbnail query parameter.
                thumbnail = "";
                progressBar1.Visible = true;
                t = new Thread(() => videoService(recordingFile, thumbnail))
                {
                    IsBackground = true
                };
                t.Start();
            }
            else if (giffile.StartsWith("gif:"))
            {
                // The stripped path is stored back into giffile, so later code and retries see a
                // plain file path.
                giffile = giffile.Replace("gif:", "");
                // Records the local file in the history before the upload starts, with a sortable
                // timestamp such as 2024-05-01 13:45:09 in the yyyy-MM-dd HH:mm:ss format.
                history.insertLocal(new itemLocal() { name = System.IO.Path.GetFileName(giffile), path = giffile, datetime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") });
                progressBar1.Visible = true;
                t = new Thread(() => gifUploadService(giffile))
                {
                    IsBackground = true
                };
                t.Start();
            }
            else if (giffile != "")
            {
                // Any other non-empty mode is treated as a file to upload as-is. If the file is
                // missing, the run ends as "Cancelled".
                if (File.Exists(giffile))
                {
                    history.insertLocal(new itemLocal() { name = System.IO.Path.GetFileName(giffile), path = giffile, datetime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") });
                    progressBar1.Visible = true;
                    t = new Thread(() => gifUploadService(giffile))
                    {
                        IsBackground = true
                    };
                    t.Start();
                }
                else
                {
                    finish("Cancelled", "");
                }
            }
            else
            {
                // Only this path sets is_image_snip, which later lets finish show the
                // snip-information panel.
                is_image_snip = true;
                if (Settings.Default.watermark == true)
                {
                    // Watermarking needs both the setting and a Genuine or GenuineAdvantage
                    // license. The check dereferences license, so it must not be null here.
                    if (license.Status == Activatar.LicenseStatus.Genuine || license.Status == Activatar.LicenseStatus.GenuineAdvantage) // activated
                    {
                        try
                        {
                            // Watermarker works from file paths, so the snip is written to a
                            // temporary PNG first.
                            string snippath = Path.GetTempPath() + Guid.NewGuid().ToString() + ".png";
                            snip.Save(snippath);
                            string watermarkimage = Settings.Default.watermark_image;
                            if (File.Exists(snippath) && File.Exists(watermarkimage))
                            {
                                WatermarkOptions options = new WatermarkOptions();
                                // The stored integer setting is cast to the WatermarkPosition
                                // enum, and the X and Y offsets become a Point.
                                options.Position = (WatermarkPosition)Settings.Default.watermark_position;
                                options.Offset = new Point(Settings.Default.watermark_offsetX, Settings.Default.watermark_offsetY);
                                options.Opacity = Settings.Default.watermark_opacity;
                                options.RoundedCorner = Settings.Default.watermark_round;
                                options.DisplayBackground = Settings.Default.watermark_background;
                                // Replaces snip with the watermarked image. If anything above
                                // throws, the empty catch keeps the unmarked snip and the save
                                // goes ahead.
                                snip = new Watermarker().CreateWatermark(snippath, watermarkimage, options);
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                // The cast requires snip to be a Bitmap. It is evaluated before Save's try block,
                // so a failed cast leaves upload without reaching finish.
                Save((Bitmap)snip);
            }
        }
        /// <summary>
        /// Copies the persisted settings into the fields that the upload paths read. Call it again
        /// after the settings change, as btnSave_Click does when the settings dialog returns
        /// Cancel.
        /// </summary>
        private void LoadSettings()
        {
            try
            {
                imgHostrUpload = Settings.Default.imgHostrUpload;
                saveAs = Settings.Default.saveAs;
                outputFolder = Settings.Default.outputFolder;
                showSaveFileOption = Settings.Default.showSaveAsOption;
                openFileLocation = Settings.Default.openFileLocation;
                optemizeImages = Settings.Default.optemizeImages;
                delay = Settings.Default.delay;
                uploadAuto = Settings.Default.uploadAuto;
                uploadManual = Settings.Default.uploadManual;
                filenameFormat = Settings.Default.filenameFormat;
                lineSize = Settings.Default.lineSize;
                autoCopyLink = Settings.Default.autoCopyLink;
                ftpUpload = Settings.Default.ftpUpload;
                ftpAddress = Settings.Default.ftpAddress;
                ftpUsername = Settings.Default.ftpUsername;
                ftpPassword = Settings.Default.ftpPassword;
                ftpFinalUrl = Settings.Default.ftpFinalUrl;
                dropboxUpload = Settings.Default.dropboxUpload;
                imgurUpload = Settings.Default.imgurUpload;
                flickrUpload = Settings.Default.flickrUpload;
                imageShackUpload = Settings.Default.imageShackUpload;
                imgBBUpload = Settings.Default.imgBBUpload;
                googledriveUpload = Settings.Default.googledriveUpload;
                s3Upload = Settings.Default.s3Upload;
                webrequestUpload = Settings.Default.webrequestUpload;
                showInformationPanel = Settings.Default.showInformationPanel;
                // This assignment happens while startComplete is still false, so
                // chkSnipInformation_CheckedChanged returns without saving or resizing.
                chkSnipInformation.Checked = showInformationPanel;
                // outputFolder is joined to file names by plain concatenation, so the My Pictures
                // fallback ends with the directory separator. The fallback is persisted.
                if (Directory.Exists(outputFolder) == false)
                {
                    Settings.Default.outputFolder = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures) + Path.DirectorySeparatorChar;
                    Settings.Default.Save();
                }
                // Re-read after the possible fallback, so the field matches whatever was
                // persisted.
                outputFolder = Settings.Default.outputFolder;
            }
            catch (Exception)
            {
            }
            // Set even when the try block threw, so the checkbox handlers always start reacting
            // after construction.
            startComplete = true;
        }

        private void imageButton1_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosing, which aborts the running worker thread.
            Close();
        }
        private void btnCopyLinks_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the copy-link menu at the mouse position, listing only the services whose
            // items were made visible.
            contextMenuStrip1.Show(Cursor.Position.X, Cursor.Position.Y);
        }
        /// <summary>
        /// Writes the image locally, opens Explorer on it if that is configured, records it in the
        /// local history, and starts the upload chain with fstUploadService on a background thread.
        /// Any exception ends the run as "Error".
        /// </summary>
        private void Save(Bitmap bitmap)
        {
            try
            {
                // Cleared so that a path from an earlier run cannot pass the File.Exists checks
                // below.
                filePath = "";
                originalImage = bitmap;
                if (showSaveFileOption == false) //save
                {
                    // Builds the name from the extension setting, the license and the name format.
                    // getNextFileName then turns it into the path that is written, so an earlier
                    // file under that name is not reused.
                    fileName = FileNameHelper.uniqueName(saveAs, license, filenameFormat);
                    // Plain concatenation, which relies on outputFolder ending with a directory
                    // separator, as LoadSettings' fallback ensures.
                    filePath = outputFolder + fileName;
                    filePath = FileNameHelper.getNextFileName(filePath);
                    // The encoder follows the saveAs setting, and any value not listed falls back
                    // to JPEG.
                    switch (saveAs)
                    {
                        case ".bmp":
                            bitmap.Save(filePath, ImageFormat.Bmp);
                            break;
                        case ".jpg":
                            bitmap.Save(filePath, ImageFormat.Jpeg);
                            break;
                        case ".gif":
                            bitmap.Save(filePath, ImageFormat.Gif);
                            break;
                        case ".tiff":
                            bitmap.Save(filePath, ImageFormat.Tiff);
                            break;
                        case ".png":
                            bitmap.Save(filePath, ImageFormat.Png);
                            break;
                        default:
                            bitmap.Save(filePath, ImageFormat.Jpeg);
                            break;
                    }
                }
                else
                {
                    // The dialog branch lets the user choose the path. Cancelling leaves filePath
                    // as "", which leads to the "Cancelled" finish below.
                    sfd = new SaveFileDialog();
                    sfd.Filter = "png files (*.png)|*.png|jpg files (*.jpg)|*.jpg|gif files (*.gif)|*.gif|bmp files (*.bmp)|*.bmp|tiff files (*.tiff)|*.tiff";
                    sfd.InitialDirectory = outputFolder;
                    if (DialogResult.OK == sfd.ShowDialog())
                    {
                        filePath = sfd.FileName;
                        extension = System.IO.Path.GetExtension(filePath);
                        // The match is case-sensitive, so a name chosen as "shot.PNG" falls to the
                        // default case and is written as JPEG data.
                        switch (extension)
                        {
                            case ".bmp":
                                bitmap.Save(filePath, ImageFormat.Bmp);
                                break;
                            case ".jpg":
                                bitmap.Save(filePath, ImageFormat.Jpeg);
                                break;
                            case ".gif":
                                bitmap.Save(filePath, ImageFormat.Gif);
                                break;
                            case ".tiff":
                                bitmap.Save(filePath, ImageFormat.Tiff);
                                break;
                            case ".png":
                                bitmap.Save(filePath, ImageFormat.Png);
                                break;
                            default:
                                bitmap.Save(filePath, ImageFormat.Jpeg);
                                break;
                        }
                    }
                }
                if (File.Exists(filePath))
                {
                    if (openFileLocation)
                    {
                        // Explorer's /select switch opens the folder with the new file
                        // highlighted. The quotes keep paths with spaces intact.
                        string argument = "/select, \"" + filePath + "\"";
                        Process.Start("explorer.exe", argument);
                    }
                }
                if (File.Exists(filePath))
                {
                    history.insertLocal(new itemLocal() { name = System.IO.Path.GetFileName(filePath), path = filePath, datetime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") });
                    progressBar1.Visible = true;
                    // The upload chain starts only once the file exists. It runs from
                    // fstUploadService through every third-party step.
                    t = new Thread(
                        () => fstUploadService(filePath)
                        )
                    { IsBackground = true };
                    t.Start();
                }
                else
                {
                    finish("Cancelled", "");
                }
            }
            catch (Exception ex)
            {
                // finish's "Error" case ignores the message, so the exception text is not shown to
                // the user.
                finish("Error", ex.Message);
            }
        }
        /// <summary>
        /// Uploads a GIF or other file to the main host only and skips the third-party chain.
        /// Success fills the link box and finishes as "Completed", and failure finishes as "Error".
        /// </summary>
        private async void gifUploadService(string filePath)
        {
            Create_Handle();
            // Records a usage event for this upload type before any network work starts.
            Track.Action(new Page() { hostname = "capture-app.example", docpath = "/gif-upload", doctitle = "gif-upload" });
            Dictionary<bool, string> response = new Dictionary<bool, string>();
            updateTitle("Uploading gif on ImgHostr, please wait");

            // Uploads a copy in a fresh temporary folder, named by the user's file-name format, so
            // the file kept in history is not the one sent.
            Temp temp = new Temp();
            string tempPath = Path.Combine(temp.CreateFolder(), FileNameHelper.uniqueName(Path.GetExtension(filePath), license, filenameFormat));
            tempPath = FileNameHelper.getNextFileName(tempPath);
            System.IO.File.Copy(filePath, tempPath);

            fst fst = new fst();
            response = await fst.UploadGif(tempPath);
            // Every service reply here is read the same way: the first entry's key is the success
            // flag, and its value is the link or the failure text.
            if (response.First().Key == true)
            {
                // After the await, the code no longer runs on the UI thread, so control changes go
                // through Invoke.
                Invoke((MethodInvoker)delegate
                {
                    showCopyLinks = true;
                    copyCalneVikLinkToolStripMenuItem.Visible = true;
                    copyCalneVikLinkToolStripMenuItem2.Visible = true;
                    fstLink = response.First().Value;
                    txtImgHostrLink.Text = fstLink;
                    history.insertRemote(new itemRemote() { service = "ImgHostr", url = fstLink, datetime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") });
                    // Because this is "Completed" and not "ImgHostr Finished", GIF and file
                    // uploads show no snip-information panel and are not auto-copied.
                    finish("Completed", "Finished saving your giffed snip");
                });
            }
            else
            {

                Invoke((MethodInvoker)delegate
                {
                    finish("Error", "");
                });

            }
        }
        /// <summary>
        /// Sends the snip to the main host for OCR. On success it closes this window and shows the
        /// returned text in frmOCRText.
        /// </summary>
        private async void ocrService(string filePath)
        {
            Create_Handle();
            Track.Action(new Page() { hostname = "capture-app.example", docpath = "/ocr-upload", doctitle = "ocr-upload" });
            Dictionary<bool, string> response = new Dictionary<bool, string>();
            updateTitle("Uploading on ImgHostr for OCR, please wait");

            Temp temp = new Temp();
            string tempPath = Path.Combine(temp.CreateFolder(), FileNameHelper.uniqueName(Path.GetExtension(filePath), license, filenameFormat));
            tempPath = FileNameHelper.getNextFileName(tempPath);
            System.IO.File.Copy(filePath, tempPath);

            fst fst = new fst();
            response = await fst.OCR(tempPath);
            if (response.First().Key == true)
            {
                Invoke((MethodInvoker)delegate
                {
                    finish("Completed", "");
                    // finish runs first so that its panel and timer changes happen before the text
                    // window opens and this form closes.
                    frmOCRText frm = new frmOCRText(response.First().Value);
                    frm.Show();
                    Close();
                });
            }
            else
            {

                Invoke((MethodInvoker)delegate
                {
                    finish("Error", "");
                });

            }
        }
        /// <summary>
        /// Sends the snip to the main host to prepare a search on the named service. On success it
        /// opens the returned page in the browser and closes this window.
        /// </summary>
        private async void searchbyimageService(string filePath, string service)
        {
            Create_Handle();
            Track.Action(new Page() { hostname = "capture-app.example", docpath = "/searchbyimage-upload", doctitle = "searchbyimage-upload" });
            Dictionary<bool, string> response = new Dictionary<bool, string>();
            updateTitle("Preparing for Search By Image, please wait");

            Temp temp = new Temp();
            string tempPath = Path.Combine(temp.CreateFolder(), FileNameHelper.uniqueName(Path.GetExtension(filePath), license, filenameFormat));
            tempPath = FileNameHelper.getNextFileName(tempPath);
            System.IO.File.Copy(filePath, tempPath);

            fst fst = new fst();
            response = await fst.SearchByImage(tempPath, service);
            // The reply counts as success only when its value is an absolute http or https URL.
            // Anything else finishes as "Error".
            if (response.First().Key == true && IsWebUrl(response.First().Value))
            {
                Invoke((MethodInvoker)delegate
                {
                    finish("Completed", "");
                    Information.Open(response.First().Value);
                    Close();
                });
            }
            else
            {

                Invoke((MethodInvoker)delegate
                {
                    finish("Error", "");
                });

            }
        }
        /// <summary>
        /// Uploads a recording straight to the main host with WebClient, showing a block progress
        /// bar and byte counts in the title. The completion event parses the plain-text reply and
        /// calls finish. The third-party chain is not started.
        /// </summary>
        private async void videoService(string filePath, string thumbnail)
        {
            Create_Handle();
            try
            {
                Track.Action(new Page() { hostname = "capture-app.example", docpath = "/video-upload", doctitle = "video-upload" });
                updateTitle("Uploading video on ImgHostr, please wait");

                Temp temp = new Temp();
                string tempPath = Path.Combine(temp.CreateFolder(), FileNameHelper.uniqueName(Path.GetExtension(filePath), license, filenameFormat));
                tempPath = FileNameHelper.getNextFileName(tempPath);
                System.IO.File.Copy(filePath, tempPath);

                try
                {
                    // The bar is switched from the designer's marquee to blocks with a 0–100
                    // range, so upload percentages can be shown on it.
                    if (progressBar1.InvokeRequired)
                    {
                        progressBar1.Invoke((MethodInvoker)delegate
                        {
                            progressBar1.Style = ProgressBarStyle.Blocks;
                            progressBar1.Step = 1;
                            progressBar1.Maximum = 100;
                        });
                    }
                    else
                    {
                        progressBar1.Style = ProgressBarStyle.Blocks;
                        progressBar1.Step = 1;
                        progressBar1.Maximum = 100;
                    }
                    // The endpoint is built by appending to the configured base URL, so that
                    // setting has to end with a slash.
                    string URI = Settings.Default.imgHostrUrl + "save-video.php";
                    NameValueCollection parameters = new NameValueCollection();
                    FileHelper helper = new FileHelper();
                    parameters.Add("apikey", Settings.Default.apiKey);
                    parameters.Add("from", "software");
                    parameters.Add("version", Application.ProductVersion);
                    parameters.Add("key", Settings.Default.key);
                    parameters.Add("thumbnail", thumbnail);
                    // WebClient appends QueryString to the request URI, so the key, version and
                    // thumbnail travel in the URL while the file goes in the POST body.
                    WebClient webClient = new WebClient() { QueryString = parameters };
                    webClient.UploadProgressChanged += ((s, e) =>
                    {

                        try
                        {
                            // Only values from 1 to 100 are applied. A 0 report leaves the bar and
                            // the title unchanged.
                            if (e.ProgressPercentage > 0 && e.ProgressPercentage < 101)
                            {
                                if (progressBar1.InvokeRequired)
                                {
                                    progressBar1.Invoke((MethodInvoker)delegate
                                    {
                                        progressBar1.Value = e.ProgressPercentage;
                                        Console.WriteLine(e.ProgressPercentage);
                                    });
                                }
                                else
                                {
                                    progressBar1.Value = e.ProgressPercentage;
                                }

                                if (this.InvokeRequired)
                                {
                                    this.Invoke((MethodInvoker)delegate
                                    {
                                        // Produces a title such as "Uploading: 42%  1.2MB of
                                        // 2.9MB", with the sizes formatted by BytesToString.
                                        this.Text = "Uploading: " + e.ProgressPercentage + "%  " + BytesToString(e.BytesSent) + " of " + BytesToString(e.TotalBytesToSend);
                                    });
                                }
                                else
                                {
                                    this.Text = "Uploading: " + e.ProgressPercentage + "%  " + BytesToString(e.BytesSent) + " of " + BytesToString(e.TotalBytesToSend);
                                }
                            }

                        }
                        catch (Exception ex)
                        {
                            Console.WriteLine(ex.ToString());
                        }



                    });
                    webClient.UploadFileCompleted += ((s, e) =>
                    {
                        try
                        {
                            // Reading e.Result throws when the upload failed, which sends a
                            // network failure to the catch block and so to an "Error" finish.
                            string responseString = System.Text.Encoding.ASCII.GetString(e.Result);
                            Console.WriteLine(responseString);
                            // The server replies in plain text: "url:" followed by the link on
                            // success, "err:" on a server-side error, and anything else is treated
                            // as a connection problem.
                            if (responseString.StartsWith("url:"))
                            {
                                string vid_link = responseString.Replace("url:", "");
                                if (this.InvokeRequired)
                                {
                                    this.Invoke((MethodInvoker)delegate
                                    {
                                        showCopyLinks = true;
                                        copyCalneVikLinkToolStripMenuItem.Visible = true;
                                        copyCalneVikLinkToolStripMenuItem2.Visible = true;
                                        fstLink = vid_link;
                                        txtImgHostrLink.Text = fstLink;
                                        history.insertRemote(new itemRemote() { service = "ImgHostr Video", url = fstLink, datetime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") });
                                        finish("Completed", "Finished saving your video snip");
                                    });
                                }
                                else
                                {
                                    showCopyLinks = true;
                                    copyCalneVikLinkToolStripMenuItem.Visible = true;
                                    copyCalneVikLinkToolStripMenuItem2.Visible = true;
                                    fstLink = vid_link;
                                    txtImgHostrLink.Text = fstLink;
                                    history.insertRemote(new itemRemote() { service = "ImgHostr Video", url = fstLink, datetime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") });
                                    finish("Completed", "Finished saving your video snip");
                                }

                            }
                            else if (responseString.StartsWith("err:"))
                            {
                                if (this.InvokeRequired)
                                {
                                    this.Invoke((MethodInvoker)delegate
                                    {
                                        finish("Error", "");
                                    });
                                }
                                else
                                {
                                    finish("Error", "");
                                }
                            }
                            else
                            {
                                if (this.InvokeRequired)
                                {
                                    this.Invoke((MethodInvoker)delegate
                                    {
                                        finish("Error", "Check connection and try again");
                                    });
                                }
                                else
                                {
                                    finish("Error", "Check connection and try again");
                                }
                            }
                        }
                        catch (Exception)
                        {
                            if (this.InvokeRequired)
                            {
                                this.Invoke((MethodInvoker)delegate
                                {
                                    finish("Error", "");
                                });
                            }
                            else
                            {
                                finish("Error", "");
                            }
                        }
                    });
                    // Returns at once. The two event handlers above do the rest of the work,
                    // including the finish call.
                    webClient.UploadFileAsync(new Uri(URI), "POST", filePath);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.ToString());
                }
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Formats a byte count with one decimal place and a 1024-based suffix. For example, 1536
        /// gives "1.5KB", 500 gives "500B", -2048 gives "-2KB" and 0 gives "0B".
        /// </summary>
        static string BytesToString(long byteCount)
        {
            string[] suf = { "B", "KB", "MB", "GB", "TB", "PB", "EB" }; //Longs run out around EB
            if (byteCount == 0)
                return "0" + suf[0];
            long bytes = Math.Abs(byteCount);
            // The floor of log base 1024 picks the suffix index. For 1536, log₁₀₂₄ is about 1.06,
            // which selects "KB".
            int place = Convert.ToInt32(Math.Floor(Math.Log(bytes, 1024)));
            double num = Math.Round(bytes / Math.Pow(1024, place), 1);
            return (Math.Sign(byteCount) * num).ToString() + suf[place];
        }
        /// <summary>
        /// First link of the upload chain. It optimizes the saved file, uploads it to the main host
        /// when that is enabled, handles share requests, and then starts imgurUploadService. Each
        /// later step starts the next on a new background thread, and webrequestUploadService ends
        /// the chain with a "Completed" finish.
        /// </summary>
        private async void fstUploadService(string filePath)
        {
            Create_Handle();
            Track.Action(new Page() { hostname = "capture-app.example", docpath = "/imghostr-upload", doctitle = "imghostr-upload" });

            try
            {
                OptemizeImage op = new OptemizeImage();
                // Optimizes the saved file in place and blocks this worker until that finishes.
                // Failures are ignored, and the original file is uploaded instead.
                op.Optemize(filePath).Wait();
            }
            catch (Exception)
            {
            }

            Dictionary<bool, string> response = new Dictionary<bool, string>();

            if (imgHostrUpload)
            {
                updateTitle("Uploading on ImgHostr, please wait");
                Temp temp = new Temp();
                string tempPath = Path.Combine(temp.CreateFolder(), FileNameHelper.uniqueName(Path.GetExtension(filePath), license, filenameFormat));
                tempPath = FileNameHelper.getNextFileName(tempPath);
                System.IO.File.Copy(filePath, tempPath);

                fst fst = new fst();
                response = await fst.Upload(tempPath);
                if (response.First().Key == true)
                {
                    // A share request records the link, opens the share target or a QR window, and
                    // closes this window through a 1 ms timer. It then returns, so no third-party
                    // step runs.
                    if (share != "")
                    {
                        string shareLink = response.First().Value;
                        history.insertRemote(new itemRemote() { service = "ImgHostr Share", url = shareLink, datetime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") });
                        if (share != "qr")
                        {
                            // share.on builds the URL for the chosen share target from the
                            // uploaded link, and Information.Open opens it.
                            Information.Open(CalneVik.Classes.share.on(share, shareLink));
                            // Replacing the timer makes timer_Elapsed fire almost at once. It
                            // closes the window because share is non-empty, unless
                            // showInformationPanel is on.
                            timer = new System.Timers.Timer(1);
                            closeTimer();
                        }
                        else
                        {
                            this.Invoke((MethodInvoker)delegate
                            {
                                frmQR frm = new frmQR(shareLink);
                                frm.Show();
                            });
                            timer = new System.Timers.Timer(1);
                            closeTimer();
                        }
                        return;
                    }
                    if (this.InvokeRequired)
                    {
                        this.Invoke((MethodInvoker)delegate
                        {
                            showCopyLinks = true;
                            copyCalneVikLinkToolStripMenuItem.Visible = true;
                            copyCalneVikLinkToolStripMenuItem2.Visible = true;
                            fstLink = response.First().Value;
                            txtImgHostrLink.Text = fstLink;
                            history.insertRemote(new itemRemote() { service = "ImgHostr", url = fstLink, datetime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") });
                            // "ImgHostr Finished" shows the success panel early, while the
                            // remaining chain steps keep running and the third-party status label
                            // stays visible.
                            finish("ImgHostr Finished", "");
                        });
                    }
                    else
                    {

                        showCopyLinks = true;
                        copyCalneVikLinkToolStripMenuItem.Visible = true;
                        copyCalneVikLinkToolStripMenuItem2.Visible = true;
                        fstLink = response.First().Value;
                        txtImgHostrLink.Text = fstLink;
                        history.insertRemote(new itemRemote() { service = "ImgHostr", url = fstLink, datetime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") });
                        finish("ImgHostr Finished", "");
                    }
                }
                else
                {
                    if (this.InvokeRequired)
                    {
                        this.Invoke((MethodInvoker)delegate
                        {
                            finish("Error", "");
                        });
                    }
                    else
                    {
                        finish("Error", "");
                    }
                }
            }

            // The chain goes on whether the main-host upload was skipped, succeeded or failed.
            t = new Thread(() => imgurUploadService(filePath))
            {
                IsBackground = true
            };
            t.Start();
        }

        /// <summary>
        /// Imgur step. It runs only with a Genuine or GenuineAdvantage license and the imgurUpload
        /// setting, and on success it shows the Imgur items in both the copy and open menus.
        /// </summary>
        private async void imgurUploadService(string filePath)
        {
            Create_Handle();
            if (license.Status == Activatar.LicenseStatus.Genuine || license.Status == Activatar.LicenseStatus.GenuineAdvantage) // activated
            {
                Dictionary<bool, string> response = new Dictionary<bool, string>();
                if (imgurUpload)
                {
                    Track.Action(new Page() { hostname = "capture-app.example", docpath = "/imgur-upload", doctitle = "imgur-upload" });
                    updateTitle("Uploading on Imgur, please wait");
                    Temp temp = new Temp();
                    string tempPath = Path.Combine(temp.CreateFolder(), FileNameHelper.uniqueName(Path.GetExtension(filePath), license, filenameFormat));
                    tempPath = FileNameHelper.getNextFileName(tempPath);
                    System.IO.File.Copy(filePath, tempPath);

                    imgur imgur = new imgur();
                    response = await imgur.Upload(tempPath);
                    if (response.First().Key == true)
                    {
                        // Success only adds menu items and a history entry. The link box and the
                        // title are left to the main-host upload and the final finish.
                        this.Invoke((MethodInvoker)delegate
                        {
                            showCopyLinks = true;
                            copyImgurLinkToolStripMenuItem.Visible = true;
                            copyImgurLinkToolStripMenuItem2.Visible = true;
                            imgurLink = response.First().Value;
                            history.insertRemote(new itemRemote() { service = "Imgur", url = imgurLink, datetime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") });
                        });
                    }
                    else
                    {
                        this.Invoke((MethodInvoker)delegate
                        {
                        });
                    }
                }
            }

            // The next step starts whether this one ran, succeeded or failed. A failure only
            // leaves its menu items hidden.
            t = new Thread(() => flickrUploadService(filePath))
            {
                IsBackground = true
            };
            t.Start();
        }

        /// <summary>
        /// Flickr step, gated like the Imgur step by the license and the flickrUpload setting.
        /// </summary>
        private async void flickrUploadService(string filePath)
        {
            Create_Handle();
            if (license.Status == Activatar.LicenseStatus.Genuine || license.Status == Activatar.LicenseStatus.GenuineAdvantage) // activated
            {
                Dictionary<bool, string> response = new Dictionary<bool, string>();
                if (flickrUpload)
                {
                    Track.Action(new Page() { hostname = "capture-app.example", docpath = "/flickr-upload", doctitle = "flickr-upload" });
                    updateTitle("Uploading on Flickr, please wait");
                    Temp temp = new Temp();
                    string tempPath = Path.Combine(temp.CreateFolder(), FileNameHelper.uniqueName(Path.GetExtension(filePath), license, filenameFormat));
                    tempPath = FileNameHelper.getNextFileName(tempPath);
                    System.IO.File.Copy(filePath, tempPath);

                    flickr flickr = new flickr();
                    response = await flickr.Upload(tempPath);
                    if (response.First().Key == true)
                    {
                        this.Invoke((MethodInvoker)delegate
                        {
                            showCopyLinks = true;
                            copyFlickrLinkToolStripMenuItem.Visible = true;
                            openFlickrLinkToolStripMenuItem.Visible = true;
                            flickrLink = response.First().Value;
                            history.insertRemote(new itemRemote() { service = "Flickr", url = flickrLink, datetime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") });
                        });
                    }
                    else
                    {
                        this.Invoke((MethodInvoker)delegate
                        {
                        });
                    }
                }
            }
            t = new Thread(() => imageShackUploadService(filePath))
            {
                IsBackground = true
            };
            t.Start();
        }

        /// <summary>
        /// ImageShack step, gated by the license and the imageShackUpload setting.
        /// </summary>
        private async void imageShackUploadService(string filePath)
        {
            Create_Handle();
            if (license.Status == Activatar.LicenseStatus.Genuine || license.Status == Activatar.LicenseStatus.GenuineAdvantage) // activated
            {
                Dictionary<bool, string> response = new Dictionary<bool, string>();
                if (imageShackUpload)
                {
                    Track.Action(new Page() { hostname = "capture-app.example", docpath = "/imageshack-upload", doctitle = "imageshack-upload" });
                    updateTitle("Uploading on ImageShack, please wait");
                    Temp temp = new Temp();
                    string tempPath = Path.Combine(temp.CreateFolder(), FileNameHelper.uniqueName(Path.GetExtension(filePath), license, filenameFormat));
                    tempPath = FileNameHelper.getNextFileName(tempPath);
                    System.IO.File.Copy(filePath, tempPath);

                    imgshack imgshack = new imgshack();
                    response = await imgshack.Upload(tempPath);
                    if (response.First().Key == true)
                    {
                        this.Invoke((MethodInvoker)delegate
                        {
                            showCopyLinks = true;
                            copyImageShackLinkToolStripMenuItem.Visible = true;
                            openImageShackLinkToolStripMenuItem.Visible = true;
                            imageShackLink = response.First().Value;
                            history.insertRemote(new itemRemote() { service = "ImageShack", url = imageShackLink, datetime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") });
                        });
                    }
                    else
                    {
                        this.Invoke((MethodInvoker)delegate
                        {
                        });
                    }
                }
            }
            t = new Thread(() => imgBBUploadService(filePath))
            {
                IsBackground = true
            };
            t.Start();
        }

        /// <summary>
        /// ImgBB step, gated by the license and the imgBBUpload setting.
        /// </summary>
        private async void imgBBUploadService(string filePath)
        {
            Create_Handle();
            if (license.Status == Activatar.LicenseStatus.Genuine || license.Status == Activatar.LicenseStatus.GenuineAdvantage) // activated
            {
                Dictionary<bool, string> response = new Dictionary<bool, string>();
                if (imgBBUpload)
                {
                    Track.Action(new Page() { hostname = "capture-app.example", docpath = "/imgbb-upload", doctitle = "imgbb-upload" });
                    updateTitle("Uploading on ImgBB, please wait");
                    Temp temp = new Temp();
                    string tempPath = Path.Combine(temp.CreateFolder(), FileNameHelper.uniqueName(Path.GetExtension(filePath), license, filenameFormat));
                    tempPath = FileNameHelper.getNextFileName(tempPath);
                    System.IO.File.Copy(filePath, tempPath);

                    imgbb imgbb = new imgbb();
                    response = await imgbb.Upload(tempPath);
                    if (response.First().Key == true)
                    {
                        this.Invoke((MethodInvoker)delegate
                        {
                            showCopyLinks = true;
                            copyImgBBLinkToolStripMenuItem.Visible = true;
                            openImgBBLinkToolStripMenuItem.Visible = true;
                            imgBBLink = response.First().Value;
                            history.insertRemote(new itemRemote() { service = "ImgBB", url = imgBBLink, datetime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") });
                        });
                    }
                    else
                    {
                        this.Invoke((MethodInvoker)delegate
                        {
                        });
                    }
                }
            }
            t = new Thread(() => ftpUploadService(filePath))
            {
                IsBackground = true
            };
            t.Start();
        }

        /// <summary>
        /// FTP step, gated by the license and the ftpUpload setting. ftp.Upload is called without
        /// await, so this worker blocks until the transfer returns.
        /// </summary>
        private void ftpUploadService(string filePath)
        {
            Create_Handle();
            if (license.Status == Activatar.LicenseStatus.Genuine || license.Status == Activatar.LicenseStatus.GenuineAdvantage) // activated
            {
                Dictionary<bool, string> response = new Dictionary<bool, string>();
                if (ftpUpload)
                {
                    Track.Action(new Page() { hostname = "capture-app.example", docpath = "/ftp-upload", doctitle = "ftp-upload" });
                    updateTitle("Uploading on FTP, please wait");
                    Temp temp = new Temp();
                    string tempPath = Path.Combine(temp.CreateFolder(), FileNameHelper.uniqueName(Path.GetExtension(filePath), license, filenameFormat));
                    tempPath = FileNameHelper.getNextFileName(tempPath);
                    System.IO.File.Copy(filePath, tempPath);

                    ftp ftp = new ftp();
                    response = ftp.Upload(tempPath);
                    if (response.First().Key == true)
                    {
                        this.Invoke((MethodInvoker)delegate
                        {
                            showCopyLinks = true;
                            copyFTPLinkToolStripMenuItem1.Visible = true;
                            copyFTPLinkToolStripMenuItem2.Visible = true;
                            ftpLink = response.First().Value;
                            history.insertRemote(new itemRemote() { service = "FTP", url = ftpLink, datetime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") });
                        });
                    }
                    else
                    {
                        this.Invoke((MethodInvoker)delegate
                        {
                        });
                    }
                }
            }
            t = new Thread(() => dropboxUploadService(filePath))
            {
                IsBackground = true
            };
            t.Start();
        }
        /// <summary>
        /// Dropbox step, gated by the license and the dropboxUpload setting.
        /// </summary>
        private async void dropboxUploadService(string filePath)
        {
            Create_Handle();
            if (license.Status == Activatar.LicenseStatus.Genuine || license.Status == Activatar.LicenseStatus.GenuineAdvantage) // activated
            {
                Dictionary<bool, string> response = new Dictionary<bool, string>();
                if (dropboxUpload)
                {
                    Track.Action(new Page() { hostname = "capture-app.example", docpath = "/dropbox-upload", doctitle = "dropbox-upload" });
                    updateTitle("Uploading on Dropbox, please wait");
                    Temp temp = new Temp();
                    string tempPath = Path.Combine(temp.CreateFolder(), FileNameHelper.uniqueName(Path.GetExtension(filePath), license, filenameFormat));
                    tempPath = FileNameHelper.getNextFileName(tempPath);
                    System.IO.File.Copy(filePath, tempPath);

                    dropbox drop = new dropbox();
                    response = await drop.Upload(tempPath);
                    if (response.First().Key == true)
                    {
                        this.Invoke((MethodInvoker)delegate
                        {
                            showCopyLinks = true;
                            copyDropboxLinkToolStripMenuItem1.Visible = true;
                            copyDropboxLinkToolStripMenuItem2.Visible = true;
                            dropboxLink = response.First().Value;
                            history.insertRemote(new itemRemote() { service = "Dropbox", url = dropboxLink, datetime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") });
                        });
                    }
                    else
                    {
                        this.Invoke((MethodInvoker)delegate
                        {
                        });
                    }
                }
            }
            t = new Thread(() => googledriveUploadService(filePath))
            {
                IsBackground = true
            };
            t.Start();
        }
        /// <summary>
        /// Google Drive step, gated by the license and the googledriveUpload setting.
        /// </summary>
        private async void googledriveUploadService(string filePath)
        {
            Create_Handle();
            if (license.Status == Activatar.LicenseStatus.Genuine || license.Status == Activatar.LicenseStatus.GenuineAdvantage) // activated
            {
                Dictionary<bool, string> response = new Dictionary<bool, string>();
                if (googledriveUpload)
                {
                    Track.Action(new Page() { hostname = "capture-app.example", docpath = "/googledrive-upload", doctitle = "googledrive-upload" });
                    updateTitle("Uploading on GoogleDrive, please wait");
                    Temp temp = new Temp();
                    string tempPath = Path.Combine(temp.CreateFolder(), FileNameHelper.uniqueName(Path.GetExtension(filePath), license, filenameFormat));
                    tempPath = FileNameHelper.getNextFileName(tempPath);
                    System.IO.File.Copy(filePath, tempPath);

                    googledrive googledrive = new googledrive();
                    response = await googledrive.Upload(tempPath);
                    if (response.First().Key == true)
                    {
                        this.Invoke((MethodInvoker)delegate
                        {
                            showCopyLinks = true;
                            copyGoogleDriveLinkToolStripMenuItem1.Visible = true;
                            copyGoogleDriveLinkToolStripMenuItem2.Visible = true;
                            googledriveLink = response.First().Value;
                            history.insertRemote(new itemRemote() { service = "GoogleDrive", url = googledriveLink, datetime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") });
                        });
                    }
                    else
                    {
                        this.Invoke((MethodInvoker)delegate
                        {
                        });
                    }
                }
            }
            t = new Thread(() => s3UploadService(filePath))
            {
                IsBackground = true
            };
            t.Start();
        }
        /// <summary>
        /// S3 step. Unlike the other third-party steps, it is gated only by the s3Upload setting
        /// and does not check the license.
        /// </summary>
        private async void s3UploadService(string filePath)
        {
            Dictionary<bool, string> response = new Dictionary<bool, string>();
            if (s3Upload)
            {
                Track.Action(new Page() { hostname = "capture-app.example", docpath = "/s3-upload", doctitle = "s3-upload" });
                updateTitle("Uploading on S3, please wait");
                Temp temp = new Temp();
                string tempPath = Path.Combine(temp.CreateFolder(), FileNameHelper.uniqueName(Path.GetExtension(filePath), license, filenameFormat));
                tempPath = FileNameHelper.getNextFileName(tempPath);
                System.IO.File.Copy(filePath, tempPath);

                s3 s3 = new s3();
                response = await s3.Upload(tempPath);
                if (response.First().Key == true)
                {
                    this.Invoke((MethodInvoker)delegate
                    {
                        showCopyLinks = true;
                        copyS3LinkToolStripMenuItem1.Visible = true;
                        copyS3LinkToolStripMenuItem2.Visible = true;
                        s3Link = response.First().Value;
                        history.insertRemote(new itemRemote() { service = "S3", url = s3Link, datetime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") });
                    });
                }
                else
                {
                    this.Invoke((MethodInvoker)delegate
                    {
                    });
                }
            }
            t = new Thread(() => webrequestUploadService(filePath))
            {
                IsBackground = true
            };
            t.Start();
        }
        /// <summary>
        /// Last link of the chain. It runs the WebRequest upload synchronously when the license and
        /// the setting allow it, then finishes the whole run.
        /// </summary>
        private void webrequestUploadService(string filePath)
        {
            if (license.Status == Activatar.LicenseStatus.Genuine || license.Status == Activatar.LicenseStatus.GenuineAdvantage) // activated
            {
                Dictionary<bool, string> response = new Dictionary<bool, string>();
                if (webrequestUpload)
                {
                    Track.Action(new Page() { hostname = "capture-app.example", docpath = "/webrequest-upload", doctitle = "webrequest-upload" });
                    updateTitle("Uploading by WebRequest, please wait");
                    Temp temp = new Temp();
                    string tempPath = Path.Combine(temp.CreateFolder(), FileNameHelper.uniqueName(Path.GetExtension(filePath), license, filenameFormat));
                    tempPath = FileNameHelper.getNextFileName(tempPath);
                    System.IO.File.Copy(filePath, tempPath);

                    webrequest webrequest = new webrequest();
                    response = webrequest.Upload(tempPath);
                    if (response.First().Key == true)
                    {
                        this.Invoke((MethodInvoker)delegate
                        {
                            showCopyLinks = true;
                            copyWebRequestLinkToolStripMenuItem1.Visible = true;
                            copyWebRequestLinkToolStripMenuItem2.Visible = true;
                            webrequestLink = response.First().Value;
                            history.insertRemote(new itemRemote() { service = "WebRequest", url = webrequestLink, datetime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") });
                        });
                    }
                    else
                    {
                        this.Invoke((MethodInvoker)delegate
                        {
                        });
                    }
                }
            }
            // Reached after every chain, even when no service was enabled or succeeded.
            // "Completed" keeps a visible failure panel, as its case in finish shows.
            finish("Completed", "Finished saving your snip");
        }
        /// <summary>
        /// Moves to one of the end states on the UI thread, then re-arms the auto-close timer and
        /// allows a retry. Workers call it more than once per run, for example "ImgHostr Finished"
        /// followed by "Completed", so each case sets every panel it depends on.
        /// </summary>
        private void finish(string title, string message)
        {
            try
            {
                Create_Handle();
                Invoke((MethodInvoker)delegate
                {
                    // When both arguments are empty, no case runs and the window is only brought
                    // to the front.
                    if (title != "" || message != "")
                    {
                        switch (title)
                        {
                            case "Cancelled":
                                lblStatus.Text = "Operation failed or cancelled.";
                                panelUploading.Visible = false;
                                panelSuccess.Visible = false;
                                panelFailed.Visible = true;
                                this.Text = "Upload cancelled";
                                break;
                            case "Completed":
                                // A failed main upload keeps its retry panel at the chain's end.
                                if (panelFailed.Visible) { break; }
                                // Hides the "Uploading to third party service." label, because the
                                // chain is over when this case runs.
                                lblThirdPartyStatus.Visible = false;
                                panelUploading.Visible = false;
                                panelSuccess.Visible = true;
                                panelFailed.Visible = false;
                                this.Text = "";
                                // The link box is hidden when the main host gave no link, for
                                // example when imgHostrUpload is off, leaving only the menus.
                                if (txtImgHostrLink.Text == "") { txtImgHostrLink.Visible = false; }
                                break;
                            case "ImgHostr Finished":
                                panelUploading.Visible = false;
                                panelSuccess.Visible = true;
                                panelFailed.Visible = false;
                                this.Text = "Finished";
                                // Non-image uploads hide the snip-information checkbox, since the
                                // panel only applies to image snips.
                                if (is_image_snip == false)
                                {
                                    chkSnipInformation.Visible = false;
                                }
                                if (is_image_snip == true && showInformationPanel == true)
                                {
                                    panelInformation.Visible = true;
                                    // Grows the window by the panel's height (157 in the designer)
                                    // and recomputes the bottom-right position, so the taller
                                    // window stays on screen.
                                    Height += panelInformation.Height;
                                    Rectangle screenArea = Screen.GetWorkingArea(this);
                                    int height = screenArea.Bottom - Size.Height - 10;
                                    int width = screenArea.Right - Size.Width - 10;
                                    Location = new Point(width, height);
                                    panelInformation.BringToFront();
                                }

                                if (autoCopyLink == true)
                                {
                                    // Auto-copy puts the main-host link on the clipboard.
                                    // DelayAction is started without being awaited; since it
                                    // starts on the UI thread, it resumes there after its delay.
                                    Clipboard.SetText(txtImgHostrLink.Text);
                                    DelayAction();
                                }
                                break;
                            case "Not saved":
                                // Only changes the status text and leaves the panels as they are.
                                lblStatus.Text = "Snip was not saved.";
                                break;
                            case "Error":
                                this.Text = "Upload error";
                                // The message argument is not used. The label always offers a
                                // click to retry, which lblStatus_Click acts on once canRetry is
                                // set below.
                                lblStatus.Text = "Upload failed (click to retry)";
                                panelUploading.Visible = false;
                                panelSuccess.Visible = false;
                                panelFailed.Visible = true;
                                break;
                        }
                    }
                    this.BringToFront();
                });
            }
            catch (Exception) { }

            // Runs after every finish, including the intermediate "ImgHostr Finished". The Invoke
            // above has completed by now, because Invoke waits.
            closeTimer();
            canRetry = true;
        }

        /// <summary>
        /// Shows "Copied" on a green Copy button for 2000 ms, then restores the label and the
        /// color.
        /// </summary>
        private async System.Threading.Tasks.Task DelayAction()
        {
            btnCopy.BackColor = Color.PaleGreen;
            btnCopy.Text = "Copied";
            await System.Threading.Tasks.Task.Delay(2000);
            btnCopy.BackColor = SystemColors.Control;
            btnCopy.Text = "Copy";
        }

        /// <summary>
        /// Invoke blocks the worker until the title is set on the UI thread, so the title changes
        /// in the same order as the chain steps.
        /// </summary>
        private void updateTitle(string title)
        {
            this.Invoke((MethodInvoker)delegate
            {
                this.Text = title;
            });
        }

        /// <summary>
        /// The copy handlers share one pattern: an empty link returns at once, and clipboard
        /// exceptions are swallowed, so a failed copy gives no feedback.
        /// </summary>
        private void copyFTPLinkToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                if (ftpLink == "") { return; }
                Clipboard.SetText(ftpLink);
            }
            catch (Exception)
            {
            }
        }

        private void copyDropboxLinkToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                if (dropboxLink == "") { return; }
                Clipboard.SetText(dropboxLink);
            }
            catch (Exception)
            {
            }
        }

        private void copyGoogleDriveLinkToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                if (googledriveLink == "") { return; }
                Clipboard.SetText(googledriveLink);
            }
            catch (Exception ex)
            {
                // Unlike the other copy handlers, this one shows the clipboard error in a message
                // box.
                MessageBox.Show(ex.Message);
            }
        }

        private void copyOneDriveLinkToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                if (onedriveLink == "") { return; }
                Clipboard.SetText(onedriveLink);
            }
            catch (Exception)
            {
            }
        }

        private void copyS3LinkToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                if (s3Link == "") { return; }
                Clipboard.SetText(s3Link);
            }
            catch (Exception)
            {
            }
        }

        private void copyWebRequestLinkToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                if (webrequestLink == "") { return; }
                Clipboard.SetText(webrequestLink);
            }
            catch (Exception)
            {
            }
        }

        private void copyCalneVikLinkToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (fstLink == "") { return; }
                Clipboard.SetText(fstLink);
            }
            catch (Exception)
            {
            }
        }

        private void frmUpload_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyPreview is on, so this fires even when a child control has focus.
            if (e.KeyChar == (char)Keys.Escape) { Close(); }
        }

        /// <summary>
        /// Saves a copy of the snip to a path chosen in a dialog, with the encoder taken from the
        /// extension and JPEG for anything unlisted. If the dialog is cancelled, filePath keeps its
        /// earlier value, and Explorer is opened on that file when it exists.
        /// </summary>
        private void btnSaveImage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            sfd = new SaveFileDialog();
            sfd.Filter = "png files (*.png)|*.png|jpg files (*.jpg)|*.jpg|gif files (*.gif)|*.gif|bmp files (*.bmp)|*.bmp|tiff files (*.tiff)|*.tiff";
            sfd.InitialDirectory = outputFolder;
            if (DialogResult.OK == sfd.ShowDialog())
            {
                Bitmap bmp = new Bitmap(snip);
                filePath = sfd.FileName;
                extension = System.IO.Path.GetExtension(filePath);
                switch (extension)
                {
                    case ".bmp":
                        bmp.Save(filePath, ImageFormat.Bmp);
                        break;
                    case ".jpg":
                        bmp.Save(filePath, ImageFormat.Jpeg);
                        break;
                    case ".gif":
                        bmp.Save(filePath, ImageFormat.Gif);
                        break;
                    case ".tiff":
                        bmp.Save(filePath, ImageFormat.Tiff);
                        break;
                    case ".png":
                        bmp.Save(filePath, ImageFormat.Png);
                        break;
                    default:
                        bmp.Save(filePath, ImageFormat.Jpeg);
                        break;
                }
            }
            if (File.Exists(filePath))
            {
                if (openFileLocation)
                {
                    string argument = "/select, \"" + filePath + "\"";
                    Process.Start("explorer.exe", argument);
                }
            }
        }
        /// <summary>
        /// Enables the auto-close timer with exactly one Elapsed handler attached. It uses
        /// whichever timer object the field holds, the 60 s default or the 1 ms share timer.
        /// </summary>
        private void closeTimer()
        {
            timer.Enabled = true;
            // Removed first, so each finish leaves the handler attached once.
            timer.Elapsed -= timer_Elapsed;
            timer.Elapsed += timer_Elapsed;
            timer.Start();
        }
        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, which is why the close goes
        /// through Invoke.
        /// </summary>
        void timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // While the snip-information setting is on, the window never closes itself, even for
            // shares. The timer is stopped so it does not fire again.
            if (showInformationPanel == true)
            {
                timer.Enabled = false;
                return;
            }
            try
            {
                var autoCloseEnabled = Settings.Default.autoCloseUploadBox;
                // Disabled before closing, so this handler runs only once per arming.
                timer.Enabled = false;
                if (autoCloseEnabled == true || share != "")
                {
                    if (this.InvokeRequired)
                    {
                        this.Invoke((MethodInvoker)delegate
                        {
                            Close();
                        });
                    }
                    else
                    {
                        Close();
                    }
                }
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Aborts the last started worker so that no chain step keeps calling Invoke on the closed
        /// form. When no worker was started, t is null and the resulting exception is swallowed.
        /// </summary>
        private void frmUpload_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (t.IsAlive) { t.Abort(); }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Copies the main-host link, closes this window and then shows a short flash message. It
        /// does nothing when no link was received.
        /// </summary>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtImgHostrLink.Text != "") { Clipboard.SetText(txtImgHostrLink.Text); Close(); frmFlashMessage f = new frmFlashMessage("Snip link copied to clipboard."); f.Show(); }
            }
            catch { }
        }

        /// <summary>
        /// Opens the main-host link in the browser and closes this window, but only for an absolute
        /// http or https link.
        /// </summary>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            try
            {
                if (IsWebUrl(txtImgHostrLink.Text)) { Information.Open(txtImgHostrLink.Text); Close(); }
            }
            catch { }
        }

        /// <summary>
        /// Saves the checkbox state as the persisted auto-copy setting. It is ignored while
        /// LoadSettings is still running.
        /// </summary>
        private void chkAutoCopyLink_CheckedChanged(object sender, EventArgs e)
        {
            if (startComplete == false) { return; }
            if (chkAutoCopyLink.Checked == true)
            {
                autoCopyLink = true;
                Settings.Default.autoCopyLink = autoCopyLink;
                Settings.Default.Save();
            }
            if (chkAutoCopyLink.Checked == false)
            {
                autoCopyLink = false;
                Settings.Default.autoCopyLink = autoCopyLink;
                Settings.Default.Save();
            }
        }
        private void button1_Click(object sender, EventArgs e)
        {
            // The Cancel button only closes the window. FormClosing then aborts the running
            // worker.
            Close();
        }

        /// <summary>
        /// Retrying runs the whole upload again from the same mode string and snip. For an image
        /// snip this saves the file again under a name that FileNameHelper produces anew.
        /// </summary>
        private void lblStatus_Click(object sender, EventArgs e)
        {
            if (canRetry == true)
            {
                lblStatus.Text = "Retrying";
                upload();
            }
        }

        /// <summary>
        /// Clears the placeholder on the first click and switches to black text. Text that differs
        /// from the placeholder is left alone.
        /// </summary>
        private void txtDescription_Click(object sender, EventArgs e)
        {
            if (txtDescription.Text == "Snip Description")
            {
                txtDescription.Text = "";
                txtDescription.ForeColor = Color.Black;
            }
        }

        private void txtTitle_Click(object sender, EventArgs e)
        {
            if (txtTitle.Text == "Snip Title")
            {
                txtTitle.Text = "";
                txtTitle.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Saves the setting and, once a main-host link exists, shows or hides the information
        /// panel and re-anchors the window to the bottom-right corner. The setting also stops
        /// timer_Elapsed from closing the window.
        /// </summary>
        private void chkSnipInformation_CheckedChanged(object sender, EventArgs e)
        {
            if (startComplete == false) { return; }
            if (chkSnipInformation.Checked == true)
            {
                showInformationPanel = true;
                Settings.Default.showInformationPanel = showInformationPanel;
                Settings.Default.Save();
                if (txtImgHostrLink.Text != "")
                {
                    panelInformation.Visible = true;
                    // Showing the panel adds its height to the window. The same bottom-right
                    // calculation as in upload keeps the window on screen.
                    this.Height += panelInformation.Height;
                    Rectangle screenArea = Screen.GetWorkingArea(this);
                    int height = screenArea.Bottom - Size.Height - 10;
                    int width = screenArea.Right - Size.Width - 10;
                    Location = new Point(width, height);
                    panelInformation.BringToFront();
                }
            }
            if (chkSnipInformation.Checked == false)
            {
                showInformationPanel = false;
                Settings.Default.showInformationPanel = showInformationPanel;
                Settings.Default.Save();
                if (txtImgHostrLink.Text != "")
                {
                    panelInformation.Visible = false;
                    // Hiding the panel sets a fixed window height instead of subtracting the panel
                    // height.
                    this.Height = 108;
                    Rectangle screenArea = Screen.GetWorkingArea(this);
                    int height = screenArea.Bottom - Size.Height - 10;
                    int width = screenArea.Right - Size.Width - 10;
                    Location = new Point(width, height);
                }
            }
        }

        /// <summary>
        /// Sends the title and description for the uploaded snip to the main host, keyed by the
        /// link. It needs a saved API key, and if the key is missing it opens the settings dialog.
        /// </summary>
        private async void btnSave_Click(object sender, EventArgs e)
        {
            if (Settings.Default.apiKey == "")
            {
                MessageBox.Show("Please login and try again.");
                try
                {
                    // If the settings dialog returns Cancel, the settings are reloaded. Either
                    // way, the save stops here and has to be started again.
                    frmSettings frm = new frmSettings(license, 5, 0);
                    if (DialogResult.Cancel == frm.ShowDialog())
                    {
                        LoadSettings();
                    }
                }
                catch (Exception ex) { Console.WriteLine(ex.ToString()); }
                return;
            }
            if (txtImgHostrLink.Text == "")
            {
                MessageBox.Show("No snip was uploaded.");
                return;
            }
            string snipkey = "";
            // The key is the link with the configured base URL removed. A link that is the base
            // followed by "abc" gives "abc", and a link equal to the base gives "", which is
            // rejected below.
            snipkey = txtImgHostrLink.Text.Replace(Settings.Default.imgHostrUrl, "");
            if (snipkey == "")
            {
                MessageBox.Show("Snip not found.");
                return;
            }
            // Only empty fields are rejected. The placeholder texts are not empty, so they pass
            // these checks.
            if (txtTitle.Text == "")
            {
                MessageBox.Show("Title is empty.");
                return;
            }
            if (txtDescription.Text == "")
            {
                MessageBox.Show("Description is empty.");
                return;
            }
            string title = txtTitle.Text;
            string description = txtDescription.Text;
            Dictionary<bool, string> response = new Dictionary<bool, string>();
            // This handler already runs on the UI thread, so Invoke runs the delegate at once.
            this.Invoke((MethodInvoker)delegate
            {
                lblDetailsStatus.Text = "Saving....";

            });
            fst fst = new fst();
            response = await fst.UploadInformation(title, description, snipkey);
            if (response.First().Key == true)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    lblDetailsStatus.Text = "Saved";
                });
            }
            else
            {
                try
                {
                    // A failure reply is parsed as JSON, and its error field is shown. If parsing
                    // throws, a generic failure text is shown instead.
                    Root root = JsonConvert.DeserializeObject<Root>(response.First().Value);
                    string message = root.error;
                    this.Invoke((MethodInvoker)delegate
                    {
                        lblDetailsStatus.Text = message;
                    });
                }
                catch (Exception)
                {
                    this.Invoke((MethodInvoker)delegate
                    {
                        lblDetailsStatus.Text = "Failed, please try again.";
                    });
                }
            }
        }

        /// <summary>
        /// Copies the Imgur link using the same empty-link guard and silent failure as the other
        /// copy handlers.
        /// </summary>
        private void copyImgurLinkToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (imgurLink == "") { return; }
                Clipboard.SetText(imgurLink);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Handles the Open split button's main part. It opens the main-host link only when that
        /// link is an absolute http or https URL, then closes the window.
        /// </summary>
        private void splitButton1_Click(object sender, EventArgs e)
        {
            try
            {
                if (IsWebUrl(txtImgHostrLink.Text)) { Information.Open(txtImgHostrLink.Text); Close(); }
            }
            catch { }
        }

        /// <summary>
        /// FTP and WebRequest links are opened whenever they are non-empty, so non-http schemes
        /// reach Information.Open. The other open handlers require IsWebUrl.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                if (ftpLink == "") { return; }
                Information.Open(ftpLink);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Opens the Dropbox link only when it is an absolute http or https URL.
        /// </summary>
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            try
            {
                if (!IsWebUrl(dropboxLink)) { return; }
                Information.Open(dropboxLink);
            }
            catch (Exception)
            {
            }
        }

        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            try
            {
                if (!IsWebUrl(googledriveLink)) { return; }
                Information.Open(googledriveLink);
            }
            catch (Exception)
            {
            }
        }

        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            try
            {
                if (!IsWebUrl(onedriveLink)) { return; }
                Information.Open(onedriveLink);
            }
            catch (Exception)
            {
            }
        }

        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
            try
            {
                if (!IsWebUrl(s3Link)) { return; }
                Information.Open(s3Link);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Opens the WebRequest link whenever it is non-empty.
        /// </summary>
        private void toolStripMenuItem6_Click(object sender, EventArgs e)
        {
            try
            {
                if (webrequestLink == "") { return; }
                Information.Open(webrequestLink);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Opens the main-host link from the open menu, checked with IsWebUrl.
        /// </summary>
        private void toolStripMenuItem7_Click(object sender, EventArgs e)
        {
            try
            {
                if (!IsWebUrl(fstLink)) { return; }
                Information.Open(fstLink);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Handles the Copy split button's main part. It copies the main-host link, closes the
        /// window and then shows the flash message.
        /// </summary>
        private void splitButton2_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtImgHostrLink.Text != "") { Clipboard.SetText(txtImgHostrLink.Text); Close(); frmFlashMessage f = new frmFlashMessage("Snip link copied to clipboard."); f.Show(); }
            }
            catch { }
        }

        private void toolStripMenuItem8_Click(object sender, EventArgs e)
        {
            try
            {
                if (!IsWebUrl(imgurLink)) { return; }
                Information.Open(imgurLink);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Invoke throws on a control that has no window handle yet. Creating the handle here means
        /// workers can marshal to this form even before it is shown.
        /// </summary>
        private void Create_Handle()
        {
            if (!this.IsHandleCreated)
            {
                this.CreateHandle();
            }
        }

        private static bool IsWebUrl(string link)
        {
            Uri uri;
            return Uri.TryCreate(link, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
        }

        /// <summary>
        /// Opens the Flickr link only when it is an absolute http or https URL.
        /// </summary>
        private void OpenFlickrLinkToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (!IsWebUrl(flickrLink)) { return; }
                Information.Open(flickrLink);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Copies the Flickr link. An empty link or a clipboard failure does nothing.
        /// </summary>
        private void CopyFlickrLinkToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (flickrLink == "") { return; }
                Clipboard.SetText(flickrLink);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Copies the ImageShack link. An empty link or a clipboard failure does nothing.
        /// </summary>
        private void CopyImageShackLinkToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (imageShackLink == "") { return; }
                Clipboard.SetText(imageShackLink);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Opens the ImageShack link only when it is an absolute http or https URL.
        /// </summary>
        private void OpenImageShackLinkToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (!IsWebUrl(imageShackLink)) { return; }
                Information.Open(imageShackLink);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Copies the ImgBB link. An empty link or a clipboard failure does nothing.
        /// </summary>
        private void CopyImgBBLinkToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (imgBBLink == "") { return; }
                Clipboard.SetText(imgBBLink);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Opens the ImgBB link only when it is an absolute http or https URL.
        /// </summary>
        private void OpenImgBBLinkToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (!IsWebUrl(imgBBLink)) { return; }
                Information.Open(imgBBLink);
            }
            catch (Exception)
            {
            }
        }
    }
}
