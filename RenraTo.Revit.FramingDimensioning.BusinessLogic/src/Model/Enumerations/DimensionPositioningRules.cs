namespace RenraTo.Revit.FramingDimensioning.BusinessLogic.Model.Enumerations
{
    /// <summary>
    /// Where the dimensions of an element are placed.
    /// </summary>
    public enum DimensionPositioningRules
    {
        TimberRight,
        TimberLeft,
        Nearest
    }
}
