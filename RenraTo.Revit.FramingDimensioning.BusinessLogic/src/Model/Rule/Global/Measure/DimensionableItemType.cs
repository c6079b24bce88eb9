namespace RenraTo.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure
{
    /// <summary>
    /// The kinds of element that a dimension can measure.
    /// </summary>
    public enum DimensionableItemType
    {
        LateralСut,
        TransverseСutOrJoist,
        Snap,
        Opening,
        Nothing,
        Gap,
        AnyFramingElement,
        Base,
        Openings,
        HatchingHeader,
        TB_Hole,
        SunkCut,
        NotStandardCut,
        DimensiorableCorner,
        WindStormCut,
        CT_JoistStuff
    }
}
