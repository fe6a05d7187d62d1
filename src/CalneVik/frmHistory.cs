using System.Windows.Forms;

namespace CalneVik
{
    public class frmHistory : Form
    {
        public frmHistory() { }
    }
}
