/*
 * Runs the snipping window's toolbar. Each drawing-tool method clears blur mode, sets one of the
 * ten tool-selection flags and resets the other nine, then records the active shape type in
 * currentshape. Most export actions follow one path: leave drawing mode, render the snip through a
 * modal frmCopy built from undoactions.lstShape, untouched, textEntry and rcSelect, keep its
 * result in snip, then run dummy with an action name on a background thread. Many actions first
 * check license.Status and show a Pro message for any status other than Lifetime or Monthly. User
 * choices such as pen colour and font are written to Properties.Settings.Default and saved
 * straight away.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Threading;
using CalneVik;
using AForge.Controls;
using AForge.Video.DirectShow;
using Free_Snipipng_Tool.Classes;
using System.ServiceModel;
using System.Net.Sockets;
using Screen_Recorder.Classes;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using CalneVik.Classes.Controls;
using System.Diagnostics;
using System.Management;
using Activatar;
using NHotkey;
using CalneVik.Properties;
using CalneVik.Classes;

using Google.Apis.Drive.v3;


namespace CalneVik
{
    public partial class SnippingTool : Form
    {
        /// <summary>
        /// Selects the highlighter. exitBlur runs first so that blur mode and any pending text
        /// shape are cleared before the flags change. highlighterSelected is then the only flag
        /// left true, and currentshape records Highlight as the active shape type.
        /// </summary>
        private void highlighter()
        {
            exitBlur();

            penSelected = false;
            highlighterSelected = true;
            lineSelected = false;
            circleSelected = false;
            rectangleSquareSelected = false;
            arrowSelected = false;
            textModeSelected = false;
            colorPickerSelected = false;
            clipartSelected = false;
            numberSelected = false;

            currentshape = Free_Snipipng_Tool.Classes.ShapesTypes.ShapeTypes.Highlight;
        }


        /// <summary>
        /// Hands off to line(), so the same selection logic can also be run without a click.
        /// </summary>
        private void btnLine_Click(object sender, EventArgs e)
        {
            line();
        }

        /// <summary>
        /// Follows the same pattern as highlighter: clears blur, leaves lineSelected as the only
        /// true flag and sets currentshape to Line. Unlike circle and rectangle, it leaves cLines
        /// as it is.
        /// </summary>
        private void line()
        {
            exitBlur();

            penSelected = false;
            highlighterSelected = false;
            lineSelected = true;
            circleSelected = false;
            rectangleSquareSelected = false;
            arrowSelected = false;
            textModeSelected = false;
            colorPickerSelected = false;
            clipartSelected = false;
            numberSelected = false;

            currentshape = Free_Snipipng_Tool.Classes.ShapesTypes.ShapeTypes.Line;
        }

        private void btnSettings_Click(object sender, EventArgs e)
        {
            settings();
        }
        /// <summary>
        /// Leaves drawing mode, passing false, before the modal settings dialog opens. Settings are
        /// reloaded into the form only when the dialog returns Cancel. Any other result leaves the
        /// current fields as they were.
        /// </summary>
        private void settings()
        {
            exitDrawingMode(false);
            frmSettings settings = new frmSettings(license,0,0);
            if(DialogResult.Cancel == settings.ShowDialog())
            {
                LoadSettings();
            }
     
        }

        private async void btnCopy_Click(object sender, EventArgs e)
        {

            // Records a tracking page view through Track.Action before the copy runs.
            CalneVik.Classes.Track.Action(new CalneVik.Classes.Page() { hostname = "capture-app.example", docpath = "/snip-copy", doctitle = "Snip Copy" });
            copy();
        }

        /// <summary>
        /// Copies the area (x, y, width, height) of source into a new bitmap of exactly width by
        /// height pixels, drawn at its origin. For example, CropImage(img, 10, 20, 100, 50) returns
        /// a 100x50 bitmap holding source columns 10 to 109 and rows 20 to 69. The caller owns the
        /// returned bitmap and must dispose it. A zero or negative width or height makes the Bitmap
        /// constructor throw.
        /// </summary>
        public static Bitmap CropImage(Image source, int x, int y, int width, int height)
        {
            Rectangle rect = new Rectangle(x, y, width, height);


            Bitmap cropped = new Bitmap(rect.Width, rect.Height);
            // The using block disposes only the Graphics; the cropped bitmap stays alive for the
            // caller.
            using (Graphics g = Graphics.FromImage(cropped))
            {
                g.DrawImage(source, new Rectangle(0, 0, cropped.Width, cropped.Height),
                                 rect,
                                 GraphicsUnit.Pixel);
            }
            return cropped;
        }
        /// <summary>
        /// Leaves drawing mode and runs the free-license counter in Show_Warning, whose return
        /// value is ignored here. It then opens frmCopy without a modal dialog, passing true where
        /// the export actions pass false. Finally it reports OK, shows a flash message and closes
        /// this form.
        /// </summary>
        private async void copy()
        {
            exitDrawingMode(false);

            Show_Warning();
            frmCopy reader = new frmCopy(undoactions.lstShape, untouched, textEntry, rcSelect, true, license, true);
            reader.Show();
            // Setting DialogResult tells the caller of a modal ShowDialog that the result is OK.
            // The explicit Close below also closes the form when it was shown without a modal
            // dialog.
            DialogResult = DialogResult.OK;

            CalneVik.Classes.frmFlashMessage msg = new CalneVik.Classes.frmFlashMessage("Snip image copied to clipboard.");
            msg.Show();
            
            this.Close();
        }


        /// <summary>
        /// Paid licenses (Lifetime or Monthly) return false at once and never touch the counter.
        /// For every other status, the stored snipCopyCount is increased and saved. The value read
        /// before the increase decides the outcome: on multiples of 3 the wrapper's Init is called,
        /// the activation form opens without a modal dialog if Init returns 2, and the method
        /// returns true. Stored counts 0, 1, 2, 3 give true, false, false, true.
        /// </summary>
        private bool Show_Warning()
        {
            if (license.Status != LicenseStatus.Lifetime && license.Status != LicenseStatus.Monthly)
            {
                long count = CalneVik.Properties.Settings.Default.snipCopyCount;
                CalneVik.Properties.Settings.Default.snipCopyCount = count + 1;
                CalneVik.Properties.Settings.Default.Save();
                Console.WriteLine(count);
                // The test uses the old value, so a stored count of 0 already triggers the check.
                if (count % 3 == 0)
                {
                    Console.WriteLine(count);
                    int res = BrightDataWrapper.BrightDataWrapper.Init();
                    Console.WriteLine(res);
                    if (res == 2)
                    {
                        frmActivate frm = new frmActivate(new CalneVik.Classes.Get() { App_id = 17, App_title = "CalneVik Pro Features" });
                        frm.Show();
                    }

                    return true;
                }
            }

            return false;
           
        }

        private void btnCircle_Click(object sender, EventArgs e)
        {
            circle();
        }

        /// <summary>
        /// Selects the circle tool with the usual flag reset. It also clears cLines before
        /// switching.
        /// </summary>
        private void circle()
        {
            exitBlur();
            cLines.Clear();

            penSelected = false;
            highlighterSelected = false;
            lineSelected = false;
            circleSelected = true;
            rectangleSquareSelected = false;
            arrowSelected = false;
            textModeSelected = false;
            colorPickerSelected = false;
            clipartSelected = false;
            numberSelected = false;

            currentshape = Free_Snipipng_Tool.Classes.ShapesTypes.ShapeTypes.Circle;
        }

        private void btnRectangleSquare_Click(object sender, EventArgs e)
        {
            rectangle();

        }

        /// <summary>
        /// Turns blur mode off and resets its button. It drops textEntry's current shape, clears
        /// blur, unchecks btnBlur and shows the blur-off icon. Each tool method shown here calls
        /// it, except rectangle when that is asked to skip it.
        /// </summary>
        private void exitBlur()
        {
            textEntry.ClearCurrentShape();
            blur = false;
            btnBlur.Checked = false;
            btnBlur.Image = CalneVik.Properties.Resources.iconfinder_ic_blur_off_48px_352063;
        }

        /// <summary>
        /// When fromBlurButton is true, exitBlur is skipped, so the blur state the caller has just
        /// set stays on while Rectangle becomes the active shape type. Otherwise it behaves like
        /// circle: blur is cleared, cLines is emptied and only rectangleSquareSelected is left
        /// true.
        /// </summary>
        private void rectangle(bool fromBlurButton = false)
        {
            if (!fromBlurButton)
            {
                exitBlur();
            }
            
            cLines.Clear();

            penSelected = false;
            highlighterSelected = false;
            lineSelected = false;
            circleSelected = false;
            rectangleSquareSelected = true;
            arrowSelected = false;
            textModeSelected = false;
            colorPickerSelected = false;
            clipartSelected = false;
            numberSelected = false;

            currentshape = Free_Snipipng_Tool.Classes.ShapesTypes.ShapeTypes.Rectangle;
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // Records the upload page view, then hands off to upload().
            CalneVik.Classes.Track.Action(new CalneVik.Classes.Page() { hostname = "capture-app.example", docpath = "/snip-upload", doctitle = "Snip Upload" });
            upload();
        }

        /// <summary>
        /// Only sets handleControlKey when Ctrl goes down; nothing in this method resets it.
        /// </summary>
        private void SnippingTool_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.ControlKey)
            {
                handleControlKey = true;
            }
        }

        /// <summary>
        /// Opens a modal colour dialog. Only on OK do penColor, the button's swatch colour and the
        /// saved penColor setting change. Cancel leaves all three as they were.
        /// </summary>
        private void btnColor_Click(object sender, EventArgs e)
        {
            

            ColorDialog MyDialog = new ColorDialog();

            if (DialogResult.OK == MyDialog.ShowDialog())
            {
                penColor = MyDialog.Color;

                btnColor.BackColor = penColor;

                CalneVik.Properties.Settings.Default.penColor = penColor;
                CalneVik.Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Puts the default cursor back when the pointer enters the toolbar, since tools such as
        /// the colour picker replace this.Cursor.
        /// </summary>
        private void toolStrip1_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        private void toolStrip2_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Follows the shared export path. It tracks the action and leaves drawing mode, then
        /// renders through a modal frmCopy. snip is replaced only when that dialog returns OK;
        /// otherwise it keeps its earlier value. dummy("facebook") then starts on a background
        /// thread kept in dummyThread, so the thread does not hold the process open when the
        /// application exits.
        /// </summary>
        private void shareOnFacebookToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CalneVik.Classes.Track.Action(new CalneVik.Classes.Page() { hostname = "capture-app.example", docpath = "/snip-share-fb", doctitle = "Snip Share FB" });
            exitDrawingMode(false);
            
            frmCopy fr = new frmCopy(undoactions.lstShape, untouched, textEntry, rcSelect, false, license, true);

            if (DialogResult.OK == fr.ShowDialog())
            {
                snip = fr.snip;
            }

            dummyThread = new Thread(() => dummy("facebook"));
            dummyThread.IsBackground = true;
            dummyThread.Start();
        }

        /// <summary>
        /// Follows the same export path as the Facebook share, with action name "twitter".
        /// </summary>
        private void shareOnTwitterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CalneVik.Classes.Track.Action(new CalneVik.Classes.Page() { hostname = "capture-app.example", docpath = "/snip-share-tw", doctitle = "Snip Share TW" });
            exitDrawingMode(false);

            frmCopy fr = new frmCopy(undoactions.lstShape, untouched, textEntry, rcSelect, false, license, true);

            if (DialogResult.OK == fr.ShowDialog())
            {
                snip = fr.snip;
            }

            dummyThread = new Thread(() => dummy("twitter"));
            dummyThread.IsBackground = true;
            dummyThread.Start();
        }

        /// <summary>
        /// Follows the same export path with "google+". This one starts its thread without storing
        /// it in dummyThread, so dummyThread keeps whatever thread it held before.
        /// </summary>
        private void shareOnGoogleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CalneVik.Classes.Track.Action(new CalneVik.Classes.Page() { hostname = "capture-app.example", docpath = "/snip-share-gp", doctitle = "Snip Share GP" });
            exitDrawingMode(false);

            frmCopy fr = new frmCopy(undoactions.lstShape, untouched, textEntry, rcSelect, false, license, true);

            if (DialogResult.OK == fr.ShowDialog())
            {
                snip = fr.snip;
            }

            new Thread(() => dummy("google+")) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Follows the same export path with action name "pinterest".
        /// </summary>
        private void shareOnPintrestToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CalneVik.Classes.Track.Action(new CalneVik.Classes.Page() { hostname = "capture-app.example", docpath = "/snip-share-pt", doctitle = "Snip Share PT" });
            exitDrawingMode(false);

            frmCopy fr = new frmCopy(undoactions.lstShape, untouched, textEntry, rcSelect, false, license, true);

            if (DialogResult.OK == fr.ShowDialog())
            {
                snip = fr.snip;
            }
            dummyThread = new Thread(() => dummy("pinterest"));
            dummyThread.IsBackground = true;
            dummyThread.Start();
        }

        /// <summary>
        /// Follows the same export path with action name "linkedin".
        /// </summary>
        private void shareOnLinkedInToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CalneVik.Classes.Track.Action(new CalneVik.Classes.Page() { hostname = "capture-app.example", docpath = "/snip-share-li", doctitle = "Snip Share LI" });
            exitDrawingMode(false);

            frmCopy fr = new frmCopy(undoactions.lstShape, untouched, textEntry, rcSelect, false, license, true);

            if (DialogResult.OK == fr.ShowDialog())
            {
                snip = fr.snip;
            }

            dummyThread = new Thread(() => dummy("linkedin"));
            dummyThread.IsBackground = true;
            dummyThread.Start();
        }

        /// <summary>
        /// Switches the cursor to pickerCursor and moves the cp control to the current screen
        /// cursor position. It then runs colorPicker and shows cp. Here cp is the form's field;
        /// methods below declare a local cp that hides it.
        /// </summary>
        private void btnColorPicker_Click(object sender, EventArgs e)
        {
            this.Cursor = pickerCursor;
            cp.Location = new Point(Cursor.Position.X, Cursor.Position.Y);
            colorPicker();

            cp.Show();
        }



        /// <summary>
        /// Follows the shared export path with action name "qr".
        /// </summary>
        private void btnQR_Click(object sender, EventArgs e)
        {
            CalneVik.Classes.Track.Action(new CalneVik.Classes.Page() { hostname = "capture-app.example", docpath = "/snip-qr", doctitle = "Snip QR" });
            exitDrawingMode(false);

            frmCopy fr = new frmCopy(undoactions.lstShape, untouched, textEntry, rcSelect, false, license, true);

            if (DialogResult.OK == fr.ShowDialog())
            {
                snip = fr.snip;
            }

            dummyThread = new Thread(() => dummy("qr"));
            dummyThread.IsBackground = true;
            dummyThread.Start();
        }

        /// <summary>
        /// Opens the activation form as a modal dialog for App_id 17.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            frmActivate frm = new frmActivate(new CalneVik.Classes.Get() { App_id = 17, App_title = "CalneVik Pro Features" });
            frm.ShowDialog();
        }

        /// <summary>
        /// Closes every open form except the one named "tray", then opens the page through
        /// Information.Open. The loop runs backwards because closing a form removes it from
        /// Application.OpenForms; a forward loop would skip the entry that moves into the freed
        /// index.
        /// </summary>
        private void btnFacebook_Click(object sender, EventArgs e)
        {
            for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
            {
                if (Application.OpenForms[i].Name != "tray")
                {
                    Application.OpenForms[i].Close();
                }
            };

            Information.Open("https://social.example/capture-app");
        }

        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            // Sets resizeLocked and shows its disabled icon before addtogiframes runs.
            CalneVik.Classes.Track.Action(new CalneVik.Classes.Page() { hostname = "capture-app.example", docpath = "/snip-series", doctitle = "Snip Series" });
            resizeLocked = true;
            btnResizeLock.Image = CalneVik.Properties.Resources.resize_disabled;
            addtogiframes();
        }

        /// <summary>
        /// Unlicensed statuses see a modal Pro message first. After that comes the shared export
        /// path with action name "addtogiframes".
        /// </summary>
        private async void addtogiframes()
        {
            if (license.Status != LicenseStatus.Lifetime && license.Status != LicenseStatus.Monthly)
            {
                frmMessage fmd = new frmMessage("Pro Feature!\nActivate your app to use this feature.\nMore info in Settings->About");

                fmd.ShowDialog();
            }

            exitDrawingMode(false);

            frmCopy fr = new frmCopy(undoactions.lstShape, untouched, textEntry, rcSelect, false, license, true);

            if (DialogResult.OK == fr.ShowDialog())
            {
                snip = fr.snip;
            }

            dummyThread = new Thread(() => dummy("addtogiframes"));
            dummyThread.IsBackground = true;
            dummyThread.Start();
        }

        /// <summary>
        /// Matches addtogiframes, but passes false as the last frmCopy argument and uses the action
        /// name "addtocollage".
        /// </summary>
        private async void addtocollage()
        {
            if (license.Status != LicenseStatus.Lifetime && license.Status != LicenseStatus.Monthly)
            {
                frmMessage fmd = new frmMessage("Pro Feature!\nActivate your app to use this feature.\nMore info in Settings->About");

                fmd.ShowDialog();
            }

            exitDrawingMode(false);

            frmCopy fr = new frmCopy(undoactions.lstShape, untouched, textEntry, rcSelect, false, license, false);

            if (DialogResult.OK == fr.ShowDialog())
            {
                snip = fr.snip;
            }

            dummyThread = new Thread(() => dummy("addtocollage"));
            dummyThread.IsBackground = true;
            dummyThread.Start();
        }

        /// <summary>
        /// Flips LOCKED on each tick and swaps btnGoPro between the unlocked and locked images. The
        /// result is an icon that alternates at the timer's interval.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (LOCKED)
            {
                LOCKED = false;
                btnGoPro.Image = CalneVik.Properties.Resources.pro_unlocked;
            }
            else
            {
                LOCKED = true;
                btnGoPro.Image = CalneVik.Properties.Resources.pro_locked;
            }

        }


        private void btnText_DoubleClick(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens a modal FontDialog that starts on textEntryFont. On OK it keeps the new font and
        /// replaces textEntry with a new TextEntry tied to this form and that font. It also saves
        /// the font to settings, so the earlier TextEntry instance is no longer held by textEntry.
        /// </summary>
        private void FontSettings()
        {
            FontDialog fd = new FontDialog();
            fd.Font = textEntryFont;
            if (fd.ShowDialog() == DialogResult.OK)
            {
                textEntryFont = fd.Font;
                textEntry = new TextEntry(this, textEntryFont);

                CalneVik.Properties.Settings.Default.font = textEntryFont;
                CalneVik.Properties.Settings.Default.Save();
            }
        }

        private void btnText_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the right mouse button opens the font settings.
            if (e.Button == MouseButtons.Right)
            {
                FontSettings();
            }
        }

        /// <summary>
        /// Toggles resizeLocked and shows the matching icon: disabled while locked, enabled while
        /// unlocked.
        /// </summary>
        private void btnResizeLock_Click(object sender, EventArgs e)
        {
            if (!resizeLocked)
            {
                resizeLocked = true;
                btnResizeLock.Image = CalneVik.Properties.Resources.resize_disabled;
            }
            else
            {
                resizeLocked = false;
                btnResizeLock.Image = CalneVik.Properties.Resources.resize_enabled;
            }

            Console.WriteLine(resizeLocked);
        }

        /// <summary>
        /// Clears blur, then shows a ClipartSelector beside the clicked button. Its X is the
        /// button's X plus the toolbar width, converted through PointToScreen; a button at (0, 120)
        /// in a 40-pixel-wide strip gives strip point (40, 120). sender is cast to ToolStripButton,
        /// so any other sender type throws InvalidCastException.
        /// </summary>
        private void btnClipart_Click(object sender, EventArgs e)
        {

            exitBlur();

            ToolStripButton b = (ToolStripButton)sender;

            ClipartSelector myUC = new ClipartSelector(this, license);
            

            myUC.Location = toolStrip1.PointToScreen(new Point(b.Bounds.Location.X + toolStrip1.Width, b.Bounds.Location.Y));
            myUC.Show();
            Controls.Add(myUC);
            myUC.BringToFront();
            myUC.Visible = true;
        }


        /// <summary>
        /// Lets the user pick one PNG or JPG file. Cancelling returns before anything changes. The
        /// loaded image becomes clipartImage and is shown in a Clipart control the size of the
        /// image, placed 10 pixels inside the top-left corner of rcSelect. Load errors are caught
        /// and written to the console.
        /// </summary>
        private void clipart()
        {
            try
            {
                exitBlur();

                // Open a image file.
                string filepath;
                Image pictureimg;
                using (OpenFileDialog opd = new OpenFileDialog())
                {
                    opd.Title = "Open Clipart";
                    opd.Filter = "Images|*.png;*.jpg";
                    opd.CheckFileExists = true;
                    opd.Multiselect = false;

                    if (opd.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }

                    filepath = opd.FileName;
                }
                try
                {
                    // Image.FromFile keeps the file open for as long as the Image exists.
                    pictureimg = Image.FromFile(filepath);

                    clipartImage = pictureimg;
                    // The last argument is 0 here, while addClipArtToRotate passes 180.
                    Clipart cp = new Clipart(rcSelect.Size, this, 0);


                    cp.Visible = true;
                    cp.Image = pictureimg;
                    cp.CSize = new Size(pictureimg.Width, pictureimg.Height);
                    cp.Location = new Point(rcSelect.X + 10, rcSelect.Y + 10);
                    cp.Show();
                    cp.BringToFront();
                    this.Controls.Add(cp);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Unable to open image at {0}", ex.ToString());
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Unable to open image at {0}", ex.ToString());
            }

        }

        /// <summary>
        /// Does nothing unless currentshape is Clipart. In that case it stores clipartRect and
        /// clipartImage, together with the current pen penn, as a Clipart Shape in undoactions.
        /// </summary>
        private void FinishClipart()
        {
            if (currentshape == ShapesTypes.ShapeTypes.Clipart)
            {
                Shape shape = new Shape();
                shape.shape = Free_Snipipng_Tool.Classes.ShapesTypes.ShapeTypes.Clipart;
                shape.X = clipartRect.X;
                shape.Y = clipartRect.Y;
                shape.Width = clipartRect.Width;
                shape.Height = clipartRect.Height;

                shape.pen = penn;
                shape.Image = clipartImage;

                
                undoactions.AddShape(shape);
            }
        }

        /// <summary>
        /// Places the image as a Clipart control with a fixed size of 164x164, offset (10, 10) from
        /// rcSelect. A selection at (200, 100) puts the control at (210, 110). clipartImage is left
        /// unchanged here.
        /// </summary>
        public void addClipArt(Image image)
        {
            Clipart cp = new Clipart(rcSelect.Size, this, 0);


            cp.Visible = true;
            cp.Image = image;
            cp.CSize = new Size(164, 164);
            cp.Location = new Point(rcSelect.X + 10, rcSelect.Y + 10);
            cp.Show();
            cp.BringToFront();
            this.Controls.Add(cp);

        }

        /// <summary>
        /// Covers the whole selection with a Clipart control. It takes rcSelect's size, sits one
        /// pixel up and left of rcSelect, and passes 180 as the last constructor argument instead
        /// of 0.
        /// </summary>
        public void addClipArtToRotate(Image image)
        {
         
            
            Clipart cp = new Clipart(rcSelect.Size, this,180);


            cp.Visible = true;
            cp.Image = image;
            cp.CSize = new Size(rcSelect.Width, rcSelect.Height);
            cp.Location = new Point(rcSelect.X - 1, rcSelect.Y - 1);
            cp.Show();
            cp.BringToFront();
            this.Controls.Add(cp);

        }

        public void showDisabledClipartMessage()
        {
            // Shows a modal message that this is a paid feature.
            frmMessage fm = new frmMessage("This is pro feature. You need to buy activation key to use it.");
                fm.ShowDialog();
        }

        /// <summary>
        /// Records image, size and position in clipartImage and clipartRect and makes Clipart the
        /// current shape. It adds a matching Shape to undoactions at once, using the same fields
        /// FinishClipart uses. If FinishClipart ran afterwards while currentshape is still Clipart,
        /// it would add a second shape with the same bounds. comingFrom and clipartSelected are
        /// then set, and Refresh repaints right away.
        /// </summary>
        public void drawClipArt(Image image, Size size, Point point)
        {
            clipartImage = image;
            clipartRect = new Rectangle(point, size);

            currentshape = ShapesTypes.ShapeTypes.Clipart;

            Shape shape = new Shape();
            shape.shape = Free_Snipipng_Tool.Classes.ShapesTypes.ShapeTypes.Clipart;
            shape.X = clipartRect.X;
            shape.Y = clipartRect.Y;
            shape.Width = clipartRect.Width;
            shape.Height = clipartRect.Height;

            shape.pen = penn;
            shape.Image = clipartImage;


            undoactions.AddShape(shape);


            comingFrom = "drawClipArt";
            clipartSelected = true;

            this.Refresh();

        }

        private void qRCodeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Follows the same export path as btnQR, with action name "qr".
            CalneVik.Classes.Track.Action(new CalneVik.Classes.Page() { hostname = "capture-app.example", docpath = "/snip-qr", doctitle = "Snip QR" });
            exitDrawingMode(false);

            frmCopy fr = new frmCopy(undoactions.lstShape, untouched, textEntry, rcSelect, false, license, true);

            if (DialogResult.OK == fr.ShowDialog())
            {
                snip = fr.snip;
            }

            dummyThread = new Thread(() => dummy("qr"));
            dummyThread.IsBackground = true;
            dummyThread.Start();
        }

        private void joinOurFBPageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Uses the same backward close loop as btnFacebook: closing forms changes
            // Application.OpenForms, and every form except "tray" is closed before the page opens.
            for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
            {
                if (Application.OpenForms[i].Name != "tray")
                {
                    Application.OpenForms[i].Close();
                }
            };

            Information.Open("https://social.example/capture-app");
        }

        /// <summary>
        /// Reopens recording at the last snip position and size saved in settings. If a form named
        /// frmRecordingControls is already open, it is brought to the front and no new one is made.
        /// Otherwise a new one opens, currentshape is reset to None, and DialogResult is set to
        /// Cancel. Any exception is written to the console.
        /// </summary>
        private void toolStripButton2_Click_1(object sender, EventArgs e)
        {
            try
            {
                // Reopens recording at the last saved snip position and size.
                int xCoord = CalneVik.Properties.Settings.Default.lastSnipPoint.X;
                int yCoord = CalneVik.Properties.Settings.Default.lastSnipPoint.Y;
                int width = CalneVik.Properties.Settings.Default.lastSnipSize.Width;
                int height = CalneVik.Properties.Settings.Default.lastSnipSize.Height;

                // check if controls are showing already.
                bool flagControls = false;
                // The loop has no break, so every open form with that name is brought to the
                // front.
                for (int i = 0; i < Application.OpenForms.Count; i++)
                {
                    var ff = Application.OpenForms[i];
                    if (ff.Name == "frmRecordingControls")
                    {
                        ff.BringToFront();
                        flagControls = true;
                    }
                }

                if (flagControls == false)
                {
                    frmRecordingControls recordingControl = new frmRecordingControls(xCoord, yCoord, width, height, license);
                    recordingControl.Show();
                    currentshape = ShapesTypes.ShapeTypes.None;
                    DialogResult = DialogResult.Cancel;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

        private void chracterRecogniseToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void toolStripButton2_Click_2(object sender, EventArgs e)
        {

        }

        private void seriesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Tracks the action and shows the Pro message to unlicensed statuses. Then, like
            // toolStripButton4, it locks resizing and calls addtogiframes, which runs its own
            // licence check.
            CalneVik.Classes.Track.Action(new CalneVik.Classes.Page() { hostname = "capture-app.example", docpath = "/snip-series", doctitle = "Snip Series" });
            if (license.Status != LicenseStatus.Lifetime && license.Status != LicenseStatus.Monthly)
            {
                frmMessage fmd = new frmMessage("Pro Feature!\nActivate your app to use this feature.\nMore info in Settings->About");

                fmd.ShowDialog();
            }

            resizeLocked = true;
            btnResizeLock.Image = CalneVik.Properties.Resources.resize_disabled;
            addtogiframes();
        }

        /// <summary>
        /// Unlicensed statuses get a help page, a modal Pro message and an early return. Licensed
        /// users have this form hidden while ScrollCapture.MainForm runs as a modal dialog; the
        /// using block disposes it afterwards. This method does not show the hidden form again.
        /// </summary>
        private void scrolling()
        {
            if (license.Status != LicenseStatus.Lifetime && license.Status != LicenseStatus.Monthly)
            {
                Information.Open("https://capture-app.example/post/capture-scrolling-window");
                frmMessage fmd = new frmMessage("Pro Feature!\nActivate your app to use this feature.\nMore info in Settings->About");

                fmd.ShowDialog();
                return;
            }
            this.Hide();
            using (ScrollCapture.MainForm captureWindow = new ScrollCapture.MainForm(license))
            {
                captureWindow.ShowDialog();
            }
        }

        /// <summary>
        /// Uses the same licence gate as scrolling. Licensed users have this form hidden and pick a
        /// window in CaptureWindow. On OK that window's handle is captured, a file name is built
        /// from saveAs, license and filenameFormat, and the image is saved in outputFolder.
        /// Explorer then opens with the file selected. The form closes at the end whether or not OK
        /// was chosen.
        /// </summary>
        private void active()
        {
            if (license.Status != LicenseStatus.Lifetime && license.Status != LicenseStatus.Monthly)
            {
                Information.Open("https://capture-app.example/page/how-to-take-custom-size-snips-or-fullscreen-screenshots#Active-Window");
                frmMessage fmd = new frmMessage("Pro Feature!\nActivate your app to use this feature.\nMore info in Settings->About");

                fmd.ShowDialog();
                return;
            }
            this.Hide();
            using (CalneVik.Classes.ActiveWindow.CaptureWindow captureWindow = new CalneVik.Classes.ActiveWindow.CaptureWindow())
            {
                if (captureWindow.ShowDialog() == DialogResult.OK)
                {
                    var image = ScreenCapture2.CaptureWindow(captureWindow.CaptureWindows.Handle);

                    fileName = FileNameHelper.uniqueName(saveAs, license, filenameFormat);
                    // The folder and name are joined by plain string concatenation, so
                    // outputFolder has to end with a path separator. Without one, the name is
                    // glued onto the folder name.
                    filePath = outputFolder + fileName;
                    filePath = FileNameHelper.getNextFileName(filePath);

                    // Matches saveAs exactly and with case: ".png" saves as PNG, while ".jpeg" or
                    // ".JPG" fall to the default and save as JPEG.
                    switch (saveAs)
                    {
                        case ".bmp":
                            image.Save(filePath, System.Drawing.Imaging.ImageFormat.Bmp);
                            break;
                        case ".jpg":
                            image.Save(filePath, System.Drawing.Imaging.ImageFormat.Jpeg);
                            break;
                        case ".gif":
                            image.Save(filePath, System.Drawing.Imaging.ImageFormat.Gif);
                            break;
                        case ".tiff":
                            image.Save(filePath, System.Drawing.Imaging.ImageFormat.Tiff);
                            break;
                        case ".png":
                            image.Save(filePath, System.Drawing.Imaging.ImageFormat.Png);
                            break;
                        default:
                            image.Save(filePath, System.Drawing.Imaging.ImageFormat.Jpeg);
                            break;
                    }
                    // The captured image is disposed once it is written, and only filePath is used
                    // after that.
                    image.Dispose();


                    // The "/select," switch makes Explorer open the folder with the file
                    // highlighted. The quotes keep a path that contains spaces as one argument.
                    var arg = "/select, \"" + filePath + "\"";
                    Process.Start("explorer.exe", arg);
                }

            }

            Close();
        }

        private void captureActiveWindowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            active();
        }

        private void oCRToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Tracks the action, then returns early for unlicensed statuses after the Pro message.
            // Licensed users go through the shared export path with action name "ocr".
            CalneVik.Classes.Track.Action(new CalneVik.Classes.Page() { hostname = "capture-app.example", docpath = "/snip-ocr", doctitle = "Snip OCR" });
            if (license.Status != LicenseStatus.Lifetime && license.Status != LicenseStatus.Monthly)
            {
                frmMessage fmd = new frmMessage("Pro Feature!\nActivate your app to use this feature.\nMore info in Settings->About");

                fmd.ShowDialog();
                return;
            }
            exitDrawingMode(false);

            frmCopy fr = new frmCopy(undoactions.lstShape, untouched, textEntry, rcSelect, false, license, true);

            if (DialogResult.OK == fr.ShowDialog())
            {
                snip = fr.snip;
            }

            dummyThread = new Thread(() => dummy("ocr"));
            dummyThread.IsBackground = true;
            dummyThread.Start();
        }

        private void qRToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Follows the same export path as btnQR, with action name "qr".
            CalneVik.Classes.Track.Action(new CalneVik.Classes.Page() { hostname = "capture-app.example", docpath = "/snip-qr", doctitle = "Snip QR" });
            exitDrawingMode(false);

            frmCopy fr = new frmCopy(undoactions.lstShape, untouched, textEntry, rcSelect, false, license, true);

            if (DialogResult.OK == fr.ShowDialog())
            {
                snip = fr.snip;
            }

            dummyThread = new Thread(() => dummy("qr"));
            dummyThread.IsBackground = true;
            dummyThread.Start();
        }

        private void toolStrip2_Move(object sender, EventArgs e)
        {

        }

        private void searchGoogleForImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Gated like OCR; licensed users export with action name "searchbyimage:google".
            CalneVik.Classes.Track.Action(new CalneVik.Classes.Page() { hostname = "capture-app.example", docpath = "/snip-searchbyimage", doctitle = "Snip Search By Image" });
            if (license.Status != LicenseStatus.Lifetime && license.Status != LicenseStatus.Monthly)
            {
                frmMessage fmd = new frmMessage("Pro Feature!\nActivate your app to use this feature.\nMore info in Settings->About");

                fmd.ShowDialog();
                return;
            }
            exitDrawingMode(false);

            frmCopy fr = new frmCopy(undoactions.lstShape, untouched, textEntry, rcSelect, false, license, true);

            if (DialogResult.OK == fr.ShowDialog())
            {
                snip = fr.snip;
            }

            dummyThread = new Thread(() => dummy("searchbyimage:google"));
            dummyThread.IsBackground = true;
            dummyThread.Start();
        }

        private void searchAmazonForImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Gated like OCR; licensed users export with action name "searchbyimage:amazon".
            CalneVik.Classes.Track.Action(new CalneVik.Classes.Page() { hostname = "capture-app.example", docpath = "/snip-searchbyimage", doctitle = "Snip Search By Image" });
            if (license.Status != LicenseStatus.Lifetime && license.Status != LicenseStatus.Monthly)
            {
                frmMessage fmd = new frmMessage("Pro Feature!\nActivate your app to use this feature.\nMore info in Settings->About");

                fmd.ShowDialog();
                return;
            }

            exitDrawingMode(false);

            frmCopy fr = new frmCopy(undoactions.lstShape, untouched, textEntry, rcSelect, false, license, true);

            if (DialogResult.OK == fr.ShowDialog())
            {
                snip = fr.snip;
            }

            dummyThread = new Thread(() => dummy("searchbyimage:amazon"));
            dummyThread.IsBackground = true;
            dummyThread.Start();
        }

        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Records the print page view, then hands off to print().
            CalneVik.Classes.Track.Action(new CalneVik.Classes.Page() { hostname = "capture-app.example", docpath = "/snip-print", doctitle = "Snip Print" });
            print();
        }

        /// <summary>
        /// Follows the shared export path with action name "print"; there is no licence check here.
        /// </summary>
        private void print()
        {

            exitDrawingMode(false);

            frmCopy fr = new frmCopy(undoactions.lstShape, untouched, textEntry, rcSelect, false, license, true);

            if (DialogResult.OK == fr.ShowDialog())
            {
                snip = fr.snip;
            }

            dummyThread = new Thread(() => dummy("print"));
            dummyThread.IsBackground = true;
            dummyThread.Start();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Hands the save off to saveSnip().
            saveSnip();
        }

        /// <summary>
        /// Stores size and sets arrowSize from a table: 1→4, 3→6, 5→7, 8→8. Sizes 2, 4 and any
        /// other value keep the previous arrowSize. The fill flags are then reloaded from settings.
        /// Unlicensed statuses override all of this with lineSize 3, arrowSize 6 and both fills
        /// off, so SetLineSize(8) on a free license ends with lineSize 3 and arrowSize 6.
        /// </summary>
        public void SetLineSize(int size)
        {
            lineSize = size;

            switch (lineSize)
            {
                case 1:
                    arrowSize = 4;
                    break;
                case 3:
                    arrowSize = 6;
                    break;
                case 5:
                    arrowSize = 7;
                    break;
                case 8:
                    arrowSize = 8;
                    break;
                case 2:
                    break;
                case 4:
                    break;

            }

            fillCircle = CalneVik.Properties.Settings.Default.fillCircle;
            fillRectangle = CalneVik.Properties.Settings.Default.fillRectangle;

            // check if license is done or not.
            if (license.Status != LicenseStatus.Monthly && license.Status != LicenseStatus.Lifetime)
            {
                lineSize = 3;
                arrowSize = 6;
                fillCircle = false;
                fillRectangle = false;
            }
        }
    }
}
