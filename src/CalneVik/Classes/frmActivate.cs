using System.Windows.Forms;

namespace CalneVik.Classes
{
    public class frmActivate : Form
    {
        public frmActivate(Get product) { }
    }
}
