using System.IO;
using Activatar;

namespace CalneVik.Classes
{
    public static class FileNameHelper
    {
        /// <summary>
        /// The file name from the format's tokens plus the lower-cased extension (SnippingTool.uniqueName).
        /// </summary>
        public static string uniqueName(string extension, ProductLicense license, string format)
        {
            return SnippingTool.uniqueName(extension, format);
        }

        /// <summary>
        /// The path itself, or the first of "name (1).ext", "name (2).ext", ... that does not exist yet.
        /// </summary>
        public static string getNextFileName(string path)
        {
            string extension = Path.GetExtension(path), stem = path.Substring(0, path.Length - extension.Length);
            for (int i = 1; File.Exists(path); i++)
            {
                path = stem + " (" + i + ")" + extension;
            }
            return path;
        }

        /// <summary>
        /// A new file in the output folder, named by the filename format as the editor's Save names it.
        /// </summary>
        public static string nextOutputPath(string extension, ProductLicense license)
        {
            return getNextFileName(CalneVik.Properties.Settings.Default.outputFolder + uniqueName(extension, license, CalneVik.Properties.Settings.Default.filenameFormat));
        }
    }
}
