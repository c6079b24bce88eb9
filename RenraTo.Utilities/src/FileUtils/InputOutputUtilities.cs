/*
 * Static pass-throughs to Directory and File that check, create and delete; CreateDirectory builds
 * missing parent folders and accepts an existing one, and deleting an absent file raises no error.
 */
using System.IO;

namespace RenraTo.Utilities.FileUtils
{
    public static class InputOutputUtilities
    {
        public static bool DirectoryExists(string path) => Directory.Exists(path);

        public static void CreateDirectory(string path) => Directory.CreateDirectory(path);

        public static void DeleteFile(string path) => File.Delete(path);

        /// <summary>
        /// Copies the file, overwriting the destination.
        /// </summary>
        public static void CopyFile(string source, string destination) => File.Copy(source, destination, true);
    }
}
