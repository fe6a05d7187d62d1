using System.Windows.Forms;
using Activatar;

namespace CalneVik
{
    public class WxH : Form
    {
        public WxH(ProductLicense license) { }
    }
}
