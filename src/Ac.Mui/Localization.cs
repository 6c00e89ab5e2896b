using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

namespace Ac.Mui
{
    /// <summary>
    /// Texts of the add-in, read by code from the one English string table (Localization.resx)
    /// in the main assembly, which holds the codes of every part.
    /// </summary>
    public static class Localization
    {
        private static readonly ResourceManager Strings =
            new ResourceManager("Ac.Mui.Localization", typeof(Localization).Assembly);

        public static string GetString(string code)
        {
            return GetString(typeof(Localization).Assembly, code, "", null, false, false);
        }

        /// <summary>
        /// A code with no text gives defaultValue when it is not empty, else the code itself.
        /// showCode gives the code instead of its text; traceMissing reports codes with no text.
        /// </summary>
        public static string GetString(Assembly assembly, string code, string defaultValue, CultureInfo culture,
            bool showCode, bool traceMissing)
        {
            var text = string.IsNullOrEmpty(code) || showCode ? null : Strings.GetString(code, culture);
            if (!string.IsNullOrEmpty(text))
                return text;

            if (traceMissing)
                Trace.WriteLine("No text for code " + code);
            return string.IsNullOrEmpty(defaultValue) ? code : defaultValue;
        }

        /// <summary>
        /// The text of name, formatted with arguments.
        /// </summary>
        public static string GetString(Assembly assembly, string name, object[] arguments, string defaultValue,
            CultureInfo culture, bool showCode, bool traceMissing)
        {
            var format = GetString(assembly, name, defaultValue, culture, showCode, traceMissing);
            return string.Format(culture ?? CultureInfo.CurrentCulture, format, arguments);
        }

        /// <summary>
        /// Replaces the Text of container and of every control it holds by the text of that code.
        /// </summary>
        public static void SetControlsText(Control container)
        {
            container.Text = GetString(container.Text);
            foreach (Control control in container.Controls)
                SetControlsText(control);
        }
    }
}
