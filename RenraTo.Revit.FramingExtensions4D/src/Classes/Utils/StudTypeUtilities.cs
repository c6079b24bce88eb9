using Autodesk.Revit.DB.Structure;
using RenraTo.Revit.FramingExtensions4D.Classes.DataClasses;
using RenraTo.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;

namespace RenraTo.Revit.FramingExtensions4D.Classes.Utils
{
    public static class StudTypeUtilities
    {
        /// <summary>
        /// The caption of the stud type, or blank when no translation exists.
        /// </summary>
        public static string GetEnumName(StudType studType, Config.ConfigurationType configuration,
            StructuralMaterialType material, string tag)
        {
            return FramingLocalizationUtils.GetString("enumStudType" + studType, "");
        }
    }
}
