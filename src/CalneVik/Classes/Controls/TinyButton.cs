using System.Windows.Forms;

namespace CalneVik.Controls
{
    public class TinyButton : Control { }
}
