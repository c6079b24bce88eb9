/*
 * L-connection tab for outer-corner outer sheathing, with an Ac.Mui caption, TAG
 * PartConnectionSettingsWithSecondaryTab and LConnectionTree_Tab3 images.
 */
using Ac.Mui;


namespace RenraTo.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L
{
    public class LOuterCornerOuterTabProvider : MouseMoveChangeImageTabBase
    {
        public LOuterCornerOuterTabProvider()
        {
            TAG = "PartConnectionSettingsWithSecondaryTab";
            DisplayName = Localization.GetString("globalCaptionOuterOutterSheating");
            BaseImagePath = "pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\L\\Outer-Corner-Outer-Sheating\\";
            BaseImageName = "LConnectionTree_Tab3";
            // Images resolve to LConnectionTree_Tab3_2D.png and LConnectionTree_Tab3_3D.png in the
            // Outer-Corner-Outer-Sheating folder, or in its copy under a variant root.
            SetDefaultImages();
        }

        public bool IsModification { get; set; }


        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }
    }
}
