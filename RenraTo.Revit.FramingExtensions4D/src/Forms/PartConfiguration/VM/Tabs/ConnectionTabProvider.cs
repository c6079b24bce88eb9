/*
 * T-connection inner sheathing tab that takes its caption from Ac.Mui Localization and its images
 * from the T folder.
 */
using Ac.Mui;

namespace RenraTo.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
    public class ConnectionTabProvider : MouseMoveChangeImageTabBase
    {
        public ConnectionTabProvider()
        {
            TAG = "PartConnectionSettingsWithSecondaryTab";
            DisplayName = Localization.GetString("globalCaptionTConnectionInnerSheating");
            BaseImagePath = "pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\T\\";
            BaseImageName = "TConnectionTree_Tab1";
            // Builds TConnectionTree_Tab1_2D.png and TConnectionTree_Tab1_3D.png as the resting
            // images, so the path and name must already be set.
            SetDefaultImages();
        }

        public bool IsModification { get; set; }


        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }
    }
}
