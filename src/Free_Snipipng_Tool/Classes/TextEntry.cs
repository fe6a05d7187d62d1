using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Free_Snipipng_Tool.Classes
{
    /// <summary>
    /// Typing for the text tool. Start opens a Text shape at a point; keys then change its lines
    /// (Enter adds a line, Backspace takes the last character) until ClearCurrentShape ends it.
    /// Every Text shape is drawn in this entry's font.
    /// </summary>
    public class TextEntry
    {
        private readonly CalneVik.SnippingTool snippingTool;
        private readonly Font font;
        private Shape current;
        private string text;

        public TextEntry(CalneVik.SnippingTool snippingTool, Font font)
        {
            this.snippingTool = snippingTool;
            this.font = font;
        }

        /// <summary>
        /// Returns the new, still empty shape for the caller to keep; typing fills it in.
        /// </summary>
        public Shape Start(Point point, Pen pen)
        {
            current = new Shape { shape = ShapesTypes.ShapeTypes.Text, X = point.X, Y = point.Y, pen = pen };
            SetText("");
            return current;
        }

        public void HandleKeyDown(Keys keyData)
        {
            if (current == null)
            {
                return;
            }

            if (keyData == Keys.Enter)
            {
                SetText(text + "\n");
            }
            else if (keyData == Keys.Back && text.Length > 0)
            {
                SetText(text.Remove(text.Length - 1));
            }
        }

        /// <summary>
        /// Control characters (Enter, Backspace, Ctrl combinations) are left out; HandleKeyDown
        /// deals with Enter and Backspace.
        /// </summary>
        public void HandleKeyPress(KeyPressEventArgs e)
        {
            if (current != null && !char.IsControl(e.KeyChar))
            {
                SetText(text + e.KeyChar);
            }
        }

        public void ClearCurrentShape()
        {
            current = null;
        }

        /// <summary>
        /// Frames the text being typed with a dashed box that leaves room for the next character.
        /// </summary>
        public void Draw(Graphics g, Color color)
        {
            if (current == null)
            {
                return;
            }

            SizeF size = g.MeasureString(text + "_", font);
            using (Pen pen = new Pen(color) { DashStyle = DashStyle.Dash })
            {
                g.DrawRectangle(pen, current.X - 2, current.Y - 2, size.Width + 4, size.Height + 4);
            }
        }

        public void DrawShape(Shape shape, Graphics g, Color color)
        {
            using (Brush brush = new SolidBrush(color))
            {
                g.DrawString(string.Join("\n", shape.Text), font, brush, shape.X, shape.Y);
            }
        }

        private void SetText(string value)
        {
            text = value;
            current.Text = text.Split('\n');
            snippingTool.Invalidate();
        }
    }
}
