namespace MiroFen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes
{
    /// <summary>
    /// A family type as a settings file keeps it.
    /// </summary>
    public class SerializedType
    {
        public string TypeName { get; set; }
        public string TypeFamilyName { get; set; }
        public string TypeUID { get; set; }
        public double Width { get; set; }
        public double Depth { get; set; }
    }
}
