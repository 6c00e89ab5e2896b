namespace MiroFen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig
{
    public class Config
    {
        /// <summary>
        /// The kind of frame a configuration builds.
        /// </summary>
        public enum ConfigurationType
        {
            Wood,
            WoodLog,
            Siding,
            VerticalSiding,
            Batting
        }
    }
}
