namespace MiroFen.ElementUtils.SmartdimensionElementUtils
{
    /// <summary>
    /// An element taking part in a smart dimension.
    /// </summary>
    public class DimensionedElement
    {
    }
}
