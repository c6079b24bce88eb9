using System.IO;

namespace RenraTo.Utilities.FileUtils
{
    public static class FileNameUtils
    {
        /// <summary>
        /// A temporary file name beside the given file that no file holds yet.
        /// </summary>
        public static string GetFileTempName(string path)
        {
            string folder = Path.GetDirectoryName(path);
            string name = Path.GetFileName(path);
            int i = 0;
            string tempPath;
            do
            {
                tempPath = Path.Combine(folder, name + "." + i + ".tmp");
                i++;
            } while (File.Exists(tempPath));

            return tempPath;
        }
    }
}
