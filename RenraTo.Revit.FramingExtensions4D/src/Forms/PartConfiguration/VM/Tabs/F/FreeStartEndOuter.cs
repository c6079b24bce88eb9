/*
 * Start/end connection tab for outer sheathing. It shares TAG PartEndConnectionSettingsTab with
 * the other end connection tabs and uses EndConnectionTree_Tab2 images.
 */
using Ac.Mui;


namespace RenraTo.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F
{
    public class FreeStartEndOuter : MouseMoveChangeImageTabBase
    {
        public FreeStartEndOuter()
        {
            TAG = "PartEndConnectionSettingsTab";
            DisplayName = Localization.GetString("globalCaptionStartEndConnectionOuterSheathing");
            BaseImagePath = "pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\EndConnection\\Start-End-Connection-Outer\\";
            BaseImageName = "EndConnectionTree_Tab2";
            // Builds EndConnectionTree_Tab2_2D.png and EndConnectionTree_Tab2_3D.png under
            // Start-End-Connection-Outer.
            SetDefaultImages();

        }

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {

        }
    }
}
