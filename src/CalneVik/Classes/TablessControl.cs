using System.Drawing;
using System.Windows.Forms;

namespace CalneVik.Classes
{
    /// <summary>
    /// A TabControl without visible tabs: each page covers the whole control, so pages are
    /// switched only through SelectedIndex.
    /// </summary>
    public class TablessControl : TabControl
    {
        public override Rectangle DisplayRectangle => ClientRectangle;
    }
}
