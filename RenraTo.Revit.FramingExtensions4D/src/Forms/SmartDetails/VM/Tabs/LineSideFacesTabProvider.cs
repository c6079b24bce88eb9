/*
 * Configures a tab view model for line side faces by fixing its tag and image, and passes the add
 * and remove delegates and their guard functions unchanged to MouseMoveChangeImageTabBase.
 */
using RenraTo.CommonControls.UI.TreeConfiguration.Classes;
using RenraTo.Revit.FramingExtensions4D.Classes.Utils;
using RenraTo.Wpf.Extensions.EventsHandlers.WeakAction;
using Ac.Mui;
using RenraTo.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;

namespace RenraTo.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
    public class LineSideFacesTabProvider : MouseMoveChangeImageTabBase
    {
        public LineSideFacesTabProvider(
            WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, 
            WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction, 
            WeakFunc<bool> canAddTab, 
            WeakFunc<bool> canRemoveTab) : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
        {
            TAG = "LineSideFacesTab";
            // The image path follows the same pack URI pattern as the sibling tabs; only the
            // localized file name differs.
            TabInnerImage = "pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\SmartDetails\\Resources\\Images\\Tabs\\" + LocalizedFileNameProvider.GetLocalizedFileName("LineBasedSideFacesTree_Tab1_2D_X.png");
        }
    }
}
