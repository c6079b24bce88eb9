/*
 * Inner sheathing tab for additional opening offsets. It shares TAG AdditionalOpeningOffsetTab
 * with the outer tab, which differs only in caption key and image name.
 */
using RenraTo.Revit.FramingExtensions4D.Classes.Utils;

namespace RenraTo.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout
{
    public class AdditionalOpeningOffsetInnerTabProvider : MouseMoveChangeImageTabBase
    {

        public AdditionalOpeningOffsetInnerTabProvider()
        {
            TAG = "AdditionalOpeningOffsetTab";
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionInnerSheating", "");
            BaseImagePath = "pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheathingLayout\\";
            BaseImageName = "Sheathing_LayoutTree_Tab1";
            // Uses the same Sheathing_LayoutTree_Tab1 image name as the other inner layout tabs,
            // giving the _2D.png and _3D.png pair.
            SetDefaultImages();
        }


        public void RefreshTabImages(SheathingConfigurationVM settings)
        {

        }
    }
}
