/*
 * Code-behind for a WPF user control whose content is defined entirely in its paired XAML.
 */
using System.Windows.Controls;

namespace RenraTo.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    /// Interaction logic for MultiSelectItemsWithCombobox.xaml
    /// </summary>
    public partial class MultiSelectItemsWithCombobox : UserControl
    {
        public MultiSelectItemsWithCombobox()
        {
            // Builds the control from its XAML; without this call it stays empty.
            InitializeComponent();
        }
    }
}
