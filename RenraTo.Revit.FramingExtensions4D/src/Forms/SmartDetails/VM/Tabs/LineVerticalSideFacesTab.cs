/*
 * Defines a tab for vertical side faces that, like the other tabs here, only assigns a tag and a
 * localized image URI and hands its four weak callbacks to MouseMoveChangeImageTabBase.
 */
using RenraTo.CommonControls.UI.TreeConfiguration.Classes;
using RenraTo.Revit.FramingExtensions4D.Classes.Utils;
using Ac.Mui;
using RenraTo.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;

namespace RenraTo.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
    public class LineVerticalSideFacesTab : MouseMoveChangeImageTabBase
    {
        /// <summary>
        /// No using directive imports the weak delegate types in this file, so the Wpf.Extensions
        /// prefix is resolved through the enclosing RenraTo namespace.
        /// </summary>
        public LineVerticalSideFacesTab(Wpf.Extensions.EventsHandlers.WeakAction.WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, Wpf.Extensions.EventsHandlers.WeakAction.WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction, Wpf.Extensions.EventsHandlers.WeakAction.WeakFunc<bool> canAddTab, Wpf.Extensions.EventsHandlers.WeakAction.WeakFunc<bool> canRemoveTab) : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
        {
            TAG = "LineVerticalSideFacesTab";
            TabInnerImage = "pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\SmartDetails\\Resources\\Images\\Tabs\\" + LocalizedFileNameProvider.GetLocalizedFileName("LineBasedVerticalSideFaces_Tab1_2D_X.png");
        }
    }
}
