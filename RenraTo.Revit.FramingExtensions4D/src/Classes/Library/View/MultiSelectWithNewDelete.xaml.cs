/*
 * Code-behind for a WPF user control whose content is defined entirely in its paired XAML.
 */
using System.Windows.Controls;

namespace RenraTo.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    /// Interaction logic for MultiSelectWithNewDelete.xaml
    /// </summary>
    public partial class MultiSelectWithNewDelete : UserControl
    {
        public MultiSelectWithNewDelete()
        {
            // Builds the control from its XAML; without this call it stays empty.
            InitializeComponent();
        }
    }
}
