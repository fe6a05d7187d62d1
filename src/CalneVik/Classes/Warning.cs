using Activatar;
using System;
using System.Windows.Forms;

namespace CalneVik.Classes
{
    /// <summary>
    /// Static holder for one tracking manager. Shutdown does nothing if Initialize was never
    /// called.
    /// </summary>
    public static class Warning
    {
        private static WarningManager manager;

        public static void Initialize(Activatar.ProductLicense license)
        {
            manager = new WarningManager();
            manager.Start(license);
        }

        public static void Shutdown()
        {
            manager?.Dispose();
        }
    }
    public class WarningManager : System.IDisposable
    {
        private System.Windows.Forms.Timer trackTimer;
        private bool disposed;

        /// <summary>
        /// Sends one report right away, then one every 21,600,000 ms (6 h). A Forms timer ticks on
        /// the UI thread, so each report runs on the thread pool and its download (up to the 60 s
        /// timeout) does not block that thread.
        /// </summary>
        public void Start(Activatar.ProductLicense license)
        {
            // Initial track immediately
            System.Threading.Tasks.Task.Run(Track);

            // Setup a timer to call Track every 21600000 millisecond (6 hours)
            trackTimer = new System.Windows.Forms.Timer();
            trackTimer.Interval = 21600000;
            trackTimer.Enabled = true;
            trackTimer.Tick += TrackTimer_Tick;
        }

        private void TrackTimer_Tick(object sender, EventArgs e)
        {
            System.Threading.Tasks.Task.Run(Track);
        }

        /// <summary>
        /// Sets lum to 1 when the named Windows service is installed. Every error is swallowed and
        /// the response is discarded, so a failed report leaves no trace beyond the console line.
        /// </summary>
        private void Track()
        {
            try
            {
                int isThisLumType = 0;

                if (WindowsServices.DoesServiceExist("luminati_net_updater_win_calnevik_com"))
                {
                    isThisLumType = 1;
                }

                string linkToSend = String.Format("https://tracker.example/track.php?hash={0}&v={1}&lum={2}&src={3}",
                    CalneVik.Properties.Settings.Default.machineHash,
                    "8.0.0.0",
                    isThisLumType, 
                    "ms-store"
                );

                Console.WriteLine(linkToSend);
                using (var client = new Classes.WebDownload())
                {
                    string htmlCode = client.DownloadString(linkToSend);
                }
            }
            catch (System.Exception)
            { }
        }

        #region Dispose

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The disposed flag turns repeated calls into no-ops.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    if (trackTimer != null)
                    {
                        trackTimer.Stop();
                        trackTimer.Dispose();
                    }
                }

                disposed = true;
            }
        }


        #endregion
    }
}
