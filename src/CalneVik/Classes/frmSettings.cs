using System.Windows.Forms;
using Activatar;

namespace CalneVik.Classes
{
    public class frmSettings : Form
    {
        public frmSettings(ProductLicense license, int tab, int subTab) { }
    }
}
