using System.Windows.Controls;

namespace MiroFen.Wpf.Styles.Controls
{
    /// <summary>
    /// An icon drawn by its template, a vector image kept as a XAML resource.
    /// </summary>
    public class XamlImage : Control
    {
    }
}
