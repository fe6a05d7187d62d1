/*
 * Drives the full-screen snip window from outside by calling its protected mouse handlers through
 * reflection and reading its private selection rectangle rcSelect. Snip opens the window through
 * an entry point that shows it modally, runs the test body from Application.Idle once the window
 * is visible, then closes it so the entry point can return. Drag feeds a press, two moves and a
 * release, then waits for the thread that places the toolbars. The tests cover drawing and
 * reshaping a selection, selecting the whole screen, a selection sized from the W×H window, a
 * locked restored selection and a pen stroke kept in the undo history.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Activatar;
using CalneVik.Properties;
using Free_Snipipng_Tool.Classes;
using Xunit;
using static Free_Snipipng_Tool.Classes.ShapesTypes;

namespace CalneVik.Tests
{
    public class SnipTests
    {
        /// <summary>
        /// One licence shared by every test of the class; the tests only pass it through to the
        /// entry points.
        /// </summary>
        static readonly ProductLicense license = new ProductLicenseManager("").LoadLicense("");

        static T Get<T>(object o, string field) => (T)o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        /// <summary>
        /// Calls Control's protected handler of that name on the window, so the window's overrides
        /// run as they would for a left-button press at x,y in client coordinates.
        /// </summary>
        static void Mouse(SnippingTool f, string on, int x, int y) =>
            typeof(Control).GetMethod(on, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });

        /// <summary>A drag as the window receives it; waits until the toolbars are placed.</summary>
        static Rectangle Drag(SnippingTool f, int x1, int y1, int x2, int y2)
        {
            Mouse(f, "OnMouseDown", x1, y1);
            // The midpoint move gives the window motion between press and release; a drag from
            // 100,100 to 300,250 passes through 200,175.
            Mouse(f, "OnMouseMove", (x1 + x2) / 2, (y1 + y2) / 2);
            Mouse(f, "OnMouseMove", x2, y2);
            Mouse(f, "OnMouseUp", x2, y2);
            // The field is null when no thread was started, and then ?. makes the test false, so
            // the wait ends.
            while (Get<Thread>(f, "showMenuThread")?.IsAlive == true)
                Application.DoEvents();
            // The selection after the drag, in client coordinates.
            return Get<Rectangle>(f, "rcSelect");
        }

        /// <summary>Opens the snip window through an entry point and runs act inside its modal loop.</summary>
        internal static void Snip(Func<SnippingTool> open, Action<SnippingTool> act)
        {
            Exception failure = null;
            EventHandler idle = null;
            // Idle fires whenever the message queue empties, also inside a modal loop, so this
            // handler can reach the window while the entry point is still blocked in it.
            idle = (s, e) =>
            {
                SnippingTool f = Application.OpenForms.OfType<SnippingTool>().SingleOrDefault();
                if (f?.Visible != true)
                    return;
                // Unhooking first makes act run only once, even though Idle keeps firing.
                Application.Idle -= idle;
                // The failure is kept instead of thrown inside the message loop, and closing the
                // window then lets the entry point return.
                try { act(f); } catch (Exception ex) { failure = ex; }
                f.Close();
            };
            Application.Idle += idle;
            // using accepts the null that the W×H test returns when it has no window to give back.
            using (open()) { }
            // Rethrowing on the test thread reports a failed assertion of act as the test's
            // failure.
            if (failure != null) throw failure;
        }

        [Fact]
        public void SnipDragSelectsResizesByHandlesAndMovesInsideTheScreen()
        {
            Snip(() => SnippingTool.Snip(SnippingTool.ScreenshotType.DEFINED, license, false, false), f =>
            {
                // The window covers the whole virtual screen.
                Assert.Equal(SystemInformation.VirtualScreen.Size, f.ClientSize);
                // The drag from 100,100 to 300,250 gives x 100, y 100, width 200 and height 150.
                Assert.Equal(new Rectangle(100, 100, 200, 150), Drag(f, 100, 100, 300, 250));
                Assert.True(Get<ToolStrip>(f, "toolStrip1").Visible && Get<ToolStrip>(f, "toolStrip2").Visible);
                // The top-left handle dragged past the opposite corner turns the selection over it.
                Assert.Equal(new Rectangle(300, 250, 100, 50), Drag(f, 100, 100, 400, 300));
                // Pressing at 350,250, the middle of the top edge, and moving to 350,200 raises
                // only the top: y 200 and height 100.
                Assert.Equal(new Rectangle(300, 200, 100, 100), Drag(f, 350, 250, 350, 200));
                // Pressing inside at 320,220 moves the box by -1020,-1020, which is clamped at the
                // origin with the 100 by 100 size kept.
                Assert.Equal(new Rectangle(0, 0, 100, 100), Drag(f, 320, 220, -1000, -1000));
            });
        }

        [Fact]
        public void SnipFullSelectsTheWholeScreen()
        {
            Snip(() => SnippingTool.SnipFull(SnippingTool.ScreenshotType.DEFINED, license, false, false), f =>
            {
                // The selection starts at the client origin with the size of the whole virtual
                // screen.
                Assert.Equal(new Rectangle(Point.Empty, SystemInformation.VirtualScreen.Size), Get<Rectangle>(f, "rcSelect"));
                // Both toolbars, laid out, lie on the screen.
                Assert.True(f.ClientRectangle.Contains(Get<ToolStrip>(f, "toolStrip1").Bounds));
                Assert.True(f.ClientRectangle.Contains(Get<ToolStrip>(f, "toolStrip2").Bounds));
            });
        }

        [Fact]
        public void WxHSnipsItsSizeAtTheLastSnipPoint()
        {
            // The saved point is where the W×H window places its selection.
            Settings.Default.lastSnipPoint = new Point(30, 40);
            using (WxH w = new WxH(license))
            {
                w.Show();
                w.txtWidth.Value = 300;
                w.txtHeight.Value = 200;
                // The click opens the snip window modally, so Snip's Idle handler runs inside it.
                // There is no window to return here, hence null.
                Snip(() => { w.btnSnip.PerformClick(); return null; },
                    f => Assert.Equal(new Rectangle(30, 40, 300, 200), Get<Rectangle>(f, "rcSelect")));
            }
        }

        [Fact]
        public void RestoreWithLockKeepsTheSizeWhileMoving()
        {
            Settings.Default.lastSnipPoint = new Point(50, 60);
            Settings.Default.lastSnipSize = new Size(200, 100);
            Settings.Default.lockResizeControls = true;
            // The third argument true starts from the saved point and size, as the first assert
            // shows.
            Snip(() => SnippingTool.Snip(SnippingTool.ScreenshotType.DEFINED, license, true, false), f =>
            {
                Assert.Equal(new Rectangle(50, 60, 200, 100), Get<Rectangle>(f, "rcSelect"));
                // 250,160 is the bottom-right corner of the restored selection, yet with the lock
                // on, dragging it changes nothing.
                Assert.Equal(new Rectangle(50, 60, 200, 100), Drag(f, 250, 160, 400, 400));
                // A press outside the selection does not start a new one while locked.
                Assert.Equal(new Rectangle(50, 60, 200, 100), Drag(f, 600, 600, 700, 700));
                // A press inside moves the box by the drag, +50,+50, from 50,60 to 100,110 at the
                // same size.
                Assert.Equal(new Rectangle(100, 110, 200, 100), Drag(f, 100, 100, 150, 150));
            });
            // The lock is shared setting state, and later tests expect it off.
            Settings.Default.lockResizeControls = false;
        }

        [Fact]
        public void DrawingToolRecordsTheStrokeNotTheSelection()
        {
            Snip(() => SnippingTool.Snip(SnippingTool.ScreenshotType.DEFINED, license, true, false), f =>
            {
                Rectangle selection = Get<Rectangle>(f, "rcSelect");
                // The current shape is static, so it has to be set before the drag reaches the
                // window.
                SnippingTool.currentshape = ShapeTypes.Pen;
                // With a drawing tool chosen, the drag draws and leaves the selection unchanged.
                Assert.Equal(selection, Drag(f, 60, 70, 120, 96));
                Shape stroke = Get<UndoRedo>(f, "undoactions").lstShape.Single();
                Assert.Equal(ShapeTypes.Pen, stroke.shape);
                // The stroke holds the press, the midpoint move at 90,83 and the release.
                Assert.Equal(new[] { new Point(60, 70), new Point(90, 83), new Point(120, 96) }, stroke.Points);
                // X and Y hold the start point, while Width and Height hold the end point 120,96
                // as it is and not the difference 60,26.
                Assert.Equal(new Rectangle(60, 70, 120, 96), new Rectangle(stroke.X, stroke.Y, stroke.Width, stroke.Height));
            });
        }
    }
}
