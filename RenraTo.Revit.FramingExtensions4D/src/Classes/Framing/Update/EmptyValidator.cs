/*
 * Accepts any curve as valid, even null, without inspecting it.
 */
namespace RenraTo.Revit.FramingExtensions4D.Classes.Framing.Update;

public class EmptyValidator : IOpeningCurveValidator
{
    public bool IsCurveValidForFrame(Autodesk.Revit.DB.Curve c)
    {
        return true;
    }
}
