/*
 * Membrane nailing tab with a localized caption and MembraneNailing_Tab images from the CNC
 * folder; it sets no group-box caption.
 */
using RenraTo.Revit.FramingExtensions4D.Classes.Utils;

namespace RenraTo.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class MembraneNailingConfigTab : MouseMoveChangeImageTabBase
    {
        public MembraneNailingConfigTab()
        {
            TAG = "MembraneNailingConfigTab";
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionMembraneNailing", "Membrane Nailing");
            BaseImagePath = "pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "MembraneNailing_Tab";
            // Resting images are MembraneNailing_Tab_2D.png and MembraneNailing_Tab_3D.png, or
            // copies from a variant folder on a non-standard host or in steel mode.
            SetDefaultImages();

        }



        public void RefreshTabImages(RenraTo.Revit.FramingExtensions4D.Classes.CNC.ExportConfig.AdvancedConfigVM settings)
        {

        }
    }
}
