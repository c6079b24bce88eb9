/*
 * L-connection tab for outer-corner inner sheathing, with an Ac.Mui caption, TAG
 * PartConnectionSettingsWithSecondaryTab and LConnectionTree_Tab1 images.
 */
using Ac.Mui;


namespace RenraTo.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L
{
    public class LOutterCornerInnerTabProvider : MouseMoveChangeImageTabBase
    {
        public LOutterCornerInnerTabProvider()
        {
            TAG = "PartConnectionSettingsWithSecondaryTab";
            DisplayName = Localization.GetString("globalCaptionOuterInnerSheating");
            BaseImagePath = "pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\L\\Outer-Corner-Inner-Sheating\\";
            BaseImageName = "LConnectionTree_Tab1";
            // Images resolve to LConnectionTree_Tab1_2D.png and LConnectionTree_Tab1_3D.png in the
            // Outer-Corner-Inner-Sheating folder, or in its copy under a variant root.
            SetDefaultImages();
        }

        public bool IsModification { get; set; }


        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }
    }
}
