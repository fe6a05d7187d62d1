/*
 * Exercises the snip editor's private drawing pipeline by reflection: tool shortcuts, mouse drags,
 * typed text, blur, colour picking, selection rotation, the clip-art licence gate, undo/redo, and
 * the AI prompt request. Every editor test runs inside Snip, which opens the editor through its
 * static entry point, makes the same 300x200 selection, and passes the shared untouched capture
 * bitmap to the test body. Drag sends a full press-move-release-click sequence and waits for the
 * editor's menu thread. Get, Call, Last, Key and Type read fields, invoke members and feed keys
 * without a visible user.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Activatar;
using CalneVik.Classes;
using CalneVik.Classes.Controls;
using CalneVik.Properties;
using Free_Snipipng_Tool.Classes;
using Xunit;
using static Free_Snipipng_Tool.Classes.ShapesTypes;

namespace CalneVik.Tests
{
    public class EditorTests
    {
        /// <summary>
        /// This licence is loaded once for all tests. The clip-art test expects it to refuse Pro
        /// features.
        /// </summary>
        static readonly ProductLicense license = new ProductLicenseManager("").LoadLicense("");
        const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>
        /// Fields are always looked up on SnippingTool, so a null object reads a static field such
        /// as the shared capture.
        /// </summary>
        static T Get<T>(object o, string field) => (T)typeof(SnippingTool).GetField(field, Any).GetValue(o);
        /// <summary>
        /// The method is looked up on the object's runtime type, so Call works on buttons, Clipart
        /// and the picker form as well as on the editor.
        /// </summary>
        static object Call(object o, string method, params object[] args) => o.GetType().GetMethod(method, Any).Invoke(o, args);
        static Shape Last(SnippingTool f) => Get<UndoRedo>(f, "undoactions").lstShape.Last();
        /// <summary>
        /// keyData carries the modifiers, so one call is a whole shortcut such as Ctrl+Shift+A. The
        /// Message is empty.
        /// </summary>
        static void Key(SnippingTool f, Keys k) => Call(f, "ProcessCmdKey", new Message(), k);
        /// <summary>
        /// Each character goes through OnKeyPress on its own, including control characters such as
        /// '\r'.
        /// </summary>
        static void Type(SnippingTool f, string s) { foreach (char c in s) Call(f, "OnKeyPress", new KeyPressEventArgs(c)); }

        /// <summary>A press, moves and release as the window gets them (a release raises MouseClick too).</summary>
        static void Drag(SnippingTool f, int x1, int y1, int x2, int y2)
        {
            // The middle move at the midpoint makes the drag more than a single jump. With equal
            // endpoints this becomes a plain click.
            foreach (var (on, x, y) in new[] { ("OnMouseDown", x1, y1), ("OnMouseMove", (x1 + x2) / 2, (y1 + y2) / 2), ("OnMouseMove", x2, y2), ("OnMouseUp", x2, y2), ("OnMouseClick", x2, y2) })
                Call(f, on, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
            // The editor may start a menu thread on release. Pumping until it ends keeps the next
            // step from racing it.
            while (Get<Thread>(f, "showMenuThread")?.IsAlive == true)
                Application.DoEvents();
        }

        /// <summary>Opens the editor through the tray's entry point, selects (20,20)-(320,220) and runs act in its loop.</summary>
        static void Snip(Action<SnippingTool, Bitmap> act) =>
            SnipTests.Snip(() => SnippingTool.Snip(SnippingTool.ScreenshotType.DEFINED, license, false, false), f => { Drag(f, 20, 20, 320, 220); act(f, Get<Bitmap>(null, "untouched")); });

        /// <summary>
        /// Counts non-white pixels in the rectangle, as a rough measure of how much was drawn there
        /// on a white background. The image must be a Bitmap.
        /// </summary>
        static int Inked(Image image, Rectangle r)
        {
            Bitmap b = (Bitmap)image;
            int n = 0;
            for (int x = r.Left; x < r.Right; x++)
                for (int y = r.Top; y < r.Bottom; y++)
                    if (b.GetPixel(x, y).ToArgb() != Color.White.ToArgb()) n++;
            return n;
        }

        [Fact]
        public void ToolsDrawArrowNumbersAndTextThatCopyRenders()
        {
            Snip((f, screen) =>
            {
                // Ctrl+Shift+A selects the arrow. The shape keeps the drag's end point (130,90) in
                // Width and Height, not the 100x60 extent.
                Key(f, Keys.A | Keys.Shift | Keys.Control);
                Drag(f, 30, 30, 130, 90);
                Assert.Equal((ShapeTypes.Arrow, 30, 30, 130, 90), (Last(f).shape, Last(f).X, Last(f).Y, Last(f).Width, Last(f).Height));

                // A left release on the number button selects the number tool, and the two clicks
                // that follow are numbered 1 and 2.
                Call(Get<ToolStripButton>(f, "btnNumber"), "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Drag(f, 200, 60, 200, 60);
                Drag(f, 250, 60, 250, 60);
                Assert.Equal("2", Last(f).Number);
                // A right click on the button starts the numbers at 1 again.
                Call(Get<ToolStripButton>(f, "btnNumber"), "OnMouseUp", new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0));
                Drag(f, 290, 60, 290, 60);
                Assert.Equal("1", Last(f).Number);

                Get<ToolStripButton>(f, "btnText").PerformClick();
                Drag(f, 40, 150, 40, 150);
                // The '\r' key press adds nothing, and the Enter key through ProcessCmdKey starts
                // the second line. "yo" followed by Back leaves "y".
                Type(f, "Hi\r");
                Key(f, Keys.Enter);
                Type(f, "yo");
                Key(f, Keys.Back);
                // The character that comes with a Control shortcut is not typed.
                Call(f, "OnKeyDown", new KeyEventArgs(Keys.ControlKey | Keys.Control));
                Type(f, "v");
                Assert.Equal(new[] { "Hi", "y" }, Last(f).Text);
                var shapes = Get<UndoRedo>(f, "undoactions").lstShape;
                // The five shapes are the arrow, three numbers and the text.
                Assert.Equal(5, shapes.Count);
                Bitmap white = new Bitmap(400, 300);
                using (Graphics g = Graphics.FromImage(white)) g.Clear(Color.White);
                // Rendering the shapes onto a white 400x300 image through the copy form shows that
                // they draw outside the editor too.
                Image copy = new frmCopy(shapes, white, Get<TextEntry>(f, "textEntry"), new Rectangle(0, 0, 400, 300), false, license, false).snip;
                // This box contains the arrow's midpoint (80,60). The next box starts at the
                // text's click point.
                Assert.True(Inked(copy, new Rectangle(60, 45, 40, 30)) > 20);
                Assert.True(Inked(copy, new Rectangle(40, 150, 30, 40)) > 20);
            });
        }

        [Fact]
        public void BlurPickerRotationAndTheClipartGate()
        {
            Snip((f, screen) =>
            {
                using (Graphics g = Graphics.FromImage(screen))
                {
                    // These are known areas in the shared capture: a white selection, 4-px black
                    // stripes every 8 px in the lower half from y=120, a red top-left quadrant,
                    // and a green square at (240,150).
                    g.FillRectangle(Brushes.White, 20, 20, 300, 200);
                    for (int x = 20; x < 320; x += 8) g.FillRectangle(Brushes.Black, x, 120, 4, 100);
                    g.FillRectangle(Brushes.Red, 20, 20, 150, 100);
                    g.FillRectangle(new SolidBrush(Color.FromArgb(10, 200, 30)), 240, 150, 40, 40);
                }

                Get<ToolStripButton>(f, "btnBlur").PerformClick();
                Drag(f, 180, 130, 230, 160);
                // The blur shape's image starts at (180,130), so its pixel (4,10) is screen
                // (184,140). That point is the white gap after the stripe at x=180 to 183, and
                // blurring must change it.
                Assert.True(Last(f).blur);
                Assert.NotEqual(screen.GetPixel(184, 140).ToArgb(), ((Bitmap)Last(f).Image).GetPixel(4, 10).ToArgb());

                // The cursor is placed over the green square before the picker opens. The pumping
                // that follows lets the picker read the colour under it.
                Cursor.Position = f.PointToScreen(new Point(260, 170));
                Get<ToolStripButton>(f, "btnColorPicker").PerformClick();
                Form cp = Get<Form>(f, "cp");
                for (int i = 0; i < 20; i++) { Application.DoEvents(); Thread.Sleep(10); }
                Call(cp, "OnClick", EventArgs.Empty);
                // Clicking the picker applies the colour both to the editor's pen and to the saved
                // pen setting.
                Assert.Equal(Color.FromArgb(10, 200, 30).ToArgb(), Get<Color>(f, "penColor").ToArgb());
                Assert.Equal(Color.FromArgb(10, 200, 30).ToArgb(), Settings.Default.penColor.ToArgb());
                // A pick that no editor waits for goes nowhere.
                Call(cp, "OnClick", EventArgs.Empty);

                // Rotate Selection turns a copy of the selection half round: the red corner goes bottom right.
                Call(f, "rotateSelectionToolStripMenuItem_Click", null, EventArgs.Empty);
                // Rotation opens a Clipart control, and its OK button places the turned copy as a
                // Clipart shape of the selection's 300x200 size.
                Clipart clip = f.Controls.OfType<Clipart>().Single();
                Application.DoEvents();
                Call(clip, "btnok_Click", null, EventArgs.Empty);
                Bitmap turned = (Bitmap)Last(f).Image;
                Assert.Equal((ShapeTypes.Clipart, 300, 200), (Last(f).shape, turned.Width, turned.Height));
                // The red quadrant was at the top left of the selection. After the half turn,
                // pixel (290,190) lies in it.
                Assert.Equal(Color.Red.ToArgb(), turned.GetPixel(290, 190).ToArgb());

                // Hovering shows the menu button too; a right drag from the right edge to the bottom edge turns a quarter round the centre.
                Call(f, "rotateSelectionToolStripMenuItem_Click", null, EventArgs.Empty);
                clip = f.Controls.OfType<Clipart>().Single();
                Call(clip, "OnMouseHover", EventArgs.Empty);
                Assert.All(clip.Controls.OfType<PictureBox>(), b => Assert.True(b.Visible));
                foreach (var (on, x, y) in new[] { ("OnMouseDown", clip.Width - 1, clip.Height / 2), ("OnMouseMove", clip.Width / 2, clip.Height - 1), ("OnMouseUp", clip.Width / 2, clip.Height - 1) })
                    Call(clip, on, new MouseEventArgs(MouseButtons.Right, 1, x, y, 0));
                // A right drag from the middle of the right edge to the middle of the bottom edge
                // sweeps a quarter turn. The range allows for the edge points sitting one pixel
                // inside the control.
                Assert.InRange((float)typeof(Clipart).GetField("TotalAngle", Any).GetValue(clip), 89f, 91f);
                Call(clip, "btncancel_Click", null, EventArgs.Empty);

                // Library clip-art is a Pro feature: the refusing licence gets the message and nothing is placed.
                string message = null;
                // The refusal message may be modal, so an Idle handler records its text and closes
                // it. Idle fires whenever the message queue empties.
                EventHandler close = (s, e) => Application.OpenForms.OfType<frmMessage>().ToList().ForEach(m => { message = m.lblMessage.Text; m.Close(); });
                Application.Idle += close;
                Get<ToolStripButton>(f, "btnClipart").PerformClick();
                // This clicks the first library item inside the selector's first container.
                Call(f.Controls.OfType<ClipartSelector>().Single().Controls[0].Controls[0], "OnClick", EventArgs.Empty);
                Application.Idle -= close;
                Assert.Contains("pro feature", message);
                Assert.Empty(f.Controls.OfType<ClipartSelector>());
                Assert.Empty(f.Controls.OfType<Clipart>());
            });
        }

        [Fact]
        public void UndoAndRedoKeepAFilledNumberMarker()
        {
            Snip((f, screen) =>
            {
                // Ctrl+Shift+N selects the filled number marker. Undo must empty the list, and
                // redo must bring back the same filled number.
                Key(f, Keys.N | Keys.Shift | Keys.Control);
                Drag(f, 100, 100, 100, 100);
                Key(f, Keys.Z | Keys.Control);
                Assert.Empty(Get<UndoRedo>(f, "undoactions").lstShape);
                Key(f, Keys.Y | Keys.Control);
                Assert.True(Last(f).Fill && Last(f).isNumber);
            });
        }

        [Fact]
        public async Task AiPromptGoesToTheConfiguredEndpoint()
        {
            // Listening on port 0 makes the system pick a free port. The listener is stopped so
            // HttpListener can take that port under a /v1/ prefix.
            var free = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            free.Start();
            string url = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port + "/v1/";
            free.Stop();
            var listener = new HttpListener();
            listener.Prefixes.Add(url);
            listener.Start();
            Settings.Default.openAIUrl = url + "chat/completions";
            // The request is started before the server accepts. The awaited context is that
            // request, answered with a chat-completions body holding one choice.
            Task<string> reply = openai.runPrompt(new Bitmap(4, 4), "sk-test", "What is this?");
            HttpListenerContext c = await listener.GetContextAsync();
            string body = new System.IO.StreamReader(c.Request.InputStream).ReadToEnd();
            byte[] answer = Encoding.UTF8.GetBytes("{\"choices\":[{\"message\":{\"content\":\"A tiny image.\"}}]}");
            c.Response.OutputStream.Write(answer, 0, answer.Length);
            c.Response.Close();
            Assert.Equal("A tiny image.", await reply);
            listener.Stop();
            // The key travels as a bearer token, and the body carries the prompt and the image as
            // a PNG data URL.
            Assert.Equal("Bearer sk-test", c.Request.Headers["Authorization"]);
            Assert.Contains("What is this?", body);
            Assert.Contains("data:image/png;base64,", body);
        }
    }
}
