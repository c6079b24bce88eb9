namespace RenraTo.Revit.FramingExtensions4D.Classes.CNC.ExportConfig
{
    /// <summary>
    /// The advanced CNC export configuration that the CNC tabs are refreshed with.
    /// </summary>
    public class AdvancedConfigVM
    {
    }
}
