/*
 * Thin static wrappers over System.IO.File that read and set a file's creation and last-write
 * times, each given and returned in local time.
 */
using System;
using System.IO;

namespace RenraTo.Utilities.FileUtils
{
    public static class FileInfoUtils
    {
        public static DateTime GetCreationTime(string path) => File.GetCreationTime(path);

        public static void SetCreationTime(string path, DateTime time) => File.SetCreationTime(path, time);

        public static DateTime GetLastWriteTime(string path) => File.GetLastWriteTime(path);

        public static void SetLastWriteTime(string path, DateTime time) => File.SetLastWriteTime(path, time);
    }
}
