/*
 * Creates, on construction, a shared common resource set and a lookup of light and dark theme
 * resources keyed by theme type.
 */
using System.Collections.Generic;
using MiroFen.Wpf.Styles;

namespace MiroFen.Wpf.Styles
{
    internal class AvailableThemeResources
    {
        public IThemeResources CommonResources { get; set; }
        public Dictionary<ThemeType, IThemeResources> ThemesResources { get; set; } = new Dictionary<ThemeType, IThemeResources>();

        public AvailableThemeResources()
        {
            CommonResources = new CommonTheme();
            // Add throws on a repeated key, so each theme type can be added only once.
            ThemesResources.Add(ThemeType.Light, new LightTheme());
            ThemesResources.Add(ThemeType.Dark, new DarkTheme());
        }
    }
}
