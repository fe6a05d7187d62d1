using Activatar;

namespace CalneVik.Classes
{
    public static class FileNameHelper
    {
        public static string uniqueName(string extension, ProductLicense license, string format) { return null; }
        public static string getNextFileName(string path) { return path; }
    }
}
