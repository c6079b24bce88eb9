/*
 * Sets up a tab that only fixes its tag and image and forwards its four weak callbacks to
 * MouseMoveChangeImageTabBase; it differs from LineTopBottomBasedTab only in its tag.
 */
using RenraTo.CommonControls.UI.TreeConfiguration.Classes;
using RenraTo.Revit.FramingExtensions4D.Classes;
using RenraTo.Revit.FramingExtensions4D.Classes.Utils;
using RenraTo.Wpf.Extensions.EventsHandlers.WeakAction;
using Ac.Mui;
using RenraTo.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;

namespace RenraTo.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
    public class LineTopBottomBasedCopyTab : MouseMoveChangeImageTabBase
    {
        public LineTopBottomBasedCopyTab(
            WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, 
            WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction, 
            WeakFunc<bool> canAddTab, 
            WeakFunc<bool> canRemoveTab) : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
        {
            // Both this tab and LineTopBottomBasedTab load the same image file, so this tag is the
            // only value that tells them apart.
            TAG = "LineTopBottomBasedCopyTab";
            TabInnerImage = "pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\SmartDetails\\Resources\\Images\\Tabs\\" + LocalizedFileNameProvider.GetLocalizedFileName("LineBasedTopBottomFacesTree_Tab1_2D_X.png");
        }
    }
}
