namespace RenraTo.Revit.FramingExtensions4D.Classes.Framing.Update.TopBottomPlates.Services.Miter;

/// <summary>
/// How the end of a plate is lengthened.
/// </summary>
public enum EndLengthenType
{
    AutoCalculatedFromProfile,
    ExternallyLengthenedByOtherElements
}
