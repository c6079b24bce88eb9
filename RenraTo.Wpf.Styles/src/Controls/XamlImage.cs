using System.Windows.Controls;

namespace RenraTo.Wpf.Styles.Controls
{
    /// <summary>
    /// An image drawn in markup: its template is set from an icon resource.
    /// </summary>
    public class XamlImage : Control
    {
    }
}
