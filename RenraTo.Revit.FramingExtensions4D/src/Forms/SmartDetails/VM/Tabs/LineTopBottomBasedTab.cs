/*
 * Sets the tag and pack-URI image of a top/bottom faces tab and leaves all add and remove
 * behaviour to MouseMoveChangeImageTabBase through the weak delegates it passes up.
 */
using RenraTo.CommonControls.UI.TreeConfiguration.Classes;
using RenraTo.Revit.FramingExtensions4D.Classes.Utils;
using RenraTo.Wpf.Extensions.EventsHandlers.WeakAction;
using Ac.Mui;
using RenraTo.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;

namespace RenraTo.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
    public class LineTopBottomBasedTab : MouseMoveChangeImageTabBase
    {
        public LineTopBottomBasedTab(
            WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, 
            WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction, 
            WeakFunc<bool> canAddTab, 
            WeakFunc<bool> canRemoveTab) : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
        {
            TAG = "LineTopBottomBasedTab";
            // LineTopBottomBasedCopyTab loads the same file name, so changing it here leaves that
            // tab's image unchanged.
            TabInnerImage = "pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\SmartDetails\\Resources\\Images\\Tabs\\" + LocalizedFileNameProvider.GetLocalizedFileName("LineBasedTopBottomFacesTree_Tab1_2D_X.png");
        }
    }
}
