/*
 * Builds an output folder path under an existing folder, numbering the name until no folder of
 * that name exists; a missing base folder gives an empty string.
 */
using System.IO;

namespace ImageFmtConverter
{
    public class Util
    {
        public static string MakePathAndCheck(string path1, string folder)
        {
            string path2 = "";
            int counter = 1;
            if (!Directory.Exists(path1))
            {
                return "";
            }
            if (path1.EndsWith("\\"))
            {
                path2 = path1 + folder;
            }
            else
            {
                path2 = path1 + Path.DirectorySeparatorChar + folder;
            }
            // If "Rst" exists, "Rst(1)" is tried, then "Rst(2)".
            while (Directory.Exists(path2))
            {
                path2 = path1 + Path.DirectorySeparatorChar + folder;
                path2 = path2 + "(" + counter + ")";
                counter += 1;
            }

            return path2;
        }
    }
}
