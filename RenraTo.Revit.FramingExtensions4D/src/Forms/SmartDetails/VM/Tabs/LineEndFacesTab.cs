/*
 * Defines a tab whose only setup is a fixed tag and an inner image. The add, remove, can-add and
 * can-remove callbacks go unchanged to MouseMoveChangeImageTabBase.
 */
using RenraTo.CommonControls.UI.TreeConfiguration.Classes;
using RenraTo.Revit.FramingExtensions4D.Classes.Utils;
using Ac.Mui;
using RenraTo.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;

namespace RenraTo.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
    public class LineEndFacesTab : MouseMoveChangeImageTabBase
    {
        public LineEndFacesTab(Wpf.Extensions.EventsHandlers.WeakAction.WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, Wpf.Extensions.EventsHandlers.WeakAction.WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction, Wpf.Extensions.EventsHandlers.WeakAction.WeakFunc<bool> canAddTab, Wpf.Extensions.EventsHandlers.WeakAction.WeakFunc<bool> canRemoveTab) : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
        {
            TAG = "LineEndFacesTab";
            // Builds a WPF pack URI into this assembly's embedded Tabs images folder, with the
            // file name first passed through LocalizedFileNameProvider.
            TabInnerImage = "pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\SmartDetails\\Resources\\Images\\Tabs\\" + LocalizedFileNameProvider.GetLocalizedFileName("LineBasedEndFacesTree_Tab1_2D_X.png");
        }
    }
}
