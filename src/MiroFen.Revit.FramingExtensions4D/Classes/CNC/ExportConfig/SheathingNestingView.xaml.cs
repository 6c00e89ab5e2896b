/*
 * A WPF user control whose constructor loads its XAML-defined layout and discards any exception
 * raised while loading.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace MiroFen.Revit.FramingExtensions4D.Classes.CNC.ExportConfig
{
  /// <summary>
  /// Interaction logic for SheathingNestingView.xaml
  /// </summary>
  public partial class SheathingNestingView : UserControl
  {
    public SheathingNestingView ()
    {
      try
      {
        // Any failure here is swallowed, so the control is still constructed, possibly without its
        // content.
        InitializeComponent ();
      }
      catch ( Exception )
      {
      }
    }
  }

}
