/*
 * Plain property holders with no logic, pairing one settings group for vertical elements with one
 * for horizontal elements.
 */
using MiroFen.Revit.FramingExtensions4D.Forms.RP;

namespace MiroFen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel
{
  public class VerticalAndHorizontalTypesVM
  {
    public TypeSettingsVM VerticalElementsSettings { get; set; }
    public TypeSettingsVM HorizontalElementsSettings { get; set; }
  }

  /// <summary>
  /// Both groups share this shape, so vertical and horizontal settings carry the same five values.
  /// </summary>
  public class TypeSettingsVM
  {
    public RuleParameterExtended SelectedType { get; set; }
    public RuleParameterExtended Width { get; set; }
    public RuleParameterExtended Depth { get; set; }
    public RuleParameterExtended DepthByLayer { get; set; }
    public RuleParameterExtended UseForAll { get; set; }
  }
}
