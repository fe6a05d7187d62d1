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

    public class imgur { public Task<Dictionary<bool, string>> Upload(string path) { return null; } }
    public class flickr { public Task<Dictionary<bool, string>> Upload(string path) { return null; } }
    public class imgshack { public Task<Dictionary<bool, string>> Upload(string path) { return null; } }
    public class imgbb { public Task<Dictionary<bool, string>> Upload(string path) { return null; } }
    public class dropbox { public Task<Dictionary<bool, string>> Upload(string path) { return null; } }
    public class googledrive { public Task<Dictionary<bool, string>> Upload(string path) { return null; } }
    public class s3
    {
        public Task<Dictionary<bool, string>> Upload(string path) { return null; }
        public Task<int> CreateBucket() { return null; }
    }
    public class ftp { public Dictionary<bool, string> Upload(string path) { return null; } }
    public class webrequest { public Dictionary<bool, string> Upload(string path) { return null; } }

    public class Temp { public string CreateFolder() { return System.IO.Path.GetTempPath(); } }
    public class FileHelper { }
    public class OptemizeImage { public Task Optemize(string path) { return Task.CompletedTask; } }

    public class itemLocal { public string name, path, datetime; }
    public class itemRemote { public string service, url, datetime; }
    public static class history
    {
        public static void insertLocal(itemLocal item) { }
        public static void insertRemote(itemRemote item) { }
    }

    public class Root { public string error { get; set; } }
    public class frmOCRText : Form { public frmOCRText(string text) { } }
    public class frmQR : Form { public frmQR(string link) { } }
}

namespace CalneVik.Utils.Forms
{
    public class AuthForm : Form { }
}
