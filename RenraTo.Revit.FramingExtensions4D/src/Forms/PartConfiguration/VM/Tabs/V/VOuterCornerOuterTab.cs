/*
 * V-connection tab for outer-corner outer sheathing. It reuses the LConnectionTree_Tab3 image name
 * but loads it from the V folder, with an Ac.Mui caption.
 */
using Ac.Mui;


namespace RenraTo.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V
{
    public class VOuterCornerOuterTab : MouseMoveChangeImageTabBase
    {
        public VOuterCornerOuterTab()
        {
            TAG = "PartConnectionSettingsWithSecondaryTab";
            DisplayName = Localization.GetString("globalCaptionOuterOutterSheating");
            BaseImagePath = "pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\V\\Outer-Corner-Outer-Sheating\\";
            BaseImageName = "LConnectionTree_Tab3";
            // Images come out as LConnectionTree_Tab3_2D.png and LConnectionTree_Tab3_3D.png under
            // V\Outer-Corner-Outer-Sheating.
            SetDefaultImages();
        }

        public bool IsModification { get; set; }
    }
}
