using MiroFen.Utilities.AppDomainUtils;

namespace MiroFen.Revit.CLT.Menu
{
    public static class CreateMenu
    {
        /// <summary>
        /// True in the OAK (post and beam) edition, false in the CLT one.
        /// </summary>
        public static bool IsOAK() => ConfigAppDomain.GetValue("ApplicationData_SubProductH27", "") == "OAK";
    }
}
