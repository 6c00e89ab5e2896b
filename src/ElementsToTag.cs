/*
 * Bundles a Revit view, a list of elements and an optional tagging configuration into one mutable
 * record.
 */
using System.Collections.Generic;
using MiroFen.Revit.FramingDimensioning.BusinessLogic.Factories.Helpers;
using MiroFen.Revit.FramingExtensions4D.Classes.WorkShop.SmartTags;
using Autodesk.Revit.DB;

internal class ElementsToTag
{
    public View View { get; set; }
    public List<ElementOrLinkedElement> ElementsComb { get; set; }
    /// <summary>
    /// Nullable, so a record may carry no configuration.
    /// </summary>
    public TaggingConfiguration? TagConfig { get; set; }
}
