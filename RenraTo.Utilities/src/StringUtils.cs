using System.Linq;

namespace RenraTo.Utilities
{
    public static class StringUtils
    {
        private static readonly char[] InvalidPathChars = "<>:\"|?*".ToCharArray();

        /// <summary>
        /// Clears a file name that may carry subfolders: drops the characters that a path can't hold
        /// and keeps the separators.
        /// </summary>
        public static string PrepareFileName(string fileName)
        {
            return new string(fileName.Where(c => c >= ' ' && !InvalidPathChars.Contains(c)).ToArray());
        }
    }
}
