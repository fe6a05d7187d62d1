/*
 * Attaches a balloon tooltip with an info icon and title to a button. It shows at once on hover
 * and stays up for 7 s. Each call creates a further ToolTip instance.
 */
using System.Windows.Forms;

namespace CalneVik.Classes
{
    public static class Tooltipp
    {
        public static void Show(string title, string message, Button button)
        {
            ToolTip toolTip = new ToolTip()
            {
                AutoPopDelay = 7000,
                InitialDelay = 0,
                ReshowDelay = 0,
                ShowAlways = true,

                IsBalloon = true,
                ToolTipIcon = ToolTipIcon.Info,
                ToolTipTitle = title
            };

            toolTip.SetToolTip(button, message);
        }
    }
}
