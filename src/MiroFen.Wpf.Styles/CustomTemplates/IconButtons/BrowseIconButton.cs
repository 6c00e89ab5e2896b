using System.Windows.Controls;

namespace MiroFen.Wpf.Styles.CustomTemplates.IconButtons
{
    /// <summary>
    /// The button beside a path box that opens a file or folder browser.
    /// </summary>
    public class BrowseIconButton : Button
    {
        public BrowseIconButton()
        {
            Content = "...";
        }
    }
}
