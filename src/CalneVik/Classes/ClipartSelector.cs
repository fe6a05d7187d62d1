using System.Windows.Forms;
using Activatar;

namespace CalneVik.Classes
{
    public class ClipartSelector : UserControl
    {
        public ClipartSelector(CalneVik.SnippingTool snippingTool, ProductLicense license) { }
    }
}
