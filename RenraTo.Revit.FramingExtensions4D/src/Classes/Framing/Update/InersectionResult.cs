/*
 * Holds a Revit point together with a flag that marks an element created at that position by
 * opening protection boxes as one to keep.
 */
using Autodesk.Revit.DB;

namespace RenraTo.Revit.FramingExtensions4D.Classes.Framing.Update;
public class InersectionResult
{
    public XYZ Point;
    public bool DoNotDeleteElementCreatedInThisPositionByOpeningProtectionBoxes;

    public InersectionResult(XYZ point, bool doNotDeleteElementCreatedInThisPositionByOpeningProtectionBoxes)
    {
        Point = point;
        DoNotDeleteElementCreatedInThisPositionByOpeningProtectionBoxes = doNotDeleteElementCreatedInThisPositionByOpeningProtectionBoxes;
    }
    
}
