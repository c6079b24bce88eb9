namespace RenraTo.Revit.FramingExtensions4D.Classes.DataClasses
{
    /// <summary>
    /// The host that a framing configuration is made for.
    /// </summary>
    public enum FrameHostType
    {
        WallFrame,
        FloorFrame,
        RoofFrame
    }
}
