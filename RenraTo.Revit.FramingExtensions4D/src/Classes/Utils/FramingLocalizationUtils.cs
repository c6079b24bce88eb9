using Ac.Mui;

namespace RenraTo.Revit.FramingExtensions4D.Classes.Utils
{
    public static class FramingLocalizationUtils
    {
        /// <summary>
        /// The text of the code for this assembly, or the default when none is found.
        /// </summary>
        public static string GetString(string code, string defaultValue)
        {
            return Localization.GetString(typeof(FramingLocalizationUtils).Assembly, code, defaultValue);
        }
    }
}
