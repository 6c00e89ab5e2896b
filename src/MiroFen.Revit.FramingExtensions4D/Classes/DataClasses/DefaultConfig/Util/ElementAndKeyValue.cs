/*
 * Holds a Revit element and a KeyValue together in one object, with public fields that callers can
 * reassign.
 */
using Autodesk.Revit.DB;
using MiroFen.ElementExtentions.StorageClasses;

namespace MiroFen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Util;

public class ElementAndKeyValue
{
    public Element Element;
    public KeyValue KeyValue;

    /// <summary>
    /// Stores both arguments as given, without any checks.
    /// </summary>
    public ElementAndKeyValue(Element element, KeyValue keyValue)
    {
        Element = element;
        KeyValue = keyValue;
    }
}
