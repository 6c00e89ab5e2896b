namespace MiroFen.Revit.FramingDimensioning.BusinessLogic.Factories.Helpers;

/// <summary>
/// An element to dimension or tag, of the host document or of a linked one.
/// </summary>
public class ElementOrLinkedElement
{
}
