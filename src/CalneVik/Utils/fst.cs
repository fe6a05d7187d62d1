using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace CalneVik.Utils
{
    public class fst
    {
        public string Login(string email, string password) { return ""; }
        public Task<Dictionary<bool, string>> Upload(string path) { return null; }
        public Task<Dictionary<bool, string>> UploadGif(string path) { return null; }
        public Task<Dictionary<bool, string>> OCR(string path) { return null; }
        public Task<Dictionary<bool, string>> SearcbByImage(string path, string service) { return null; }
        public Task<Dictionary<bool, string>> UploadInformation(string title, string description, string snipkey) { return null; }
    }


    public class Temp { public string CreateFolder() { return System.IO.Path.GetTempPath(); } }
    public class FileHelper { }
    public class OptemizeImage { public Task Optemize(string path) { return Task.CompletedTask; } }

    public class Root { public string error { get; set; } }
    public class frmOCRText : Form { public frmOCRText(string text) { } }
    public class frmQR : Form { public frmQR(string link) { } }
}
