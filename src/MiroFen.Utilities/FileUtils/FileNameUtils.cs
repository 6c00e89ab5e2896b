using System;

namespace MiroFen.Utilities.FileUtils
{
    public static class FileNameUtils
    {
        /// <summary>
        /// A new name beside the file, for a temporary copy of it.
        /// </summary>
        public static string GetFileTempName(string fullPath) => fullPath + "." + Guid.NewGuid().ToString("N") + ".tmp";
    }
}
