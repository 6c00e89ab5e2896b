using Ac.Mui;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace MiroFen.SmartBrowser.Mui
{
    public static class SmartBrowserMui
    {
        /// <summary>
        /// Provides the localized text for the specified mui code.
        /// </summary>
        /// <param name="mlCode">The culture-less mui code (e.g. SmartBrowser).</param>
        /// <returns>The value for the specified code based on the current UI Culture.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetString(string mlCode, string defaultValue = "")
        {
            // Resolves the text from this assembly's resources, not the caller's. NoInlining keeps
            // GetExecutingAssembly reporting this assembly, and defaultValue is returned when the
            // code has no text.
            return Localization.GetString(Assembly.GetExecutingAssembly(), mlCode, defaultValue, null, false, false);
        }
        /// <summary>
        /// Provides the localized string for the specified name, using the specified arguments.
        /// </summary>
        /// <param name="name">The localization name for the string.</param>
        /// <param name="arguments">The arguments that will be applied to the format string.</param>
        /// <returns>The formatted localized string.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetString(string name, object[] arguments)
        {
            // Unlike the overload above, this looks the name up in the calling assembly's
            // resources. NoInlining keeps this method as its own stack frame, so
            // GetCallingAssembly reports the direct caller.
            return Localization.GetString(Assembly.GetCallingAssembly(), name, arguments, null, null, false, false);
        }

        /// <summary>
        /// Translates the captions of container and the controls it holds.
        /// </summary>
        public static void SetControlsText(Control container)
        {
            Localization.SetControlsText(container);
        }


    }


}
