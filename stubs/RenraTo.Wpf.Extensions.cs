// Stand-in for the suite's WPF extensions library (RenraTo.Wpf.Extensions): only the members that the parts call.
namespace RenraTo.Wpf.Extensions
{
    /// <summary>Built by the preloader to load the library.</summary>
    public class WpfStylesPreload
    {
    }
}
