using System.Windows.Forms;

namespace CalneVik.Classes
{
    public class TablessControl : TabControl { }
}
