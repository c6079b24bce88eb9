using RenraTo.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;
using RenraTo.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;
using RenraTo.Utilities.AppDomainUtils;

namespace RenraTo.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels
{
    /// <summary>
    /// Edits the dimensioning configuration, kept in the user's application data.
    /// </summary>
    public class DimensionConfigurationMainViewModel : ViewModelBaseForDetails
    {
        public const string ConfigurationFileName = "DimensionConfiguration.xml";

        public SmartAssembliesSettingsVM Configuration { get; private set; }

        /// <summary>
        /// Loads the saved configuration, or a new one when none was saved.
        /// </summary>
        public void Load()
        {
            Configuration = ApplicationData.DeserializeXml(typeof(SmartAssembliesSettingsVM), ConfigurationFileName)
                as SmartAssembliesSettingsVM ?? new SmartAssembliesSettingsVM();
        }

        /// <summary>
        /// Saves the configuration when the dialog is accepted; a cancel saves nothing.
        /// </summary>
        public override void CloseView(bool result)
        {
            if (result)
                ApplicationData.SerializeXml(Configuration, ConfigurationFileName);

            base.CloseView(result);
        }
    }
}
