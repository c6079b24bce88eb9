/*
 * Picks the family symbol for a custom join item and wraps it in dimension data. An item that is
 * rotated 90 degrees, set to automatic depth, and has a non-zero connecting layer width is sized
 * by the connecting layer width; every other item is sized by the core layer width.
 */
using RenraTo.Revit.FramingExtensions4D.Classes.Framing.Symbols;
using RenraTo.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.Model;
using RenraTo.Utilities;
using Autodesk.Revit.DB;

namespace RenraTo.Revit.FramingExtensions4D.Classes.Framing.CustomJoins;

public class FamilySymbolAndDimensionDataProvider : IFamilySymbolAndDimensionDataProvider {
    public FamilySymbolAndDimensionData GetCustomItemSymbol(CustomJoinItemWithType groupItem, 
        Document doc, double coreLayerWidth, double connectingLayerWidth) {
        // A connecting width equal to zero within DoubleUtilities' tolerance falls through to the
        // core-width path.
        if (groupItem.JoinItemDefinition.Rotate90 
            && groupItem.JoinItemDefinition.RotatedPosition == JoinItemRotatedPositionType.AutomaticDepthByJoining
            && !DoubleUtilities.IsDoublesEqual(connectingLayerWidth, 0)) {
            var defineByExternalSourcesTemp =  groupItem.TypeDefinition.IsDepthDefinedByExternalSources;
            // The depth flag is forced true only for this lookup and then restored, so the shared
            // type definition keeps its own setting for later calls.
            groupItem.TypeDefinition.IsDepthDefinedByExternalSources = true;
            var result = new FamilySymbolAndDimensionData(groupItem.TypeDefinition.GetSymbol(doc, connectingLayerWidth));
            groupItem.TypeDefinition.IsDepthDefinedByExternalSources = defineByExternalSourcesTemp;
            return result;
        }

        return new FamilySymbolAndDimensionData(groupItem.TypeDefinition.GetSymbol(doc, coreLayerWidth));
    }
}
