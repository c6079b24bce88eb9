using System.Collections.Generic;
using RenraTo.Support;

namespace RenraTo.Wpf.Styles
{
    /// <summary>
    /// Класс с расходным материалом
    /// </summary>
    class AvailableThemeResources
    {
        // Resources
        // ---------

        /// <summary>
        /// Ресурсы обыкновенной темы
        /// </summary>
        public IThemeResources CommonResources { get; set; }

        /// <summary>
        /// Ресурсы тем
        /// </summary>
        public Dictionary<ThemeType, IThemeResources> ThemesResources { get; set; } = new Dictionary<ThemeType, IThemeResources>();

        /// <summary>
        /// Constructor
        /// </summary>
        public AvailableThemeResources()
        {
            // The shared base set is kept apart from the per-kind sets, so it is not a dictionary
            // entry and is not looked up by theme kind.
            this.CommonResources = new CommonTheme();
            // Dictionary.Add throws on a duplicate key, so each theme kind can be registered only
            // once here.
            this.ThemesResources.Add(ThemeType.Light, new LightTheme());
            this.ThemesResources.Add(ThemeType.Dark, new DarkTheme());
        }
    }
}
