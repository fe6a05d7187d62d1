/*
 * Returns the title text. It is the full contents of brand.txt in the startup folder, any trailing
 * newline included, when that file exists and can be read. Otherwise, or on any exception, it is
 * the fixed default.
 */
using System;

namespace CalneVik.Classes
{
    public static class Branding
    {
        public static string Title()
        {
            String title = "Snip Tool";

            try
            {
                String filePath = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "brand.txt");
                if (System.IO.File.Exists(filePath))
                {
                    title = System.IO.File.ReadAllText(filePath);
                }
            }
            catch (Exception)
            {

            }
            
            return title;
        }
    }
}
