namespace MiroFen.Revit.FramingExtensions4D.Classes.Framing.Update
{
    /// <summary>
    /// Decides which curves of an opening are framed.
    /// </summary>
    public interface IOpeningCurveValidator
    {
        bool IsCurveValidForFrame(Autodesk.Revit.DB.Curve c);
    }
}
