/*
 * Code-behind for a user control that only initializes its XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace RenraTo.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    public partial class MeasureDetailsView : UserControl
    {
        public MeasureDetailsView()
        {
            InitializeComponent();
        }
    }
}
