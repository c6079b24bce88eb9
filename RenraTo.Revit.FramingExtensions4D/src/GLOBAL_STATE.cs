using Autodesk.Revit.DB.Structure;
using RenraTo.Revit.FramingExtensions4D.Classes.Enums;
using RenraTo.Revit.FramingExtensions4D.Classes.Utils;

namespace RenraTo.Revit.FramingExtensions4D
{
    /// <summary>
    /// The state of the running tool: the host type it frames and its material.
    /// </summary>
    public static class GLOBAL_STATE
    {
        public static FRAME_HOST_TYPE FRAME_HOST_TYPE { get; set; } = FRAME_HOST_TYPE.STANDARD;

        public static StructuralMaterialType MATERIAL { get; set; } = StructuralMaterialType.Wood;

        public static bool IsSteelTool() => MATERIAL == StructuralMaterialType.Steel;

        public static bool IsConcreteTool() => MATERIAL == StructuralMaterialType.Concrete;

        public static bool IsRoof() => FRAME_HOST_TYPE == FRAME_HOST_TYPE.ROOF;

        /// <summary>
        /// The caption of the host type: wall, floor or roof.
        /// </summary>
        public static string GetFrameHostString()
        {
            switch (FRAME_HOST_TYPE)
            {
                case FRAME_HOST_TYPE.FLOOR:
                    return FramingLocalizationUtils.GetString("globalCaptionFloor", "Floor");
                case FRAME_HOST_TYPE.ROOF:
                    return FramingLocalizationUtils.GetString("globalCaptionRoof", "Roof");
                default:
                    return FramingLocalizationUtils.GetString("globalCaptionWall", "Wall");
            }
        }
    }

    public static class GLOBAL_SETTINGS
    {
        /// <summary>
        /// Shows every node and tab of the configuration tree, whatever the tool.
        /// </summary>
        public static bool OPEN_ALL_TREE { get; set; }
    }
}
