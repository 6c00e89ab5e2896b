namespace MiroFen.Wpf.Styles
{
    public enum ThemeType
    {
        Light,
        Dark
    }

    /// <summary>
    /// One set of theme resources.
    /// </summary>
    public interface IThemeResources
    {
    }

    /// <summary>
    /// Resources shared by every theme.
    /// </summary>
    public class CommonTheme : IThemeResources
    {
    }

    public class LightTheme : IThemeResources
    {
    }

    public class DarkTheme : IThemeResources
    {
    }
}
