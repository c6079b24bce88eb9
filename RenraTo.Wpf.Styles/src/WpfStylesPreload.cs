namespace RenraTo.Wpf.Styles
{
    /// <summary>
    /// Built by the preloader so that this assembly is loaded before the screens need it.
    /// </summary>
    public class WpfStylesPreload
    {
    }
}
