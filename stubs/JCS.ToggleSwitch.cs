// Stand-in for JCS.ToggleSwitch (CodeProject switch control, not served): a CheckBox, which gives Checked and CheckedChanged.
using System.Windows.Forms;

namespace JCS
{
    public class ToggleSwitch : CheckBox
    {
    }
}
