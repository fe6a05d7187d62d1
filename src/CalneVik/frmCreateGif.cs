using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Activatar;
using CalneVik.Classes;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Formats.Gif;
using SixLabors.ImageSharp.PixelFormats;
using SixLabors.ImageSharp.Processing;

namespace CalneVik
{
    /// <summary>
    /// The Series-GIF window: the snips sent through ProcessAddFrame become frames, which are
    /// written in list order as one looping animated GIF into the output folder.
    /// </summary>
    public class frmCreateGif : frmCollect
    {
        internal readonly List<string> frames = new List<string>();
        internal readonly ListBox lstFrames = new ListBox { Dock = DockStyle.Left, Width = 220 };
        internal readonly NumericUpDown numDelay = new NumericUpDown { Minimum = 10, Maximum = 10000, Increment = 10, Value = 500 };
        internal readonly Button btnMake;

        public frmCreateGif(ProductLicense license) : base(license, "Series-GIF")
        {
            PictureBox picFrame = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom, WaitOnLoad = true };
            Controls.Add(picFrame);
            Controls.Add(lstFrames);
            bar.SendToBack();
            lstFrames.SelectedIndexChanged += (s, e) => picFrame.ImageLocation = lstFrames.SelectedIndex < 0 ? null : frames[lstFrames.SelectedIndex];
            button("Up", (s, e) => move(-1));
            button("Down", (s, e) => move(1));
            button("Remove", (s, e) =>
            {
                if (lstFrames.SelectedIndex >= 0)
                    frames.RemoveAt(lstFrames.SelectedIndex);
                showFrames(-1);
            });
            bar.Controls.Add(new Label { Text = "Delay (ms)", AutoSize = true, Anchor = AnchorStyles.Left });
            bar.Controls.Add(numDelay);
            // The upload window's gif job puts the file in the history and uploads it.
            btnMake = button("Make GIF", (s, e) => new frmUpload(null, "", license, "gif:" + makeGif()).Show());
            showFrames(-1);
            ProcessAddFrame.OnAction += onAction;
        }

        protected override void add(string path)
        {
            frames.Add(path);
            showFrames(frames.Count - 1);
        }

        /// <summary>
        /// Moves the selected frame one place up (-1) or down (1).
        /// </summary>
        internal void move(int by)
        {
            int i = lstFrames.SelectedIndex;
            if (i < 0 || i + by < 0 || i + by >= frames.Count)
                return;
            string frame = frames[i];
            frames.RemoveAt(i);
            frames.Insert(i + by, frame);
            showFrames(i + by);
        }

        private void showFrames(int selected)
        {
            lstFrames.Items.Clear();
            lstFrames.Items.AddRange(frames.Select((f, i) => (object)("Frame " + (i + 1) + "  " + System.IO.Path.GetFileName(f))).ToArray());
            lstFrames.SelectedIndex = selected;
            btnMake.Enabled = frames.Count > 0;
        }

        /// <summary>
        /// Writes the frames, each shown for the chosen delay, into a new GIF in the output folder.
        /// Frames of another size are scaled into the first frame's size, keeping their ratio, on white.
        /// </summary>
        internal string makeGif()
        {
            string path = FileNameHelper.nextOutputPath(".gif", license);
            using (Image<Rgba32> gif = Image.Load<Rgba32>(frames[0]))
            {
                foreach (string frame in frames.Skip(1))
                {
                    using (Image<Rgba32> image = Image.Load<Rgba32>(frame))
                    {
                        image.Mutate(x => x.Resize(new ResizeOptions { Size = gif.Size(), Mode = ResizeMode.Pad, PadColor = Color.White }));
                        gif.Frames.AddFrame(image.Frames.RootFrame);
                    }
                }
                foreach (ImageFrame<Rgba32> frame in gif.Frames)
                    frame.Metadata.GetGifMetadata().FrameDelay = (int)numDelay.Value / 10;
                gif.Metadata.GetGifMetadata().RepeatCount = 0;
                gif.SaveAsGif(path, new GifEncoder { ColorTableMode = GifColorTableMode.Local });
            }
            return path;
        }

        public void shutdown()
        {
            ProcessAddFrame.OnAction -= onAction;
        }
    }
}
