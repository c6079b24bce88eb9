/*
 * Start/end connection tab for inner sheathing. It shares TAG PartEndConnectionSettingsTab with
 * the other end connection tabs and uses EndConnectionTree_Tab1 images.
 */
using Ac.Mui;


namespace RenraTo.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F
{
    public class FreeStartEndInner : MouseMoveChangeImageTabBase
    {
        public FreeStartEndInner()
        {
            TAG = "PartEndConnectionSettingsTab";
            DisplayName = Localization.GetString("globalCaptionStartEndConnectionInnerSheathing");
            BaseImagePath = "pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\EndConnection\\Start-End-Connection-Inner\\";
            BaseImageName = "EndConnectionTree_Tab1";
            // Builds EndConnectionTree_Tab1_2D.png and EndConnectionTree_Tab1_3D.png under
            // Start-End-Connection-Inner.
            SetDefaultImages();

        }

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {

        }
    }
}
