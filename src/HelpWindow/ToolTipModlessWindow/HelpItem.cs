namespace HelpWindow.ToolTipModlessWindow
{
    /// <summary>
    /// One entry of the help window; created by the preloader.
    /// </summary>
    public class HelpItem
    {
    }
}
