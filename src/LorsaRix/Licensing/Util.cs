/*
 * Static helpers for the licensing code that build directory paths ending in a separator, starting
 * from the application's base directory, and pass writability checks, path extraction and date or
 * int conversion on to LorsaRix.Common.
 */
using System;

namespace LorsaRix.Licensing {
    internal static class Util {

        public static string GetCurrentDirectory() {
            // The base directory is run through PathSlash so callers can append file names
            // directly.
            return PathSlash(AppDomain.CurrentDomain.BaseDirectory);
        }


        public static string PathSlash(string path) {
            // Add a slash (/ or \) if path isn't empty and doesn't end with a slash
            string slash = Convert.ToString(System.IO.Path.DirectorySeparatorChar);
            // An empty path is returned as is, so it never becomes a lone separator.
            if (path.Length == 0) {
                return path;
            } else if (path.EndsWith(slash)) {
                return path;
            } else {
                // On Windows "C:\app" becomes "C:\app\", while "C:\app\" already matched above and
                // is left unchanged.
                return path + slash;
            }
        }

        public static bool Writable(string path) {
            return LorsaRix.Common.FileUtil.Writable(path);
        }


        public static DateTime cDate(object value) {
            return LorsaRix.Common.ConvertUtil.cDate(value);
        }


        public static int cInt(object value) {
            return LorsaRix.Common.ConvertUtil.cInt(value);
        }


        public static string ExtractPath(string fullPath) {
            return LorsaRix.Common.FileUtil.ExtractPath(fullPath);
        }
    }
}
