/*
 * Declares two Prism pub-sub events that carry a CustomConnectionBase, one for top cover block
 * items and one for bottom pad block items.
 */
using RenraTo.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.Model;
using RenraTo.Wpf.Extensions;
using Autodesk.Revit.DB;

namespace RenraTo.Revit.FramingExtensions4D.Classes.Framing.Update.TopBottomPlates.ViewModel;

public class TopCoverBlockItemsAddedOrRemovedEvent : Prism.Events.PubSubEvent<CustomConnectionBase>
{
}
public class BottomPadBlockItemsAddedOrRemovedEvent : Prism.Events.PubSubEvent<CustomConnectionBase>
{
}
