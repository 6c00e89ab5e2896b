using System.IO;
using System.Linq;

namespace MiroFen.Utilities
{
    public static class StringUtils
    {
        private static readonly char[] InvalidFileNameChars =
            Path.GetInvalidFileNameChars().Concat(new[] { '"', '<', '>', '|', ':', '*', '?' })
                .Where(c => c != '\\' && c != '/').ToArray();

        /// <summary>
        /// Replaces the characters a file name may not hold with '_'. Folder separators stay, so
        /// a name may name a file in a sub-folder.
        /// </summary>
        public static string PrepareFileName(string fileName)
        {
            return new string(fileName.Select(c => InvalidFileNameChars.Contains(c) ? '_' : c).ToArray());
        }

        /// <summary>
        /// True when value starts with left.
        /// </summary>
        public static bool CompareByLeft(string value, string left)
        {
            return value != null && left != null && value.StartsWith(left, System.StringComparison.Ordinal);
        }
    }
}
