using RenraTo.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;

namespace RenraTo.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels
{
    public class ConfigurationSelectionMainViewModel : ViewModelBaseForDetails
    {
    }

    public class ConfigurationSettingsMainViewModel : ViewModelBaseForDetails
    {
    }

    /// <summary>
    /// The data context of the collapsable panel.
    /// </summary>
    public class AsyncMainViewModel
    {
    }
}
