using System.Windows.Controls;

namespace Ac.WpfControls
{
    /// <summary>
    /// Whole-number input control of the shared WPF controls.
    /// </summary>
    public class IntegerUpDown : TextBox
    {
    }
}
