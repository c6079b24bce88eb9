namespace RenraTo.Revit.FramingExtensions4D.Forms.PartConfiguration.VM
{
    /// <summary>
    /// The sheathing configuration that the part-configuration tabs are refreshed with.
    /// </summary>
    public class SheathingConfigurationVM
    {
    }
}
