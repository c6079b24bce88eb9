/*
 * Code-behind for a WPF user control whose content is defined entirely in its paired XAML.
 */
using System.Windows.Controls;

namespace RenraTo.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    /// Interaction logic for NewAndDeleteButtonControl.xaml
    /// </summary>
    public partial class NewAndDeleteButtonControl : UserControl
    {
        public NewAndDeleteButtonControl()
        {
            // Builds the control from its XAML; without this call it stays empty.
            InitializeComponent();
        }
    }
}
