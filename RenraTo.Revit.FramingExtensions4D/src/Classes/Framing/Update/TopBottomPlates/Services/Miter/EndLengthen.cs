/*
 * Describes one end of a plate as a Revit plane plus how its length is decided, and can hold
 * serialized settings that are only created on the first write.
 */
using Autodesk.Revit.DB;


namespace RenraTo.Revit.FramingExtensions4D.Classes.Framing.Update.TopBottomPlates.Services.Miter;

public class EndLengthen
{
    public readonly Plane Plane;
    public EndLengthenType LengthenType;
    public DataClasses.Opening.AdditionalSerializableSettingsBase Settings { get; set; }
    public EndLengthen(Plane plane, EndLengthenType lengthenType = EndLengthenType.AutoCalculatedFromProfile)
    {
        Plane = plane;
        LengthenType = lengthenType;
    }
    public EndLengthen(XYZ normal, XYZ origin, EndLengthenType lengthenType = EndLengthenType.AutoCalculatedFromProfile)
    {
        Plane = Plane.CreateByNormalAndOrigin(normal, origin);
        LengthenType = lengthenType;
    }


    /// <summary>
    /// Moves the origin along the normal by distance; for example, origin (0,0,0), normal (1,0,0)
    /// and distance 2 give a plane at (2,0,0). A non-unit normal scales the offset.
    /// </summary>
    public static EndLengthen CreateOrSetToPoint(EndLengthen endLengthen, XYZ origin, XYZ normal, double distance)
    {
        return new EndLengthen(normal, origin + normal * distance, 
            EndLengthenType.ExternallyLengthenedByOtherElements);
    }

    public void SetSetting<T>(string key, T value)
    {
        // Settings stays null until a value is stored.
        Settings ??= new ();

        Settings.SetSerializedSetting<T>(key, value);
    }
}
