using System.IO;

namespace MiroFen.Utilities.FileUtils
{
    public static class InputOutputUtilities
    {
        public static bool DirectoryExists(string path) => Directory.Exists(path);

        public static void CreateDirectory(string path) => Directory.CreateDirectory(path);

        /// <summary>
        /// A file that does not exist is already deleted.
        /// </summary>
        public static void DeleteFile(string path)
        {
            if (File.Exists(path))
                File.Delete(path);
        }

        /// <summary>
        /// Overwrites the destination.
        /// </summary>
        public static void CopyFile(string source, string destination) => File.Copy(source, destination, true);
    }
}
