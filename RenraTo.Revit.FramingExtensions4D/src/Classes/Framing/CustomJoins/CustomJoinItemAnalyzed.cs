namespace RenraTo.Revit.FramingExtensions4D.Classes.Framing.CustomJoins
{
    /// <summary>
    /// An item of a custom join, once analyzed.
    /// </summary>
    public class CustomJoinItemAnalyzed
    {
    }
}
