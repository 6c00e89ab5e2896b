namespace MiroFen.Revit.FramingExtensions4D.Forms.FramingDimensioning.BusinessLogic.Model.Enumerations
{
    /// <summary>
    /// The side of the element its dimensions are put on.
    /// </summary>
    public enum DimensionPositioningRules
    {
        TopLeft,
        NearestSide
    }
}
