/*
 * Tests the series GIF maker, the collage builder, the collage border previews and the history
 * window. The GIF and collage forms are fed through ProcessAddFrame and ProcessAddCollage, which
 * take either a command string ("show", "hide") or the path of a snip PNG. folder and snip create
 * the temporary files these tests pass around. The GIF written is read back with ImageSharp to
 * check frame order, delay, size and padding. Collage and border checks sample pixels at positions
 * that follow from the layout arithmetic. History is pointed at a fresh folder, and its open
 * action is checked through the log of the desktop opener.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CalneVik.Classes;
using CalneVik.Properties;
using CalneVik.Utils;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.PixelFormats;
using Xunit;
using Color = System.Drawing.Color;
using Size = System.Drawing.Size;

namespace CalneVik.Tests
{
    public class GifCollageHistoryTests
    {
        static string folder()
        {
            // The trailing separator is needed because snip builds file paths by plain
            // concatenation onto this folder.
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()) + "/";
            Directory.CreateDirectory(dir);
            return dir;
        }

        static Bitmap image(Color color, int width, int height)
        {
            Bitmap b = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(b))
                g.Clear(color);
            return b;
        }

        /// <summary>
        /// A snip as the editor's Ctrl+G / Ctrl+R hand it over: a PNG file.
        /// </summary>
        static string snip(string dir, Color color, int width = 120, int height = 80)
        {
            string path = dir + Path.GetRandomFileName() + ".png";
            using (Bitmap b = image(color, width, height))
                b.Save(path, ImageFormat.Png);
            return path;
        }

        [Fact]
        public void SeriesGifWritesTheFramesInOrderWithTheDelay()
        {
            string dir = folder();
            Settings.Default.outputFolder = dir;
            using (frmCreateGif form = new frmCreateGif(null))
            {
                form.Show();
                // The form stays hidden after Show until the "show" command arrives.
                Assert.False(form.Visible);
                ProcessAddFrame.HandleAction("show");
                Assert.True(form.Visible);
                // Making a GIF is disabled while there are no frames.
                Assert.False(form.btnMake.Enabled);
                foreach (Color c in new[] { Color.Red, Color.Lime, Color.Blue })
                    ProcessAddFrame.HandleAction(snip(dir, c));
                ProcessAddFrame.HandleAction(snip(dir, Color.Yellow, 60, 80));
                Assert.Equal(4, form.lstFrames.Items.Count);
                Assert.True(form.btnMake.Enabled);
                // Moving Blue at index 2 up gives Red, Blue, Lime, Yellow. Moving the first item
                // up changes nothing.
                form.lstFrames.SelectedIndex = 2;
                form.move(-1);
                form.lstFrames.SelectedIndex = 0;
                form.move(-1);
                // 250 ms becomes a GIF frame delay of 25, because GIF delays count hundredths of a
                // second.
                form.numDelay.Value = 250;

                string gif = form.makeGif();
                Assert.StartsWith(dir, gif);
                using (var written = SixLabors.ImageSharp.Image.Load<Rgba32>(gif))
                {
                    var frames = Enumerable.Range(0, written.Frames.Count).Select(i => written.Frames[i]).ToList();
                    // ImageSharp's frame indexer takes x then y, so this samples the centre pixel
                    // (60,40) of each frame.
                    Assert.Equal(new[] { Color.Red, Color.Blue, Color.Lime, Color.Yellow }.Select(c => new Rgba32(c.R, c.G, c.B)), frames.Select(f => f[60, 40]));
                    Assert.All(frames, f => Assert.Equal(25, f.Metadata.GetGifMetadata().FrameDelay));
                    // The output takes the 120x80 size of the wider frames. The 60-wide yellow
                    // frame is padded with white, yet it covers x=60, so it does not start at the
                    // left edge.
                    Assert.Equal(new Size(120, 80), new Size(written.Width, written.Height));
                    Assert.Equal(new Rgba32(255, 255, 255), frames[3][5, 40]);
                }
                ProcessAddFrame.HandleAction("hide");
                Assert.False(form.Visible);
                form.shutdown();
            }
        }

        [Fact]
        public void CollageLaysThePicturesOutWithTheirBorders()
        {
            string dir = folder();
            Settings.Default.outputFolder = dir;
            using (frmCreateCollage form = new frmCreateCollage(null))
            {
                form.Show();
                Assert.False(form.btnSave.Enabled);
                ProcessAddCollage.HandleAction(snip(dir, Color.Red, 800, 600));
                form.cmbBorder.SelectedIndex = 2;
                ProcessAddCollage.HandleAction(snip(dir, Color.Blue, 600, 800));
                form.cmbBorder.SelectedIndex = 1;
                Assert.True(form.Visible);
                Assert.Equal(2, form.pictures.Count);

                // This copies the saved collage into a Bitmap so its pixels can be read.
                using (Bitmap collage = new Bitmap(form.save()))
                {
                    // white border 400 x 300 at (10, 10), polaroid 355 x 428 at (420, 10), 10 px margin
                    Assert.Equal(new Size(785, 448), collage.Size);
                    Assert.Equal(Color.White.ToArgb(), collage.GetPixel(15, 15).ToArgb());
                    // (210,160) is the centre of the first picture, that is 10 plus half of 400
                    // and 10 plus half of 300.
                    Assert.Equal(Color.Red.ToArgb(), collage.GetPixel(210, 160).ToArgb());
                    // This pixel is near the bottom of the polaroid frame, which is grey d9.
                    Assert.Equal(Color.FromArgb(0xd9, 0xd9, 0xd9).ToArgb(), collage.GetPixel(425, 410).ToArgb());
                    // x = 420+177 and y = 10+177 land in the blue photo area of the polaroid.
                    Assert.Equal(Color.Blue.ToArgb(), collage.GetPixel(597, 187).ToArgb());
                }
                // Remove acts on one picture, leaving exactly one.
                form.bar.Controls.OfType<Button>().First(b => b.Text == "Remove").PerformClick();
                Assert.Single(form.pictures);
                ProcessAddCollage.HandleAction("hide");
                Assert.False(form.Visible);
            }
        }

        [Fact]
        public void EachBorderDrawsItsPreview()
        {
            using (Bitmap red = image(Color.Red, 800, 600))
            {
                Picture picture = new Picture(red, Border.fromName("no border"));
                // An 800x600 picture previews at 400x300, with a transparent corner pixel even
                // when it has no border.
                Assert.Equal(new Size(400, 300), picture.preview.Size);
                Assert.Equal(0, picture.preview.GetPixel(0, 0).A);
                Assert.Equal(Color.Red.ToArgb(), picture.preview.GetPixel(2, 2).ToArgb());

                picture.setBorder(Border.fromName("white border 3%"));
                Assert.Equal(new Size(400, 300), picture.preview.Size);
                // (6,4) is white and (14,11) red, consistent with a margin of 3% of 400 and 300,
                // which is 12 and 9 px.
                Assert.Equal(Color.White.ToArgb(), picture.preview.GetPixel(6, 4).ToArgb());
                Assert.Equal(Color.Red.ToArgb(), picture.preview.GetPixel(14, 11).ToArgb());

                picture.setBorder(Border.fromName("polaroïd"));
                // Polaroid changes the preview's shape to 355x428, with a grey frame around the
                // photo.
                Assert.Equal(new Size(355, 428), picture.preview.Size);
                Assert.Equal(Color.FromArgb(0xd9, 0xd9, 0xd9).ToArgb(), picture.preview.GetPixel(10, 10).ToArgb());
                Assert.Equal(Color.Red.ToArgb(), picture.preview.GetPixel(20, 20).ToArgb());

                picture.setBorder(Border.fromName("torn paper"));
                Assert.Equal(new Size(400, 300), picture.preview.Size);
                Assert.Equal(0, picture.preview.GetPixel(0, 0).A);
                // The torn-paper preview keeps 400x300 and a transparent corner, with white paper
                // at (26,150) and red inside at (34,26).
                Assert.Equal(Color.White.ToArgb(), picture.preview.GetPixel(26, 150).ToArgb());
                Assert.Equal(Color.Red.ToArgb(), picture.preview.GetPixel(34, 26).ToArgb());
                // the top edge is torn: along row 8 the paper comes and goes
                var row = Enumerable.Range(10, 380).Select(x => picture.preview.GetPixel(x, 8).A).ToList();
                Assert.Contains((byte)0, row);
                Assert.Contains((byte)255, row);
            }
        }

        [Fact]
        public void HistoryListsSavedFilesAndLinksNewestFirst()
        {
            // A fresh folder keeps entries from other runs out of the lists.
            history.Folder = folder();
            history.insertLocal(new itemLocal() { name = "a.gif", path = "/x/a.gif", datetime = "2024-01-01 10:00:00" });
            history.insertLocal(new itemLocal() { name = "b.png", path = "/x/b.png", datetime = "2024-01-02 10:00:00" });
            history.insertRemote(new itemRemote() { service = "ImgHostr", url = "http://127.0.0.1/b", datetime = "2024-01-02 10:00:01" });
            using (frmHistory form = new frmHistory())
            {
                form.Show();
                // Local items come newest first. Each row joins the date, name and path, and the
                // Tag holds the path to open.
                Assert.Equal(new[] { "2024-01-02 10:00:00 b.png /x/b.png", "2024-01-01 10:00:00 a.gif /x/a.gif" },
                    form.lstLocal.Items.Cast<ListViewItem>().Select(i => string.Join(" ", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))));
                Assert.Equal("/x/b.png", form.lstLocal.Items[0].Tag);
                // In the remote list the service sits in the second column and the Tag holds the
                // URL.
                Assert.Equal("ImgHostr", form.lstRemote.Items[0].SubItems[1].Text);
                Assert.Equal("http://127.0.0.1/b", form.lstRemote.Items[0].Tag);

                // opening goes to the desktop opener (stubs/bin/xdg-open on PATH, as CI sets it)
                string log = history.Folder + "opened.log";
                System.Environment.SetEnvironmentVariable("CALNEVIK_STUB_LOG", log);
                form.lstLocal.Items[0].Selected = true;
                // Item activation is protected, so it is raised by reflection on the selected
                // item.
                typeof(ListView).GetMethod("OnItemActivate", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form.lstLocal, new object[] { System.EventArgs.Empty });
                // The opener runs as a separate process, so the test waits up to about 5 s for its
                // log to appear.
                for (int i = 0; i < 100 && !File.Exists(log); i++)
                    System.Threading.Thread.Sleep(50);
                Assert.Contains("/x/b.png", File.ReadAllText(log));
            }
        }
    }
}
