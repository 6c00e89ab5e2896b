namespace MiroFen.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.Model
{
    /// <summary>
    /// A saved layout of a custom frame connection.
    /// </summary>
    public class CustomConnectionBaseBase
    {
    }
}
