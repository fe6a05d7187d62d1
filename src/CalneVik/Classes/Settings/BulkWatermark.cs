/*
 * Lets the user list image files in a grid, pick an output folder, and save a watermarked copy of
 * each listed image there under its own file name, on a background thread. Load adds the four grid
 * columns, and the worker depends on their positions: column 2 holds the source path and column 3
 * the status text. Start stores the chosen folder in target_folder and then starts the shared
 * BackgroundWorker. The worker walks the rows in order and calls watermark_it for each one. Cancel
 * and the replace prompt reach the worker only through the boolean fields WaterMarkingCancelled,
 * ReplaceImagesDialogShown and ReplaceImages.
 */
using System;
using Activatar;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace CalneVik.Classes.Settings
{
    public partial class BulkWatermark : UserControl
    {
        bool loaded;
        /// <summary>
        /// Checked on every Start click: only the Activated and Limited statuses may run
        /// watermarking.
        /// </summary>
        ProductLicense license = null;
        /// <summary>
        /// Set by Cancel and read by the worker before each row; the worker clears it when it
        /// stops, so the next run starts uncancelled.
        /// </summary>
        bool WaterMarkingCancelled = false;

        public BulkWatermark(ProductLicense lic)
        {
            license = lic;
            InitializeComponent();
        }
        private void Snip_Load(object sender, EventArgs e)
        {
            
            loadSettings();

            // Column order matters: B_DoWork reads Cells[2] as the path and writes Cells[3] as the
            // status.
            gridWatermarkImages.Columns.Add("Column1", "#");
            gridWatermarkImages.Columns.Add("Column2", "Image Name");
            gridWatermarkImages.Columns.Add("Column3", "Image Path");
            gridWatermarkImages.Columns.Add("Column4", "Status");
            gridWatermarkImages.Columns[0].Width = 50;
            this.gridWatermarkImages.Columns[1].Width = 200;
            this.gridWatermarkImages.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.gridWatermarkImages.Columns[3].Width = 150;

        }
        private void loadSettings()
        {
            loaded = true;
        }

        private void label1_Click(object sender, EventArgs e)
        {
            this.Hide();
        }

        private void btnSelectImagestoWatermark_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Title = "Select images to watermark";
            openFileDialog.Filter = "Images|*.png;*.jpg;*.gif";
            openFileDialog.Multiselect = true; 
            openFileDialog.RestoreDirectory = true;
            if (System.Windows.Forms.DialogResult.OK == openFileDialog.ShowDialog())
            {
                foreach (string file in openFileDialog.FileNames)
                {
                    
                        // The number is the row count before the add, so numbering starts at 0;
                        // two files added to an empty grid get 0 and 1.
                        gridWatermarkImages.Rows.Add(gridWatermarkImages.Rows.Count, Path.GetFileName(file), file, "Ready");
                    
                }
            }
            
        }

        private void btnCancelWatermarking_Click(object sender, EventArgs e)
        {
            // Takes IsBusy rather than true, so clicking Cancel while idle leaves the flag false
            // and cannot stop the next run at its first row. The row in progress finishes, and
            // later rows keep their earlier status.
            WaterMarkingCancelled = b.IsBusy;
        }

        private void btnClearSelection_Click(object sender, EventArgs e)
        {
            gridWatermarkImages.Rows.Clear();
        }

        private void btnStartWatermarking_Click(object sender, EventArgs e)
        {
            // Any other status shows a purchase prompt and, on Yes, opens a web page in
            // iexplore.exe.
            if (license.Status == LicenseStatus.Activated || license.Status == LicenseStatus.Limited)
            {
                FolderBrowserDialog fBrowserDialog = new FolderBrowserDialog();
                // While a run is still going Start does nothing: RunWorkerAsync would throw, and a
                // new folder would redirect that run.
                if (!b.IsBusy && System.Windows.Forms.DialogResult.OK == fBrowserDialog.ShowDialog())
                {
                    target_folder = fBrowserDialog.SelectedPath;
                    
                    // Removing the handlers before adding them keeps exactly one subscription of
                    // each, however many times Start is clicked on the same worker.
                    b.RunWorkerCompleted -= B_RunWorkerCompleted;
                    b.DoWork -= B_DoWork;
                    b.RunWorkerCompleted += B_RunWorkerCompleted;
                    b.DoWork += B_DoWork; ;
                    b.RunWorkerAsync();
                }

            }
            else
            {
                if (DialogResult.Yes == MessageBox.Show("This is pro feature. You need to buy activation key to use it. \n\n Buy activation key now?", "Pro feature", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly))
                {
                    Process.Start("iexplore.exe", "https://snipapp.example/compare-versions");
                }

            }
        }
        /// <summary>
        /// Written on the UI thread before RunWorkerAsync and only read by the worker afterwards.
        /// </summary>
        string target_folder = "";
        BackgroundWorker b = new BackgroundWorker();
        bool ReplaceImagesDialogShown = false;
        /// <summary>
        /// Stays false until an existing target is found, so a run with no name clashes writes each
        /// file under the false branch.
        /// </summary>
        bool ReplaceImages = false;
        /// <summary>
        /// Runs on the BackgroundWorker thread, so each row is fetched and its status written
        /// through Invoke on the UI thread. A failing image marks only its own row and the loop
        /// continues.
        /// </summary>
        private void B_DoWork(object sender, DoWorkEventArgs e)
        {
            for (int i = 0; i < gridWatermarkImages.Rows.Count; i++)
            {
                DataGridViewRow row = null;
                this.Invoke((MethodInvoker)(() =>
                {
                    row = this.gridWatermarkImages.Rows[i];
                }));

                try
                {
                    if (WaterMarkingCancelled == true)
                    {
                        WaterMarkingCancelled = false;
                        break;
                    }
                    
                    this.Invoke((MethodInvoker)(() => row.Cells[3].Value = "Watermarking"));
                    string ImageToBeWatermarked = row.Cells[2].Value.ToString();
                    string ex_filename = System.IO.Path.GetFileName(ImageToBeWatermarked);
                    string target_source = System.IO.Path.Combine(target_folder, ex_filename);

                    

                    // The prompt appears at most once, at the first image whose target already
                    // exists; that answer then governs that image and every image after it.
                    if (System.IO.File.Exists(target_source) == true && ReplaceImagesDialogShown == false)
                    {
                        if (System.Windows.Forms.DialogResult.Yes == MessageBox.Show("Are you sure to replace images?\nClick Yes to replace and No to skip.", "Confirm Replace", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly))
                        {
                            ReplaceImages = true;
                        }
                        else
                        {

                            ReplaceImages = false;
                        }
                        ReplaceImagesDialogShown = true;
                    }

                    using Image watermarked_image = watermark_it(ImageToBeWatermarked);
                    string status = "Completed";
                    // With ReplaceImages false, an existing target is kept, nothing is written for
                    // that image and its row says Skipped.
                    if (ReplaceImages == false && System.IO.File.Exists(target_source) == false)
                    {
                        watermarked_image.Save(target_source);
                    }
                    else if (ReplaceImages == false)
                    {
                        status = "Skipped";
                    }
                    // With Yes given, an existing target is deleted and rewritten, and the row
                    // reads Completed.
                    if (ReplaceImages == true)
                    {
                        if (System.IO.File.Exists(target_source) == true)
                        {
                            System.IO.File.Delete(target_source);
                        }

                        watermarked_image.Save(target_source);
                    }




                    this.Invoke((MethodInvoker)(() => row.Cells[3].Value = status));



                }
                catch (Exception ex)
                {
                    this.Invoke((MethodInvoker)(() => row.Cells[3].Value = "Failed"));
                    // The error goes only to the console; the grid shows just Failed.
                    System.Console.WriteLine(ex.ToString());

                }

            }



            
        }
        /// <summary>
        /// Reads the watermark settings again on every call, so a settings change during a run
        /// affects the images that come after it. The integer position setting is cast to
        /// WatermarkPosition, and the caller owns the returned Image.
        /// </summary>
        Image watermark_it(string src_image)
        {
            string watermark_file = Properties.Settings.Default.watermark_image;

            WatermarkOptions options = new WatermarkOptions();
            options.Position = (WatermarkPosition)Properties.Settings.Default.watermark_position;
            options.Offset = new Point(Properties.Settings.Default.watermark_offsetX, Properties.Settings.Default.watermark_offsetY);
            options.Opacity = Properties.Settings.Default.watermark_opacity;
            options.RoundedCorner = Properties.Settings.Default.watermark_round;
            options.DisplayBackground = Properties.Settings.Default.watermark_background;

            Watermarker watermarker = new Watermarker();
            return watermarker.CreateWatermark(src_image, watermark_file, options);

        }

        private void B_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            
        }
    }
}
