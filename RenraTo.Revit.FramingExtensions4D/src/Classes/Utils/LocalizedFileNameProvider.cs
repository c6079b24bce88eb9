using RenraTo.Utilities.AppDomainUtils;

namespace RenraTo.Revit.FramingExtensions4D.Classes.Utils
{
    public static class LocalizedFileNameProvider
    {
        private const string LanguagePlaceholder = "_X.png";

        /// <summary>
        /// Puts the desired language in place of the X of a name that ends in "_X.png":
        /// "Tab_2D_X.png" becomes "Tab_2D_de.png".
        /// </summary>
        public static string GetLocalizedFileName(string fileName)
        {
            return fileName.Substring(0, fileName.Length - LanguagePlaceholder.Length) + "_" +
                   ConfigAppDomain.GetDesiredLanguage() + ".png";
        }
    }
}
