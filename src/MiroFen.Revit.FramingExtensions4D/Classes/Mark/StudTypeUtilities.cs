using Autodesk.Revit.DB.Structure;
using MiroFen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using MiroFen.Revit.FramingExtensions4D.Classes.Utils;

namespace MiroFen.Revit.FramingExtensions4D.Classes.Mark
{
    public static class StudTypeUtilities
    {
        /// <summary>
        /// The caption of a member role: the configuration's own (code
        /// "enumStudType&lt;type&gt;&lt;configuration&gt;"), else the material's
        /// ("enumStudType&lt;type&gt;&lt;material&gt;"), else the common one
        /// ("enumStudType&lt;type&gt;"); empty when the string table has none of them.
        /// </summary>
        public static string GetEnumName(StudType studType, Config.ConfigurationType configurationType,
            StructuralMaterialType materialType, string tabTag)
        {
            var code = "enumStudType" + studType;
            foreach (var candidate in new[] { code + configurationType, code + materialType, code })
            {
                var text = FramingLocalizationUtils.GetString(candidate);
                if (text != candidate)
                    return text;
            }

            return "";
        }
    }
}
