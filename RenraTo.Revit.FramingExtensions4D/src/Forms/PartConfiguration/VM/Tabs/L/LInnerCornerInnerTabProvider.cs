/*
 * L-connection tab for inner-corner inner sheathing, with an Ac.Mui caption, TAG
 * PartConnectionSettingsWithSecondaryTab and LConnectionTree_Tab2 images.
 */
using Ac.Mui;


namespace RenraTo.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L
{
    public class LInnerCornerInnerTabProvider : MouseMoveChangeImageTabBase
    {
        public LInnerCornerInnerTabProvider()
        {
            TAG = "PartConnectionSettingsWithSecondaryTab";
            DisplayName = Localization.GetString("globalCaptionInnerInnerSheating");
            BaseImagePath = "pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\L\\Inner-Corner-Inner-Sheating\\";
            BaseImageName = "LConnectionTree_Tab2";
            // Images resolve to LConnectionTree_Tab2_2D.png and LConnectionTree_Tab2_3D.png in the
            // Inner-Corner-Inner-Sheating folder, or in its copy under a variant root.
            SetDefaultImages();
        }

        public bool IsModification { get; set; }


        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }
    }
}
