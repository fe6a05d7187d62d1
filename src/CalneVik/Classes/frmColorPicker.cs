using System.Drawing;
using System.Windows.Forms;

namespace CalneVik.Classes
{
    /// <summary>
    /// The snip editor's colour picker: a small square kept under the mouse that shows the colour
    /// of the captured screen there. A click hands that colour to SnippingTool.useColor and hides
    /// the square.
    /// </summary>
    public class frmColorPicker : Form
    {
        private readonly Timer timer = new Timer { Interval = 30 };

        public frmColorPicker(Form owner)
        {
            Owner = owner;
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.Manual;
            Size = new Size(32, 32);
            Cursor = Cursors.Cross;

            timer.Tick += (s, e) =>
            {
                Location = new Point(Cursor.Position.X - Width / 2, Cursor.Position.Y - Height / 2);
                Point p = owner.PointToClient(Cursor.Position);
                if (owner.BackgroundImage is Bitmap screen && new Rectangle(Point.Empty, screen.Size).Contains(p))
                {
                    BackColor = screen.GetPixel(p.X, p.Y);
                }
            };
            VisibleChanged += (s, e) => timer.Enabled = Visible;
            Click += (s, e) =>
            {
                Hide();
                owner.Focus();
                SnippingTool.useColor.use(BackColor);
            };
        }
    }
}
