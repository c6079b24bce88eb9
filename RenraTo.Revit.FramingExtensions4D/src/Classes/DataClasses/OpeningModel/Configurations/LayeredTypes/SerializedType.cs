using RenraTo.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;

namespace RenraTo.Revit.FramingExtensions4D.Classes.DataClasses.OpeningModel.Configurations.LayeredTypes
{
    /// <summary>
    /// A framing type as a layered configuration saves it.
    /// </summary>
    public class SerializedType : CommonTypeInfoBase
    {
    }
}
