using System.Diagnostics;

namespace MiroFen.Utilities.WebUtils
{
    public static class HttpLinkLauncher
    {
        /// <summary>
        /// Opens the address in the system's browser.
        /// </summary>
        public static void OpenLink(string url)
        {
            Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
        }
    }
}
