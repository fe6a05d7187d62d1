using System.Windows.Forms;
using Activatar;

namespace Screen_Recorder.Classes
{
    public class frmRecordingControls : Form
    {
        public frmRecordingControls(int x, int y, int w, int h, ProductLicense license) { Name = "frmRecordingControls"; }
    }
}
