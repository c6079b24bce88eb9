namespace RenraTo.Revit.FramingExtensions4D.Classes.Enums
{
    /// <summary>
    /// The host that the running tool frames; STANDARD is the wall.
    /// </summary>
    public enum FRAME_HOST_TYPE
    {
        STANDARD,
        FLOOR,
        ROOF
    }
}
