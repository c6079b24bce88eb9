namespace RenraTo.Revit.FramingExtensions4D.Classes.DataClasses
{
    public class Config
    {
        /// <summary>
        /// The kind of framing layer that a configuration builds.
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
