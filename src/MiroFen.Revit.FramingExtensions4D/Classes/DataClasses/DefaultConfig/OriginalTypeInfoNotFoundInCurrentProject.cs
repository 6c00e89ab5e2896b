/*
 * Records the identity and size of a type, built from a CommonTypeInfoBase, a SerializedType or
 * raw values, and later matches it against either source by family name, type name and UID. Width
 * and depth are carried along but play no part in matching.
 */
using MiroFen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes;

namespace MiroFen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig
{
    public class OriginalTypeInfoNotFoundInCurrentProject
    {
        /// <summary>
        /// The argument must be non-null, since its members are read directly; the same holds for
        /// the SerializedType overload.
        /// </summary>
        public OriginalTypeInfoNotFoundInCurrentProject(CommonTypeInfoBase commonTypeInfo)
        {
            TypeName = commonTypeInfo.TypeName;
            TypeFamilyName = commonTypeInfo.TypeFamilyName;
            TypeUID = commonTypeInfo.TypeUID;
            Width = commonTypeInfo.Width;
            Depth = commonTypeInfo.Depth;
        }
        public OriginalTypeInfoNotFoundInCurrentProject(SerializedType commonTypeInfo)
        {
            TypeName = commonTypeInfo.TypeName;
            TypeFamilyName = commonTypeInfo.TypeFamilyName;
            TypeUID = commonTypeInfo.TypeUID;
            Width = commonTypeInfo.Width;
            Depth = commonTypeInfo.Depth;
        }
        public OriginalTypeInfoNotFoundInCurrentProject(string typeFamilyName, string typeName, string typeUid, double width, double depth)
        {
            TypeFamilyName = typeFamilyName;
            TypeName = typeName;
            TypeUID = typeUid;
            Width = width;
            Depth = depth;
        }


        public string TypeName { get; set; }
        /// <summary>
        /// Only the constructors set the family name, so it stays fixed for the object's life.
        /// </summary>
        public string TypeFamilyName { get; }
        public string TypeUID { get; set; }
        public double Width { get; set; }
        public double Depth { get; set; }


        /// <summary>
        /// Null gives false; otherwise all three strings must match exactly with case-sensitive
        /// comparison, so a type differing only in width or depth still counts as equal.
        /// </summary>
        public bool IsEqaulTo(CommonTypeInfoBase commonTypeInfo)
        {
            if (commonTypeInfo == null) return false;
            return commonTypeInfo.TypeName == TypeName &&
                commonTypeInfo.TypeFamilyName == TypeFamilyName &&
                commonTypeInfo.TypeUID == TypeUID;
        }
        public bool IsEqaulTo(SerializedType commonTypeInfo)
        {
            if (commonTypeInfo is null) return false;
            return commonTypeInfo.TypeName == TypeName &&
                commonTypeInfo.TypeFamilyName == TypeFamilyName &&
                commonTypeInfo.TypeUID == TypeUID;
        }

    }
}
