namespace MiroFen.Wpf.Styles
{
    /// <summary>
    /// Created by the preloader so that this library is loaded before the views need it.
    /// </summary>
    public class WpfStylesPreload
    {
    }
}
