/*
 * Exterior sheathing nailing tab whose caption and group-box caption are chosen by the caller.
 * Each label is passed as a localization key plus its default text, so labels are set per instance
 * while the TAG and images stay fixed.
 */
using RenraTo.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using RenraTo.Revit.FramingExtensions4D.Classes.Utils;

namespace RenraTo.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class ExteriorSheatingNailingTab : MouseMoveChangeImageTabBase
    {

        public ExteriorSheatingNailingTab(string displayNameMlCode, string displayNameDefault, string groupBoxNameMlCode, string groupBoxNameDefault)
        {
            TAG = "ExteriorSheatingNailingTab";
            DisplayName = FramingLocalizationUtils.GetString(displayNameMlCode, displayNameDefault);
            GroupBoxDisplayName = FramingLocalizationUtils.GetString(groupBoxNameMlCode, groupBoxNameDefault);
            BaseImagePath = "pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "CNC_Nailing_Tab1";
            // Shares the CNC_Nailing_Tab1 images with CncNailingTab; the folder is still resolved
            // per host type and steel mode.
            SetDefaultImages();
        }
        public void RefreshTabImages(AdvancedConfigVM settings)
        {

        }
    }
}
