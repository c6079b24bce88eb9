/*
 * Two element identification tabs set up the same way: same TAG, same localized caption and the
 * CNC_Mark_Tab images from the CNC folder. They differ only in the settings type their
 * RefreshTabImages accepts, either SheathingConfigurationVM or AdvancedConfigVM.
 */
using RenraTo.Revit.FramingExtensions4D.Classes.Utils;

namespace RenraTo.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class ElementIdNameConfigTab : MouseMoveChangeImageTabBase
    {
        public ElementIdNameConfigTab()
        {
            TAG = "ElementIdNameConfigTab";
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionElementIdentification", "Element Identification");
            BaseImagePath = "pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "CNC_Mark_Tab";
            // Loads CNC_Mark_Tab_2D.png and CNC_Mark_Tab_3D.png as the resting images, with the
            // folder resolved through GetBaseImagePath.
            SetDefaultImages();

        }


        public void RefreshTabImages(SheathingConfigurationVM settings)
        {

        }
    }

    /// <summary>
    /// Uses the same values as ElementIdNameConfigTab, so both classes report TAG
    /// ElementIdNameConfigTab and show the same images.
    /// </summary>
    public class ElementNamingConfigTab : MouseMoveChangeImageTabBase
    {
        public ElementNamingConfigTab()
        {
            TAG = "ElementIdNameConfigTab";
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionElementIdentification", "Element Identification");
            BaseImagePath = "pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "CNC_Mark_Tab";
            SetDefaultImages();

        }


        public void RefreshTabImages(RenraTo.Revit.FramingExtensions4D.Classes.CNC.ExportConfig.AdvancedConfigVM settings)
        {

        }
    }
}
