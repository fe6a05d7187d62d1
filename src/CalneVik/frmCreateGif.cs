using System.Windows.Forms;
using Activatar;

namespace CalneVik
{
    public class frmCreateGif : Form
    {
        public frmCreateGif(ProductLicense license) { }
        public void shutdown() { }
    }
}
