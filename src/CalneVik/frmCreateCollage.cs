using System.Windows.Forms;
using Activatar;

namespace CalneVik
{
    public class frmCreateCollage : Form
    {
        public frmCreateCollage(ProductLicense license) { }
    }
}
