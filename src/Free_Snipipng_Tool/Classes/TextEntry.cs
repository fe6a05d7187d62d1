using System.Drawing;
using System.Windows.Forms;

namespace Free_Snipipng_Tool.Classes
{
    public class TextEntry
    {
        public TextEntry(CalneVik.SnippingTool snippingTool, Font font) { }
        public void HandleKeyDown(Keys keyData) { }
        public void HandleKeyPress(KeyPressEventArgs e) { }
        public void ClearCurrentShape() { }
        public void Draw(Graphics g, Color color) { }
        public void DrawShape(Shape shape, Graphics g, Color color) { }
    }
}
