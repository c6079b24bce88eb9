/*
 * Holds a snapshot of a type's family name, type name, UID, width and depth, copied from a
 * CommonTypeInfoBase, a SerializedType or raw values, and matches it back against either source by
 * identity fields.
 */
namespace RenraTo.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig
{
    public class OriginalTypeInfoNotFoundInCurrentProject
    {
        public string TypeName { get; set; }
        /// <summary>
        /// Get-only, so the family name stays as a constructor set it, while the other four values
        /// can be reassigned.
        /// </summary>
        public string TypeFamilyName { get; }
        public string TypeUID { get; set; }
        public double Width { get; set; }
        public double Depth { get; set; }

        public OriginalTypeInfoNotFoundInCurrentProject(CommonTypeInfoBase commonTypeInfo)
        {
            TypeName = commonTypeInfo.TypeName;
            TypeFamilyName = commonTypeInfo.TypeFamilyName;
            TypeUID = commonTypeInfo.TypeUID;
            Width = commonTypeInfo.Width;
            Depth = commonTypeInfo.Depth;
        }
        public OriginalTypeInfoNotFoundInCurrentProject(OpeningModel.Configurations.LayeredTypes.SerializedType commonTypeInfo)
        {
            TypeName = commonTypeInfo.TypeName;
            TypeFamilyName = commonTypeInfo.TypeFamilyName;
            TypeUID = commonTypeInfo.TypeUID;
            Width = commonTypeInfo.Width;
            Depth = commonTypeInfo.Depth;
        }

        /// <summary>
        /// Takes the family name before the type name, unlike the property order.
        /// </summary>
        public OriginalTypeInfoNotFoundInCurrentProject(string typeFamilyName, string typeName, string typeUid, double width, double depth)
        {
            TypeFamilyName = typeFamilyName;
            TypeName = typeName;
            TypeUID = typeUid;
            Width = width;
            Depth = depth;
        }

        /// <summary>
        /// Matches on type name, family name and UID only, so differing Width and Depth still
        /// match; a null argument gives false.
        /// </summary>
        public bool IsEqaulTo(CommonTypeInfoBase commonTypeInfo)
        {
            return commonTypeInfo != null
                && commonTypeInfo.TypeName == TypeName 
                && commonTypeInfo.TypeFamilyName == TypeFamilyName 
                && commonTypeInfo.TypeUID == TypeUID;
        }
        /// <summary>
        /// Same identity rule as the CommonTypeInfoBase overload, applied to a SerializedType.
        /// </summary>
        public bool IsEqaulTo(OpeningModel.Configurations.LayeredTypes.SerializedType commonTypeInfo)
        {
            return commonTypeInfo != null
                && commonTypeInfo.TypeName == TypeName
                && commonTypeInfo.TypeFamilyName == TypeFamilyName
                && commonTypeInfo.TypeUID == TypeUID;
        }

    }
}
