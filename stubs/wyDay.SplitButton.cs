// Stand-in for wyDay.Controls.SplitButton (split button control, not served): a Button whose right part opens SplitMenuStrip.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace wyDay.Controls
{
    public class SplitButton : Button
    {
        private const int SplitWidth = 18;
        private bool splitPressed;

        public ContextMenuStrip SplitMenuStrip { get; set; }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            splitPressed = SplitMenuStrip != null && e.X >= Width - SplitWidth;
            base.OnMouseDown(e);
        }

        /// <summary>A click on the right part shows the menu under the button instead of raising Click.</summary>
        protected override void OnClick(EventArgs e)
        {
            if (splitPressed)
            {
                splitPressed = false;
                SplitMenuStrip.Show(this, new Point(0, Height));
                return;
            }
            base.OnClick(e);
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            if (SplitMenuStrip == null)
                return;
            int x = Width - SplitWidth, y = Height / 2;
            pevent.Graphics.DrawLine(SystemPens.ControlDark, x, 4, x, Height - 5);
            pevent.Graphics.FillPolygon(SystemBrushes.ControlText, new[] { new Point(x + 5, y - 2), new Point(x + 13, y - 2), new Point(x + 9, y + 2) });
        }
    }
}
