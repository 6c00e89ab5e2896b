namespace MiroFen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes
{
    /// <summary>
    /// The family type a configuration uses for its members, and its section.
    /// </summary>
    public abstract class CommonTypeInfoBase
    {
        public string TypeName { get; set; }
        public string TypeFamilyName { get; set; }
        public string TypeUID { get; set; }
        public double Width { get; set; }
        public double Depth { get; set; }
    }
}
