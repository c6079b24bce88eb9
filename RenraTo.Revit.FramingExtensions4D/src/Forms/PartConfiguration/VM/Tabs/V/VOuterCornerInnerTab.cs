/*
 * V-connection tab for outer-corner inner sheathing. It reuses the LConnectionTree_Tab1 image name
 * but loads it from the V folder, with an Ac.Mui caption.
 */
using Ac.Mui;


namespace RenraTo.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V
{
    public class VOuterCornerInnerTab : MouseMoveChangeImageTabBase
    {
        public VOuterCornerInnerTab()
        {
            TAG = "PartConnectionSettingsWithSecondaryTab";
            DisplayName = Localization.GetString("globalCaptionOuterInnerSheating");
            BaseImagePath = "pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\V\\Outer-Corner-Inner-Sheating\\";
            BaseImageName = "LConnectionTree_Tab1";
            // Images come out as LConnectionTree_Tab1_2D.png and LConnectionTree_Tab1_3D.png under
            // V\Outer-Corner-Inner-Sheating.
            SetDefaultImages();
        }

        public bool IsModification { get; set; }
    }
}
