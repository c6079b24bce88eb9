/*
 * Loads the control's XAML, then makes OrderedMeasureDetails both a drag source and a drop target
 * through GongSolutions drag and drop.
 */
using System.Windows.Controls;
using GongSolutions.Wpf.DragDrop;

namespace RenraTo.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    public partial class MeasureRuleCommonSettingsView : UserControl
    {
        public MeasureRuleCommonSettingsView()
        {
            InitializeComponent();

            // Must follow InitializeComponent, which creates the OrderedMeasureDetails element.
            DragDrop.SetIsDragSource(OrderedMeasureDetails, true);
            DragDrop.SetIsDropTarget(OrderedMeasureDetails, true);
        }
    }
}
