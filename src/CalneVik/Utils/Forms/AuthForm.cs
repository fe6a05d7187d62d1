using System.Windows.Forms;

namespace CalneVik.Utils.Forms
{
    public class AuthForm : Form { }
}
