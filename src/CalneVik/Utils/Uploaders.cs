using System.Collections.Generic;
using System.Threading.Tasks;

namespace CalneVik.Utils
{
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
}
