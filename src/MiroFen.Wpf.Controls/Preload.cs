namespace MiroFen.Wpf.Controls
{
    /// <summary>
    /// Created by the preloader so that this library is loaded before the views need it.
    /// </summary>
    public class Preload
    {
    }
}
