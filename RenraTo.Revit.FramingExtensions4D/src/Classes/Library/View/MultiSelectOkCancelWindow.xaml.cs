/*
 * Code-behind for a WPF window whose content is defined entirely in its paired XAML.
 */
using System.Windows;

namespace RenraTo.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    /// Interaction logic for MultiSelectOkCancelWindow.xaml
    /// </summary>
    public partial class MultiSelectOkCancelWindow : Window
    {
        public MultiSelectOkCancelWindow()
        {
            // Builds the window from its XAML; without it the window is blank.
            InitializeComponent();
        }
    }
}
