/*
 * Inner sheathing mark tab. It shares TAG SheatingMarkTab with the outer tab and reuses the inner
 * layout images.
 */
using RenraTo.Revit.FramingExtensions4D.Classes.Utils;

namespace RenraTo.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout
{
    public class SheatingMarkInnerTabProvider : MouseMoveChangeImageTabBase
    {

        public SheatingMarkInnerTabProvider()
        {
            TAG = "SheatingMarkTab";
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionInnerSheating", "");
            BaseImagePath = "pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheathingLayout\\";
            BaseImageName = "Sheathing_LayoutTree_Tab1";
            // Resting images are Sheathing_LayoutTree_Tab1_2D.png and
            // Sheathing_LayoutTree_Tab1_3D.png.
            SetDefaultImages();
        }


        public void RefreshTabImages(SheathingConfigurationVM settings)
        {

        }
    }
}
