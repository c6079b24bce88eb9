/*
 * V-connection tab for inner-corner outer sheathing. It reuses the LConnectionTree_Tab4 image name
 * but loads it from the V folder, with an Ac.Mui caption.
 */
using Ac.Mui;


namespace RenraTo.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V
{
    public class VInnerCornerOuterTab : MouseMoveChangeImageTabBase
    {
        public VInnerCornerOuterTab()
        {
            TAG = "PartConnectionSettingsWithSecondaryTab";
            DisplayName = Localization.GetString("globalCaptionInnerOuterSheating");
            BaseImagePath = "pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\V\\Inner-Corner-Outer-Sheating\\";
            BaseImageName = "LConnectionTree_Tab4";
            // Images come out as LConnectionTree_Tab4_2D.png and LConnectionTree_Tab4_3D.png under
            // V\Inner-Corner-Outer-Sheating.
            SetDefaultImages();
        }

        public bool IsModification { get; set; }
    }
}
