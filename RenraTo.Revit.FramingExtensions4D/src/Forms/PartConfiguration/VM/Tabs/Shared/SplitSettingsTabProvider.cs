/*
 * Special layout tab that reuses the outer sheathing layout images, Sheathing_LayoutTree_Tab2,
 * with its own TAG and localized caption.
 */
using RenraTo.Revit.FramingExtensions4D.Classes.Utils;

namespace RenraTo.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Shared
{
    public class SplitSettingsTabProvider : MouseMoveChangeImageTabBase
    {

        public SplitSettingsTabProvider()
        {
            TAG = "SplitSettingsTab";
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionSpecialLayout", "Special Layout");
            BaseImagePath = "pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheathingLayout\\";
            BaseImageName = "Sheathing_LayoutTree_Tab2";
            // After this call, TabInnerImage ends in Sheathing_LayoutTree_Tab2_2D.png and
            // TabOutterImage ends in Sheathing_LayoutTree_Tab2_3D.png.
            SetDefaultImages();
        }


        public void RefreshTabImages(SheathingConfigurationVM settings)
        {

        }
    }
}
