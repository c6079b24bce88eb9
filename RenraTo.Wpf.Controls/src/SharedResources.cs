using System.Windows;

namespace RenraTo.Wpf.Controls
{
    public static class SharedResources
    {
        /// <summary>
        /// The resource under the key among those that the running application holds, or null.
        /// </summary>
        public static object GetResource(string key)
        {
            return Application.Current?.TryFindResource(key);
        }
    }
}
