using System.Diagnostics;

namespace Ac.Mui
{
    public static class MuiProgress
    {
        /// <summary>
        /// Reports what a long task is doing.
        /// </summary>
        public static void Status(string text)
        {
            Trace.WriteLine(text);
        }
    }
}
