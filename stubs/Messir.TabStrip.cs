// Stand-in for Messir.Windows.Forms.TabStrip (CodeProject tab strip control, not served): a ToolStrip holding the tab buttons.
using System.Windows.Forms;

namespace Messir.Windows.Forms
{
    public class TabStrip : ToolStrip
    {
    }
}
