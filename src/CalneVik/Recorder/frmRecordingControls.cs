/*
 * A tool window that sits beside a chosen screen area and drives one ScreenRecorderLib Recorder
 * through start, pause or resume, and stop. The buttons' Enabled states keep the order of calls.
 * Start enables Pause and Stop, Stop enables Start again, and Upload is enabled only once the
 * recorder reports that the recording is complete. Each toggle writes both an Information flag and
 * the matching setting, then saves the settings, so the choice carries over to later recordings.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Activatar;
using CalneVik;
using CalneVik.Classes;
using CalneVik.Properties;
using CalneVik.Utils;
using ScreenRecorderLib;

namespace Screen_Recorder.Classes
{
    /// <summary>
    /// The control bar of a screen recording of one area: Start, Pause / Resume and Stop, and the
    /// microphone, speaker, camera and mouse toggles, saved to their recorder settings. A finished
    /// recording goes into the output folder and the history, and Upload hands it to the upload
    /// window.
    /// </summary>
    public class frmRecordingControls : Form
    {
        /// <summary>
        /// Handed to DisplayOptions as its left, top, right and bottom edges.
        /// </summary>
        private readonly Rectangle area;
        private readonly ProductLicense license;
        private readonly ToolStrip toolStrip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, AutoSize = true };
        private readonly ToolStripButton btnStart, btnPause, btnStop, btnUpload;
        /// <summary>
        /// Replaced on each Start and null before the first one; pause and stop rely on it being
        /// set, which the disabled Pause and Stop buttons ensure.
        /// </summary>
        private Recorder recorder;
        private string recording;
        /// <summary>
        /// Tracks the recorder's pause state so that one button can alternate between Pause and
        /// Resume; it is reset on each Start.
        /// </summary>
        private bool paused;

        public frmRecordingControls(int x, int y, int w, int h, ProductLicense license)
        {
            Name = "frmRecordingControls";
            Text = "Screen Recording";
            this.license = license;
            area = new Rectangle(x, y, w, h);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            TopMost = true;
            StartPosition = FormStartPosition.Manual;
            btnStart = button("Start", Resources.iconfinder_007___Record_2949722, start);
            btnPause = button("Pause", Resources.iconfinder_ic_pause_circle_fill_48px_352582_rec, pause);
            btnStop = button("Stop", Resources.iconfinder_stop_circle_1608387_rec, stop);
            toggle("Microphone", Information.RecordAudio, Resources.audio_on, Resources.audio_off, on => Settings.Default.recorderRecordAudio = Information.RecordAudio = on);
            toggle("Speaker", Information.RecordSpeaker, Resources.audio_on, Resources.audio_off, on => Settings.Default.recorderRecordSpeaker = Information.RecordSpeaker = on);
            toggle("Camera", Information.RecordCamera, Resources.camera_on, Resources.camera_off, on => Settings.Default.recorderRecordCamera = Information.RecordCamera = on);
            toggle("Mouse", Information.RecordMouse, Resources.if_cursor_309088, Resources.if_cursor_309088, on => Settings.Default.recorderRecordMouse = Information.RecordMouse = on);
            // The lambda reads recording when the button is clicked, not when it is built, so
            // Upload refers to the latest file.
            btnUpload = button("Upload", Resources.upload_24, () => new frmUpload(null, "", license, "video:" + recording + "*").Show());
            button("Close", Resources.if_cross_1894663_rec, Close);
            Controls.Add(toolStrip);
            // Height, used below, then covers the title bar plus the strip.
            ClientSize = toolStrip.PreferredSize;
            // Just below the area, or above it where the screen ends below.
            Location = new Point(x, y + h + Height <= Screen.PrimaryScreen.Bounds.Bottom ? y + h : Math.Max(0, y - Height));
            btnPause.Enabled = btnStop.Enabled = btnUpload.Enabled = false;
            // Stop is enabled only while a recording runs, so closing mid-recording stops the
            // recorder first.
            FormClosing += (s, e) => { if (btnStop.Enabled) stop(); };
        }

        /// <summary>
        /// Returns the button so that callers can keep it and change its Enabled state or Text
        /// later.
        /// </summary>
        private ToolStripButton button(string text, Image image, Action click)
        {
            ToolStripButton button = new ToolStripButton(text, image, (s, e) => click());
            toolStrip.Items.Add(button);
            return button;
        }

        /// <summary>
        /// The checked state is the switch: each change swaps the image, passes the new state to
        /// save and writes the settings straight away.
        /// </summary>
        private void toggle(string text, bool on, Image onImage, Image offImage, Action<bool> save)
        {
            ToolStripButton toggle = new ToolStripButton(text, on ? onImage : offImage) { CheckOnClick = true, Checked = on };
            toggle.CheckedChanged += (s, e) =>
            {
                toggle.Image = toggle.Checked ? onImage : offImage;
                save(toggle.Checked);
                Settings.Default.Save();
            };
            toolStrip.Items.Add(toggle);
        }

        /// <summary>
        /// Records the area into a new file of the output folder. No audio or camera device is
        /// listed here (Recorder.GetSystemAudioDevices / GetSystemVideoCaptureDevices), so only
        /// the screen is recorded, with the mouse pointer when Mouse is on.
        /// </summary>
        private void start()
        {
            recording = FileNameHelper.nextOutputPath(".mp4", license);
            // A new Recorder is built on every Start, so the Mouse setting is read again for each
            // recording.
            recorder = Recorder.CreateRecorder(new RecorderOptions
            {
                DisplayOptions = new DisplayOptions(area.Left, area.Top, area.Right, area.Bottom),
                MouseOptions = new MouseOptions { IsMousePointerEnabled = Information.RecordMouse }
            });
            // This handler runs after Stop, once the file is complete; only then does Upload
            // become available.
            recorder.OnRecordingComplete += (s, e) =>
            {
                history.insertLocal(new itemLocal() { name = Path.GetFileName(e.FilePath), path = e.FilePath, datetime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") });
                btnUpload.Enabled = true;
            };
            recorder.OnRecordingFailed += (s, e) => MessageBox.Show(e.Error);
            recorder.Record(recording);
            paused = false;
            // Start and Upload stay off while recording, so a second recording cannot begin over
            // this one.
            btnStart.Enabled = btnUpload.Enabled = false;
            btnPause.Enabled = btnStop.Enabled = true;
        }

        private void pause()
        {
            if (paused)
                recorder.Resume();
            else
                recorder.Pause();
            // The flag flips only after the call, so if Pause or Resume throws, the state and the
            // label stay as they were.
            paused = !paused;
            btnPause.Text = paused ? "Resume" : "Pause";
            // Resume is a longer label than Pause, so the window is fitted to the strip again.
            ClientSize = toolStrip.PreferredSize;
        }

        private void stop()
        {
            // The controls return to idle before Stop, and Upload stays off until
            // OnRecordingComplete fires.
            btnPause.Text = "Pause";
            btnPause.Enabled = btnStop.Enabled = false;
            btnStart.Enabled = true;
            recorder.Stop();
        }
    }
}
