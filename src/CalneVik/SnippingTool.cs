/*
 * Handles the snipping form's keyboard, toolbar and closing paths. ProcessCmdKey maps Ctrl and
 * Ctrl+Shift shortcuts onto tool selection and actions, and the Ctrl+S branch and saveSnip turn
 * the edited selection into a file. Both save paths first call exitDrawingMode, then let frmCopy
 * render the shape list onto the untouched capture, and they replace the shared snip field only
 * when that dialog returns OK. dummy hands snip to the upload, OCR, frame, collage or print
 * handlers on the form's thread and then closes the form as OK. SnippingTool_Load runs
 * LoadSettings before any capture mode starts, because LoadSettings builds textEntry, which the
 * key handlers and exitDrawingMode use.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Diagnostics;
using Free_Snipipng_Tool.Classes;
using CalneVik.Classes;
using Activatar;
using Vip.Notification;

namespace CalneVik
{
    public partial class SnippingTool : Form
    {
        /// <summary>
        /// Handled shortcuts return false, so the key is not marked as consumed. Escape and
        /// unmatched keys fall through to base.ProcessCmdKey. Each test compares the whole key
        /// value, modifiers included, so Ctrl+Shift+R (rectangle) and Ctrl+R (collage) never match
        /// each other, and neither do Ctrl+Shift+C (circle) and Ctrl+C (copy).
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape cancels the snip: the current tool is cleared and the form closes with
            // DialogResult.Cancel, the same steps btnExit_Click takes.
            if (keyData == Keys.Escape)
            {

                // The background notice shows for 5000 ms, and only when the showNotifications
                // setting is on.
                if (CalneVik.Properties.Settings.Default.showNotifications)
                {
                    Alert.ShowCustom("To take more snips, the app runs in background.  (Stop these notifications in settings)", 5000, null, System.Drawing.Color.FromArgb(31, 31, 31));
                }

                currentshape = Free_Snipipng_Tool.Classes.ShapesTypes.ShapeTypes.None;

                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            else if (keyData == (Keys.P | Keys.Shift | Keys.Control))
            {
                pen();
                return false;
            }
            else if (keyData == (Keys.H | Keys.Shift | Keys.Control))
            {
                highlighter();
                return false;
            }
            else if (keyData == (Keys.A | Keys.Shift | Keys.Control))
            {
                arrow();
                return false;
            }
            else if (keyData == (Keys.L | Keys.Shift | Keys.Control))
            {
                line();
                return false;
            }
            else if (keyData == (Keys.C | Keys.Shift | Keys.Control))
            {
                circle();
                return false;
            }
            else if (keyData == (Keys.N | Keys.Shift | Keys.Control))
            {
                number();
                return false;
            }
            else if (keyData == (Keys.R | Keys.Shift | Keys.Control))
            {
                rectangle(false);
                return false;
            }
            else if (keyData == (Keys.T | Keys.Shift | Keys.Control))
            {
                text();
                return false;
            }
            else if (keyData == (Keys.U | Keys.Control))
            {
                upload();
                return false;
            }
            else if (keyData == (Keys.G | Keys.Control))
            {
                addtogiframes();
                return false;
            }
            else if (keyData == (Keys.R | Keys.Control))
            {
                addtocollage();
                return false;
            }
            else if (keyData == (Keys.Z | Keys.Control))
            {
                undo();
                return false;
            }
            else if (keyData == (Keys.Y | Keys.Control))
            {
                redo();
                return false;
            }
            else if (keyData == (Keys.O | Keys.Control))
            {
                settings();
                return false;
            }
            else if (keyData == (Keys.E | Keys.Control))
            {
                // Ctrl+E leaves drawing mode and also closes the form; the save paths call
                // exitDrawingMode(false) instead, so the form stays up while the image is
                // rendered.
                exitDrawingMode(true);
                return false;
            }
            else if (keyData == (Keys.F | Keys.Control))
            {
                fullscreen();
                return false;
            }
            else if (keyData == (Keys.C | Keys.Control))
            {
                copy();
                return false;
            }
            else if (keyData == (Keys.P | Keys.Control))
            {
                print();
                return false;
            }
            else if (keyData == (Keys.S | Keys.Control))
            {
                // Leaving drawing mode clears the text entry's current shape and every tool flag
                // before frmCopy renders the image.
                exitDrawingMode(false);

                // frmCopy receives the shape list, the untouched capture, the text entry and the
                // selection rectangle. If it does not return OK, snip keeps whatever image it held
                // before, and the dialog is disposed either way.
                frmCopy frm = new frmCopy(undoactions.lstShape, untouched, textEntry, rcSelect, false, license, true);

                if (DialogResult.OK == frm.ShowDialog())
                {
                    snip = frm.snip; // get edited image
                }
                frm.Dispose();

                // bmp1 is taken before the null test below, so it is null whenever snip is.
                Bitmap bmp1 = (Bitmap)snip;

                // A null snip (a selection with no area) skips the save, but the window still
                // closes as OK.
                if (snip == null)
                {
                    this.DialogResult = DialogResult.OK;
                    return false;
                }

                // The form is hidden before the file is written; this branch sets DialogResult but
                // never calls Close itself.
                this.Hide();

                // The name is built from the filename format and the saveAs extension.
                // outputFolder is joined by plain concatenation, so it must already end with a
                // path separator for the file to land inside that folder.
                fileName = FileNameHelper.uniqueName(saveAs, license, filenameFormat);

                filePath = outputFolder + fileName;
                filePath = FileNameHelper.getNextFileName(filePath);

                // Any extension not listed falls through to JPEG. PDF, like Save As, needs an
                // activated or trial licence.
                switch (saveAs)
                {
                    case ".bmp":
                        bmp1.Save(filePath, ImageFormat.Bmp);
                        break;
                    case ".jpg":
                        bmp1.Save(filePath, ImageFormat.Jpeg);
                        break;
                    case ".gif":
                        bmp1.Save(filePath, ImageFormat.Gif);
                        break;
                    case ".tiff":
                        bmp1.Save(filePath, ImageFormat.Tiff);
                        break;
                    case ".png":
                        bmp1.Save(filePath, ImageFormat.Png);
                        break;
                    case ".pdf":
                        // Without an activated or trial licence, the method returns before writing
                        // anything and before setting DialogResult. The form therefore stays open
                        // after the message and the info page.
                        if (license.Status != LicenseStatus.Activated && license.Status != LicenseStatus.Trial)
                        {
                            frmMessage frm1 = new frmMessage("Pro Feature!\nActivate your app to use this feature.\nMore info in Settings->About");
                            frm1.ShowDialog();
                            Information.Open("https://capture-app.example/post/save-snip-screenshots-as-pdf");
                            return false;
                        }
                        // PDF output goes through ExportImage.AsPDF rather than Image.Save.
                        new ExportImage().AsPDF(bmp1, filePath);
                        break;
                    default:
                        bmp1.Save(filePath, ImageFormat.Jpeg);
                        break;
                }

                // Explorer's /select switch opens the folder with the new file highlighted. The
                // path is quoted so a path with spaces stays one argument. This runs only when the
                // file exists and openFileLocation is set.
                if (File.Exists(filePath) && openFileLocation)
                {
                    string args = "/select, \"" + filePath + "\"";
                    System.Diagnostics.Process.Start("explorer.exe", args);
                }

                this.DialogResult = DialogResult.OK;
                return false;
            }
            else if (keyData == (Keys.D | Keys.Control))
            {
                // Ctrl+D goes to the Save As flow, which asks for a path instead of building one
                // from the filename format.
                saveSnip();
                return false;
            }
            else
            {
                // In text mode, any key not matched above goes to textEntry.HandleKeyDown before
                // the base handling, so editing keys reach the text being typed.
                if (currentshape == Free_Snipipng_Tool.Classes.ShapesTypes.ShapeTypes.Text)
                {
                    textEntry.HandleKeyDown(keyData);
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Renders the edited snip the same way as the Ctrl+S branch, then asks for a path with a
        /// SaveFileDialog. The format is chosen from the extension the user picks, not from the
        /// saveAs setting. The form closes as OK whether the user saves or cancels the dialog; only
        /// the unlicensed PDF case returns early and leaves it open.
        /// </summary>
        private void saveSnip()
        {
            exitDrawingMode(false);

            Show_Warning();

            frmCopy frm = new frmCopy(undoactions.lstShape, untouched, textEntry, rcSelect, false, license, true);


            if (DialogResult.OK == frm.ShowDialog())
            {
                snip = frm.snip;
            }
            frm.Dispose();

            Bitmap bmp1 = (Bitmap)snip;

            this.Hide();

            // A new SaveFileDialog is created on each call and kept in the sfd field.
            sfd = new SaveFileDialog();

            var filter = "";

            // The configured format is listed first, so it is the preselected file type, because
            // FilterIndex starts at 1. For saveAs ".gif" the list opens with gif and the other
            // formats follow. An unknown saveAs puts png first.
            switch (saveAs)
            {
                case ".bmp":
                    filter += "bmp files (*.bmp)|*.bmp|png files (*.png)|*.png|jpg files (*.jpg)|*.jpg|gif files (*.gif)|*.gif|tiff files (*.tiff)|*.tiff|pdf files (*.pdf)|*.pdf";
                    break;
                case ".jpg":
                    filter += "jpg files (*.jpg)|*.jpg|bmp files (*.bmp)|*.bmp|png files (*.png)|*.png|gif files (*.gif)|*.gif|tiff files (*.tiff)|*.tiff|pdf files (*.pdf)|*.pdf";
                    break;
                case ".gif":
                    filter += "gif files (*.gif)|*.gif|bmp files (*.bmp)|*.bmp|png files (*.png)|*.png|jpg files (*.jpg)|*.jpg|tiff files (*.tiff)|*.tiff|pdf files (*.pdf)|*.pdf";
                    break;
                case ".tiff":
                    filter += "tiff files (*.tiff)|*.tiff|bmp files (*.bmp)|*.bmp|png files (*.png)|*.png|jpg files (*.jpg)|*.jpg|gif files (*.gif)|*.gif|pdf files (*.pdf)|*.pdf";
                    break;
                case ".png":
                    filter += "png files (*.png)|*.png|bmp files (*.bmp)|*.bmp|jpg files (*.jpg)|*.jpg|gif files (*.gif)|*.gif|tiff files (*.tiff)|*.tiff|pdf files (*.pdf)|*.pdf";
                    break;
                case ".pdf":
                    filter += "pdf files (*.pdf)|*.pdf|bmp files (*.bmp)|*.bmp|png files (*.png)|*.png|jpg files (*.jpg)|*.jpg|gif files (*.gif)|*.gif|tiff files (*.tiff)|*.tiff";
                    break;
                default:
                    filter += "png files (*.png)|*.png|jpg files (*.jpg)|*.jpg|gif files (*.gif)|*.gif|bmp files (*.bmp)|*.bmp|tiff files (*.tiff)|*.tiff|pdf files (*.pdf)|*.pdf";
                    break;
            }

            sfd.Filter = filter;

            // The folder is read from settings again here. An empty value falls back to
            // outputFolder; any other value reuses the last Save As folder.
            saveAsFolder = CalneVik.Properties.Settings.Default.saveAsFolder;

            if (saveAsFolder == "")
            {
                sfd.InitialDirectory = outputFolder;
            }
            else
            {
                sfd.InitialDirectory = saveAsFolder;
            }


            // A null snip skips the dialog and the save, and the window closes as OK below.
            if (snip != null && DialogResult.OK == sfd.ShowDialog())
            {
                filePath = sfd.FileName;
                // The extension comes from the chosen file name, so typing "shot.bmp" while the
                // png filter is selected still writes a BMP.
                extension = Path.GetExtension(filePath);

                // The chosen folder is stored and saved to settings before the image is written,
                // so the next Save As dialog opens there even if the write below throws.
                saveAsFolder = Path.GetDirectoryName(filePath);
                CalneVik.Properties.Settings.Default.saveAsFolder = saveAsFolder;
                CalneVik.Properties.Settings.Default.Save();

                // The extension is matched in lower case, so "a.PNG" is written as PNG. Any other
                // extension, "a.jpeg" included, falls to the default and is written as JPEG.
                switch (extension.ToLower())
                {
                    case ".bmp":
                        bmp1.Save(filePath, ImageFormat.Bmp);
                        break;
                    case ".jpg":
                        bmp1.Save(filePath, ImageFormat.Jpeg);
                        break;
                    case ".gif":
                        bmp1.Save(filePath, ImageFormat.Gif);
                        break;
                    case ".tiff":
                        bmp1.Save(filePath, ImageFormat.Tiff);
                        break;
                    case ".png":
                        bmp1.Save(filePath, ImageFormat.Png);
                        break;
                    case ".pdf":
                        // Unlicensed PDF saving returns here without writing the file and without
                        // closing the form; the folder has already been remembered above.
                        if (license.Status != LicenseStatus.Activated && license.Status != LicenseStatus.Trial)
                        {
                            frmMessage frm1 = new frmMessage("Pro Feature!\nActivate your app to use this feature.\nMore info in Settings->About");
                            frm1.ShowDialog();
                            Information.Open("https://capture-app.example/post/save-snip-screenshots-as-pdf");
                            return;
                        }

                        ExportImage exportImage = new ExportImage();
                        exportImage.AsPDF(bmp1, filePath);
                        break;
                    default:
                        bmp1.Save(filePath, ImageFormat.Jpeg);
                        break;
                }

                if (File.Exists(filePath) && openFileLocation)
                {
                    string args = "/select, \"" + filePath + "\"";
                    System.Diagnostics.Process.Start("explorer.exe", args);
                }
            }
            // Reaching this point closes the form as OK, including when the user cancelled the
            // save dialog.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Records a page view, then hides the Go Pro button and stops timer1 for activated or
        /// trial licences. Next come the cursor files and the settings, then an optional restore,
        /// and finally at most one capture mode.
        /// </summary>
        private void SnippingTool_Load(object sender, EventArgs e)
        {
            Track.Action(new Page
            {
                hostname = "capture-app.example",
                docpath = "/snip",
                doctitle = "Snip"
            });


            if (license.Status == LicenseStatus.Activated || license.Status == LicenseStatus.Trial)
            {
                btnGoPro.Visible = false;
                timer1.Enabled = false;
                timer1.Stop();
            }

            // LoadImage with type 2 loads a cursor. Width and height of 0 keep the size stored in
            // the file. The .cur files are read from the application's start folder.
            penCursor = LoadImage(IntPtr.Zero, Application.StartupPath + "\\pen.cur", 2, 0, 0, LR_LOADFROMFILE);
            highlighterCursor = LoadImage(IntPtr.Zero, Application.StartupPath + "\\highlight.cur", 2, 0, 0, LR_LOADFROMFILE);

            // LoadSettings creates textEntry and applies the line size, so it must run before
            // restore or any capture mode that draws or handles keys.
            LoadSettings();

            this.Activate();

            if (restoreSnip)
            {
                restore();
            }

            // Only one capture mode starts. Full screen wins over a custom width and height, which
            // in turn wins over the shortcut variant; each earlier mode returns before the later
            // checks run.
            if (customFullScreenActive)
            {
                fullscreen();
                return;
            }

            if (customWxHActive)
            {
                customWxH(customW, customH, customX, customY);
                return;
            }

            if (fromShortcut)
            {
                customWxHShortcut(customW, customH, customX, customY);
            }
        }

        /// <summary>
        /// Runs the action named by service once the snip is ready. Every branch goes through
        /// Invoke, so it may be called from a worker thread: the work runs on the form's thread
        /// while the caller waits. Each branch skips its handler when snip is null, but still
        /// clears the tool and closes the form as OK.
        /// </summary>
        void dummy(string service = "")
        {
            if (service == "")
            {
                // An empty service string opens frmUpload with empty service and mode arguments,
                // which is the plain upload case.
                this.Invoke(new MethodInvoker(() =>
                {
                    this.Invalidate();

                    if (snip != null)
                    {
                        frmUpload frmUpload = new frmUpload(snip, "", license, "");
                        frmUpload.Show();
                    }

                    currentshape = Free_Snipipng_Tool.Classes.ShapesTypes.ShapeTypes.None;
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }));
            }
            else if (service == "ocr")
            {
                // The fourth frmUpload argument selects the mode; here it is "ocr", with an empty
                // service argument.
                this.Invoke(new MethodInvoker(() =>
                {
                    this.Invalidate();

                    if (snip != null)
                    {
                        frmUpload frmUpload = new frmUpload(snip, "", license, "ocr");
                        frmUpload.Show();
                    }


                    currentshape = Free_Snipipng_Tool.Classes.ShapesTypes.ShapeTypes.None;
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }));
            }
            else if (service == "searchbyimage:google")
            {
                // The two search-by-image branches differ only in the mode string they pass to
                // frmUpload.
                this.Invoke(new MethodInvoker(() =>
                {
                    this.Invalidate();

                    if (snip != null)
                    {
                        frmUpload frmUpload = new frmUpload(snip, "", license, "searchbyimage:google");
                        frmUpload.Show();
                    }


                    currentshape = Free_Snipipng_Tool.Classes.ShapesTypes.ShapeTypes.None;
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }));
            }
            else if (service == "searchbyimage:amazon")
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    this.Invalidate();

                    if (snip != null)
                    {
                        frmUpload frmUpload = new frmUpload(snip, "", license, "searchbyimage:amazon");
                        frmUpload.Show();
                    }

                    currentshape = Free_Snipipng_Tool.Classes.ShapesTypes.ShapeTypes.None;
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }));
            }
            else if (service == "addtogiframes")
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    this.Invalidate();

                    if (snip != null)
                    {
                        // The snip is written to a temp PNG with a Guid name, so repeated adds
                        // never overwrite each other. That path is what ProcessAddFrame receives.
                        String tempFilename = Path.GetTempPath() + Guid.NewGuid().ToString() + ".png";
                        snip.Save(tempFilename, ImageFormat.Png);

                        ProcessAddFrame.HandleAction(tempFilename);
                    }

                    currentshape = Free_Snipipng_Tool.Classes.ShapesTypes.ShapeTypes.None;
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }));
            }
            else if (service == "addtocollage")
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    this.Invalidate();

                    if (snip != null)
                    {
                        // This branch mirrors the frame branch, except the temp file goes to
                        // ProcessAddCollage.
                        String tempFilename = Path.GetTempPath() + Guid.NewGuid().ToString() + ".png";
                        snip.Save(tempFilename, ImageFormat.Png);

                        ProcessAddCollage.HandleAction(tempFilename);
                    }

                    currentshape = Free_Snipipng_Tool.Classes.ShapesTypes.ShapeTypes.None;
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }));
            }
            else if (service == "print")
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    this.Invalidate();

                    if (snip != null)
                    {
                        // The watermark applies only with an activated or trial licence and the
                        // watermark setting on. Otherwise the else branch prints the snip
                        // unchanged.
                        if ((license.Status == LicenseStatus.Activated || license.Status == LicenseStatus.Trial) && CalneVik.Properties.Settings.Default.watermark)
                        {

                            // A failure here, such as a bad watermark file or the print verb
                            // failing, is shown to the user. The window still closes afterwards.
                            try
                            {
                                // Watermarker works from file paths, so the snip is first written
                                // to a temp file.
                                string originalFilename = Path.GetTempPath() + Guid.NewGuid().ToString() + ".png";
                                snip.Save(originalFilename);
                                string watermarkFilename = CalneVik.Properties.Settings.Default.watermark_image;

                                // If either file is missing, the snip is printed without a watermark.
                                if (File.Exists(originalFilename) && File.Exists(watermarkFilename))
                                {
                                    WatermarkOptions options = new WatermarkOptions();
                                    // The stored integer position is cast straight to
                                    // WatermarkPosition, and the offset is built from two separate
                                    // settings.
                                    options.Position = (WatermarkPosition)CalneVik.Properties.Settings.Default.watermark_position;
                                    options.Offset = new Point(CalneVik.Properties.Settings.Default.watermark_offsetX, CalneVik.Properties.Settings.Default.watermark_offsetY);
                                    options.Opacity = CalneVik.Properties.Settings.Default.watermark_opacity;
                                    options.RoundedCorner = CalneVik.Properties.Settings.Default.watermark_round;
                                    options.DisplayBackground = CalneVik.Properties.Settings.Default.watermark_background;

                                    Image image = new Classes.Watermarker().CreateWatermark(originalFilename, watermarkFilename, options);
                                    // snip now holds the watermarked image, so both the printed
                                    // file and any later use of the field carry the mark.
                                    snip = image;
                                }

                                String tempFilename1 = Path.GetTempPath() + Guid.NewGuid().ToString() + ".png";
                                snip.Save(tempFilename1, ImageFormat.Png);

                                // The shell's Print verb on the PNG hands printing to the program
                                // the system associates with that file type; Information.Open
                                // starts it.
                                Process p = new Process();
                                p.StartInfo = new ProcessStartInfo()
                                {
                                    FileName = tempFilename1,
                                    Verb = "Print"
                                };
                                Information.Open(p.StartInfo);
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(this, ex.Message, "Print");
                            }
                        }
                        else
                        {
                            String tempFilename = Path.GetTempPath() + Guid.NewGuid().ToString() + ".png";
                            snip.Save(tempFilename, ImageFormat.Png);

                            Process p = new Process();
                            p.StartInfo = new ProcessStartInfo()
                            {
                                FileName = tempFilename,
                                Verb = "Print"
                            };
                            Information.Open(p.StartInfo);
                        }
                    }

                    currentshape = Free_Snipipng_Tool.Classes.ShapesTypes.ShapeTypes.None;
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }));
            }
            else
            {
                // Any other service string goes to frmUpload as the service argument, with an
                // empty mode.
                this.Invoke(new MethodInvoker(() =>
                {
                    this.Invalidate();

                    if (snip != null)
                    {
                        frmUpload frmUpload = new frmUpload(snip, service, license, "");
                        frmUpload.Show();
                    }
                    

                    currentshape = Free_Snipipng_Tool.Classes.ShapesTypes.ShapeTypes.None;
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }));
            }
        }

        /// <summary>
        /// Turns off blur, clears the text entry's current shape, stops drawing, and resets every
        /// tool flag and currentshape to None. With close set, it also shuts the form.
        /// </summary>
        private void exitDrawingMode(bool close = false)
        {
            exitBlur();
            textEntry.ClearCurrentShape();
            draw = false;

            penSelected = false;
            highlighterSelected = false;
            lineSelected = false;
            circleSelected = false;
            rectangleSquareSelected = false;
            arrowSelected = false;
            textModeSelected = false;
            colorPickerSelected = false;
            clipartSelected = false;
            numberSelected = false;

            currentshape = Free_Snipipng_Tool.Classes.ShapesTypes.ShapeTypes.None;

            

            if (close)
            {
                Close();
            }
        }

        private void toolStrip1_MouseHover(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Only the tool name "Pen" with state true changes anything: it selects the pen and clears
        /// the highlighter and rectangle flags. Any other name, or a false state, leaves every flag
        /// as it was.
        /// </summary>
        private void toggle(string tool, bool state)
        {
            if (tool == "Pen")
            {
                if (state == true)
                {
                    penSelected = true;
                    highlighterSelected = false;
                    rectangleSelected = false;
                }
            }
        }

        /// <summary>
        /// Fills the date and time tokens of filenameFormat from DateTime.Now, replaces {random}
        /// with 20 random characters, and appends the extension in lower case. For example,
        /// "Snip_{HH}{mm}" at 14:05 with ".PNG" gives "Snip_1405.png". Text in braces that matches
        /// no token stays in the name unchanged.
        /// </summary>
        public static string uniqueName(string extension, string filenameFormat)
        {
            return filenameFormat
                .Replace("{yyyyMMddHHmmss}", DateTime.Now.ToString("yyyyMMddHHmmss"))
                .Replace("{yyyy}", DateTime.Now.ToString("yyyy"))
                .Replace("{MM}", DateTime.Now.ToString("MM"))
                .Replace("{dd}", DateTime.Now.ToString("dd"))
                .Replace("{HH}", DateTime.Now.ToString("HH"))
                .Replace("{mm}", DateTime.Now.ToString("mm"))
                .Replace("{ss}", DateTime.Now.ToString("ss"))
                .Replace("{random}", randomString(20)) + extension.ToLower();
        }

        /// <summary>
        /// Builds length characters, each picked from 26 capital letters and 10 digits, using a new
        /// Random on every call. Length 20 gives 20 characters drawn from those 36.
        /// </summary>
        private static string randomString(int length)
        {
            const string chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
            Random random = new Random();
            return new string(Enumerable.Repeat(chars, length).Select(s => s[random.Next(s.Length)]).ToArray());
        }

        /// <summary>
        /// Waits 250 ms without blocking the UI thread; an awaiting caller resumes afterwards.
        /// </summary>
        private async Task DelayAction()
        {


            await Task.Delay(250);

        }

        /// <summary>
        /// Copies the screen area under croprect into a new bitmap, which the caller owns and must
        /// dispose. The source point is croprect's position minus the control's Location: a 200x80
        /// rect at (100,50) on a control at (10,20) copies the 200x80 block starting at screen
        /// point (90,30).
        /// </summary>
        public static Image CaptureResult(Control ctrl, Rectangle croprect)
        {
            Rectangle rect = croprect;
            ctrl.PointToScreen(rect.Location);
            Bitmap btm = new Bitmap(rect.Width, rect.Height);
            using (Graphics g = Graphics.FromImage(btm))
            {
                g.CopyFromScreen(new Point(croprect.X - ctrl.Location.X, croprect.Y - ctrl.Location.Y),
                                 Point.Empty, rect.Size);
            }
            return btm;
        }

        /// <summary>
        /// A set handleControlKey swallows exactly one key press and then resets itself. In text
        /// mode, characters go to textEntry. Otherwise the first Space press sends a
        /// left-button-down event, and spacePressed stops auto-repeat from sending more until
        /// eKeyUp.
        /// </summary>
        private void SnippingTool_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (handleControlKey)
            {
                handleControlKey = false;
                return;
            }

            if (currentshape == Free_Snipipng_Tool.Classes.ShapesTypes.ShapeTypes.Text)
            {
                textEntry.HandleKeyPress(e);
            }
            else if (e.KeyChar == ' ' && spacePressed == false)
            {
                spacePressed = true;
                spaceUpped = false;
                MouseOperations.MouseEvent(MouseOperations.MouseEventFlags.LeftDown);
            }
        }

        /// <summary>
        /// Releasing Space outside text mode sends the matching left-button-up and stops drawing.
        /// It also resets the space flags, so the next press can send another button-down.
        /// </summary>
        private void eKeyUp(object sender, KeyEventArgs e)
        {
            if (currentshape != Free_Snipipng_Tool.Classes.ShapesTypes.ShapeTypes.Text)
            {
                if (e.KeyCode == Keys.Space && spacePressed == true)
                {
                    MouseOperations.MouseEvent(MouseOperations.MouseEventFlags.LeftUp);
                    draw = false;
                    spacePressed = false;
                    spaceUpped = true;
                }
            }
        }

        /// <summary>
        /// Copies saved settings into fields, creates a new textEntry with the saved font, applies
        /// the line size, then sizes and hides toolbar buttons. Everything runs inside one try with
        /// an empty catch, so an exception quietly skips the remaining steps and later fields keep
        /// their earlier values.
        /// </summary>
        private void LoadSettings()
        {
            try
            {
                saveAsFolder = CalneVik.Properties.Settings.Default.saveAsFolder;
                saveAs = CalneVik.Properties.Settings.Default.saveAs;
                outputFolder = CalneVik.Properties.Settings.Default.outputFolder;
                showSaveFileOption = CalneVik.Properties.Settings.Default.showSaveAsOption;
                openFileLocation = CalneVik.Properties.Settings.Default.openFileLocation;
                optemizeImages = CalneVik.Properties.Settings.Default.optemizeImages;
                delay = CalneVik.Properties.Settings.Default.delay;
                uploadAuto = CalneVik.Properties.Settings.Default.uploadAuto;
                uploadManual = CalneVik.Properties.Settings.Default.uploadManual;
                filenameFormat = CalneVik.Properties.Settings.Default.filenameFormat;
                lineSize = CalneVik.Properties.Settings.Default.lineSize;
                textEntryFont = CalneVik.Properties.Settings.Default.font;
                // A new TextEntry replaces any earlier one each time settings load, using the font
                // read just above.
                textEntry = new TextEntry(this, textEntryFont);
                this.lineSize = CalneVik.Properties.Settings.Default.lineSize;
                this.blurStrength = CalneVik.Properties.Settings.Default.blurStrength;
                SetLineSize(this.lineSize);
                ftpUpload = CalneVik.Properties.Settings.Default.ftpUpload;
                ftpAddress = CalneVik.Properties.Settings.Default.ftpAddress;
                ftpUsername = CalneVik.Properties.Settings.Default.ftpUsername;
                ftpPassword = CalneVik.Properties.Settings.Default.ftpPassword;
                ftpFinalUrl = CalneVik.Properties.Settings.Default.ftpFinalUrl;
                saveAs = CalneVik.Properties.Settings.Default.saveAs;
                dropboxUpload = CalneVik.Properties.Settings.Default.dropboxUpload;
                googledriveUpload = CalneVik.Properties.Settings.Default.googledriveUpload;
                 webrequestUpload = CalneVik.Properties.Settings.Default.webrequestUpload;
                s3Upload = CalneVik.Properties.Settings.Default.s3Upload;

                penColor = CalneVik.Properties.Settings.Default.penColor;
                highlighterColor = CalneVik.Properties.Settings.Default.highlighterColor;
                btnColor.BackColor = CalneVik.Properties.Settings.Default.penColor;

                #region toolStrip1_2

                // Layout is suspended and AutoSize turned off while padding and margins are set on
                // each button. Layout then resumes and AutoSize is turned back on.
                toolStrip1.SuspendLayout();
                toolStrip2.SuspendLayout();

                toolStrip1.AutoSize = false;
                toolStrip2.AutoSize = false;

                toolStrip1.ImageScalingSize = new Size(CalneVik.Information.ToolStripIconSize, CalneVik.Information.ToolStripIconSize);
                toolStrip2.ImageScalingSize = new Size(CalneVik.Information.ToolStripIconSize, CalneVik.Information.ToolStripIconSize);

                foreach (var item in toolStrip1.Items.OfType<ToolStripButton>())
                {
                    item.Padding = new Padding(CalneVik.Information.ToolStripIconPadding1, CalneVik.Information.ToolStripIconPadding2, CalneVik.Information.ToolStripIconPadding3, CalneVik.Information.ToolStripIconPadding4);
                    item.Margin = new Padding(CalneVik.Information.ToolStripIconMargin1, CalneVik.Information.ToolStripIconMargin2, CalneVik.Information.ToolStripIconMargin3, CalneVik.Information.ToolStripIconMargin4);
                }

                foreach (var item in toolStrip2.Items.OfType<ToolStripButton>())
                {
                    item.Padding = new Padding(CalneVik.Information.ToolStripIconPadding1, CalneVik.Information.ToolStripIconPadding2, CalneVik.Information.ToolStripIconPadding3, CalneVik.Information.ToolStripIconPadding4);
                    item.Margin = new Padding(CalneVik.Information.ToolStripIconMargin1, CalneVik.Information.ToolStripIconMargin2, CalneVik.Information.ToolStripIconMargin3, CalneVik.Information.ToolStripIconMargin4);
                }

                toolStrip1.ResumeLayout();
                toolStrip2.ResumeLayout();



                toolStrip1.AutoSize = true;
                toolStrip2.AutoSize = true;

                // ToolStrip1Hide is a single string tested with Contains, so any button whose name
                // appears in it is hidden. The same list applies to buttons on both strips and to
                // split buttons on toolStrip2.
                if (CalneVik.Information.ToolStrip1Hide != "")
                {
                    foreach (var item in toolStrip1.Items.OfType<ToolStripButton>())
                    {
                        if (CalneVik.Information.ToolStrip1Hide.Contains(item.Name))
                        {
                            item.Visible = false;
                        }

                    }


                    foreach (var item in toolStrip2.Items.OfType<ToolStripButton>())
                    {
                        if (CalneVik.Information.ToolStrip1Hide.Contains(item.Name))
                        {
                            item.Visible = false;
                        }
                    }

                    foreach (var item in toolStrip2.Items.OfType<ToolStripSplitButton>())
                    {
                        if (CalneVik.Information.ToolStrip1Hide.Contains(item.Name))
                        {
                            item.Visible = false;
                        }
                    }
                }
                #endregion

                //toolbar 2 separators
                bool separator3 = false;
                // Each separator stays visible unless every button of its group is listed as
                // hidden. Hiding only btnUpload and btnCopy, for example, keeps
                // toolStripSeparator3 visible.
                if (!(CalneVik.Information.ToolStrip1Hide.Contains("btnUpload") && CalneVik.Information.ToolStrip1Hide.Contains("btnCopy") && CalneVik.Information.ToolStrip1Hide.Contains("btnSave") && CalneVik.Information.ToolStrip1Hide.Contains("btnDrag") && CalneVik.Information.ToolStrip1Hide.Contains("btnShare")))
                {
                    separator3 = true;
                }
                toolStripSeparator3.Visible = separator3;

                bool separator5 = false;
                if (!(CalneVik.Information.ToolStrip1Hide.Contains("btnScreenRecorder") && CalneVik.Information.ToolStrip1Hide.Contains("btnFullScreen") && CalneVik.Information.ToolStrip1Hide.Contains("btnWxH") && CalneVik.Information.ToolStrip1Hide.Contains("btnGif") && CalneVik.Information.ToolStrip1Hide.Contains("btnCollage") && CalneVik.Information.ToolStrip1Hide.Contains("btnMore")))
                {
                    separator5 = true;
                }
                toolStripSeparator5.Visible = separator5;



                // Each small shortcut button is hidden when its matching main tool button is
                // listed in the hide string.
                if (Information.ToolStrip1Hide.Contains("btnArrow"))
                {
                    tinyButton1.Visible = false;
                }

                if (Information.ToolStrip1Hide.Contains("btnLine"))
                {
                    tinyButton2.Visible = false;
                }

                if (Information.ToolStrip1Hide.Contains("btnCircle"))
                {
                    tinyButton3.Visible = false;
                }

                if (Information.ToolStrip1Hide.Contains("btnRectangleSquare"))
                {
                    tinyButton4.Visible = false;
                }

                if (Information.ToolStrip1Hide.Contains("btnText"))
                {
                    tinyButton5.Visible = false;
                }

            }
            catch
            {

            }
        }

        /// <summary>
        /// The exit button takes the same steps as Escape: the optional notice, the tool cleared,
        /// and the form closed with DialogResult.Cancel.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            if (CalneVik.Properties.Settings.Default.showNotifications)
            {
                Alert.ShowCustom("To take more snips, the app runs in background.  (Stop these notifications in settings)", 5000, null, System.Drawing.Color.FromArgb(31, 31, 31));
            }

            currentshape = Free_Snipipng_Tool.Classes.ShapesTypes.ShapeTypes.None;

            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }


        private void toolStrip2_MouseHover(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        private void btnUndo_Click(object sender, EventArgs e)
        {


            undo();
        }

        private void btnRedo_Click(object sender, EventArgs e)
        {
            redo();
        }

        /// <summary>
        /// Undo first leaves drawing mode and marks currentshape as Undo. When the shape list has
        /// items, one shape is undone per call and the form repaints; the redo button is enabled
        /// once the redo list holds anything.
        /// </summary>
        private void undo()
        {
            exitDrawingMode(false);

            if (currentshape != Free_Snipipng_Tool.Classes.ShapesTypes.ShapeTypes.Undo)
            {
                oldshape = currentshape;
                currentshape = Free_Snipipng_Tool.Classes.ShapesTypes.ShapeTypes.Undo;
            }
            if (undoactions.lstShape.Count > 0)
            {
                undoactions.Undo();
                this.Invalidate();
            }


            if (undoactions.redoShape.Count > 0)
            {
                btnRedo.Enabled = true;
            }
        }

        /// <summary>
        /// Redo moves one shape back, sets currentshape to that shape's type and repaints. The redo
        /// button is disabled whenever the redo list is empty after the call, including when there
        /// was nothing to redo.
        /// </summary>
        private void redo()
        {
            exitDrawingMode(false);

            if (undoactions.redoShape.Count > 0)
            {
                undoactions.Redo();
                currentshape = undoactions.lstShape[undoactions.lstShape.Count - 1].shape;
                this.Invalidate();
            }

            if (undoactions.redoShape.Count <= 0)
            {
                btnRedo.Enabled = false;
            }
        }

        private void btnPen_Click(object sender, EventArgs e)
        {
            pen();
        }

        /// <summary>
        /// Picking the pen ends blur first, then clears every other tool flag so that only the pen
        /// is selected.
        /// </summary>
        private void pen()
        {
            exitBlur();

            penSelected = true;
            highlighterSelected = false;
            lineSelected = false;
            circleSelected = false;
            rectangleSquareSelected = false;
            arrowSelected = false;
            textModeSelected = false;
            colorPickerSelected = false;
            clipartSelected = false;
            numberSelected = false;

            currentshape = Free_Snipipng_Tool.Classes.ShapesTypes.ShapeTypes.Pen;
        }

        private void btnHighlighter_Click(object sender, EventArgs e)
        {
            highlighter();
        }
    }
}
