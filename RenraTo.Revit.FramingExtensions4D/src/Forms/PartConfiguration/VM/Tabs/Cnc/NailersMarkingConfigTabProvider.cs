/*
 * Position marking tab that sets TAG NailersMarkingConfigTab, a localized caption and the
 * NailersMarking_Tab images from the CNC folder.
 */
using RenraTo.Revit.FramingExtensions4D.Classes.Utils;

namespace RenraTo.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class NailersMarkingConfigTabProvider : MouseMoveChangeImageTabBase
    {
        public NailersMarkingConfigTabProvider()
        {
            TAG = "NailersMarkingConfigTab";
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionNailersMarking", "Position Marking");
            BaseImagePath = "pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "NailersMarking_Tab";
            // Resting images come out as NailersMarking_Tab_2D.png and NailersMarking_Tab_3D.png
            // under the folder that GetBaseImagePath resolves.
            SetDefaultImages();

        }



        public void RefreshTabImages(RenraTo.Revit.FramingExtensions4D.Classes.CNC.ExportConfig.AdvancedConfigVM settings)
        {

        }
    }
}
