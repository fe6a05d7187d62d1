using System.Windows.Forms;
using Activatar;

namespace ScrollCapture
{
    public class MainForm : Form
    {
        public MainForm(ProductLicense license) { }
    }
}
