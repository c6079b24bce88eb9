/*
 * V-connection tab for inner-corner inner sheathing. It reuses the LConnectionTree_Tab2 image name
 * but loads it from the V folder, with an Ac.Mui caption.
 */
using Ac.Mui;


namespace RenraTo.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V
{
    public class VInnerCornerInnerTab : MouseMoveChangeImageTabBase
    {
        public VInnerCornerInnerTab()
        {
            TAG = "PartConnectionSettingsWithSecondaryTab";
            DisplayName = Localization.GetString("globalCaptionInnerInnerSheating");
            BaseImagePath = "pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\V\\Inner-Corner-Inner-Sheating\\";
            BaseImageName = "LConnectionTree_Tab2";
            // Images come out as LConnectionTree_Tab2_2D.png and LConnectionTree_Tab2_3D.png under
            // V\Inner-Corner-Inner-Sheating.
            SetDefaultImages();
        }

        public bool IsModification { get; set; }
    }
}
