// Stand-in for the suite's localization library (Ac.Mui). The product's string tables are not part
// of this project: every lookup returns the default it was given, or the code itself when none was given.
using System.Globalization;
using System.Reflection;

namespace Ac.Mui
{
    public static class Localization
    {
        public static string GetString(string code) => code;

        public static string GetString(string code, string defaultValue) => defaultValue ?? code;

        public static string GetString(Assembly assembly, string code, string defaultValue) => GetString(code, defaultValue);

        public static string GetString(Assembly assembly, string name, object[] arguments) =>
            arguments == null ? name : string.Format(CultureInfo.CurrentCulture, name, arguments);

        /// <summary>Sets the text of the container and of all its children, looked up by control name.</summary>
        public static void SetControlsText(System.Windows.Forms.Control container)
        {
            container.Text = GetString(container.Name, container.Text);
            foreach (System.Windows.Forms.Control child in container.Controls)
                SetControlsText(child);
        }
    }
}
