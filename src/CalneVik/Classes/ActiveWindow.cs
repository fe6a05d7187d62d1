using System.Windows.Forms;

namespace CalneVik.Classes
{
    public static class ActiveWindow
    {
        public class CaptureWindow : Form
        {
            public Control CaptureWindows;
        }
    }
}
