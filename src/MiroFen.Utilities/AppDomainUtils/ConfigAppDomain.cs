/*
 * Keeps process-wide settings as strings in the current AppDomain's data slots, so code running in
 * that domain reads what other code stored under the same key. SetValue and GetValue are the only
 * access points, and most wrappers fix one key each, with getters falling back to a default when
 * nothing is stored. InitAppDomain seeds the product, sub-product, language and help URL keys that
 * ApplicationData reads to build folder paths, so it has to run before those paths are requested.
 * The variant checks compare the stored sub-product against fixed names, and that choice steers
 * ApplicationData's folder layout.
 */
using Ac.Products;
using MiroFen.ProgressBar;
using MiroFen.Utilities.WebUtils;
using System;

namespace MiroFen.Utilities.AppDomainUtils
{
    public class ConfigAppDomain
    {
        public static string DesiredLanguageDomainKey = "SmartDockDesiredLanguage";
        public static string SmartDockVendorPanelNameDomainKey = "SmartDockVendorPanelName";
        public static string SmartDockVendorDomainKey = "SmartDockVendorDomainValue";

        /// <summary>
        /// Reads the LibraryPathFull key, which is separate from the LibraryPath key that
        /// SetComponentLibaryPath writes. An unset key gives an empty string.
        /// </summary>
        public static string GetComponentLibaryPathToMetricOrImperial()
        {
            return GetValue("PelreLiaRevitBidExtentionsH27.LibraryPathFull", "").ToString();
        }

        public static void SetComponentLibaryPath(string path)
        {
            try
            {
                SetValue("PelreLiaRevitBidExtentionsH27.LibraryPath", path);
            }
            catch
            {

            }
        }

        public static string GetComponentLibaryPath()
        {
            return GetValue("PelreLiaRevitBidExtentionsH27.LibraryPath", "").ToString();
        }
        
        public static void SetComponentLibaryPathDomain(string path)
        {
            try
            {
                SetValue("MiroFen.Domain.LibraryPath", path);
            }
            catch
            {

            }
        }

        public static string GetComponentLibaryPathDomain()
        {
            try
            {
                return GetValue("MiroFen.Domain.LibraryPath", "").ToString();
            }
            catch
            {

            }

            return "";
        }

        public static string GetComponentDataFolderPathDomain()
        {
            try
            {
                return GetValue("Ac.Domain.DataFolderPath", "").ToString();
            }
            catch
            {

            }

            return "";
        }


        /// <summary>
        /// Stores the string under code, replacing any earlier value. Errors are swallowed.
        /// </summary>
        public static void SetValue(string code, string value)
        {
            try
            {
                AppDomain.CurrentDomain.SetData(code, value);
            }
            catch { }
        }

        /// <summary>
        /// Returns the stored object's ToString, or defaulValue when nothing is stored, the key was
        /// set to null, or the lookup throws.
        /// </summary>
        public static string GetValue(string code, string defaulValue)
        {
            try
            {
                var ob = AppDomain.CurrentDomain.GetData(code);
                if (ob != null)
                    return ob.ToString();

                return defaulValue;
            }
            catch { }

            return defaulValue;
        }

        /// <summary>
        /// True when either the main or the CLT sub-product key is exactly DOCUMENTATION. The
        /// string comparison is ordinal and case-sensitive, and an unset key reads as empty.
        /// </summary>
        public static bool IsSmartDocumentation()
        {
            if (GetValue("ApplicationData_SubProductH27", "") == "DOCUMENTATION")
            {
                return true;
            }
            if (GetValue("ApplicationData_SubProductH27CLT", "") == "DOCUMENTATION")
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Matches only the exact values CLT or OAK, and only in the main sub-product key.
        /// </summary>
        public static bool IsWoodFramingClt()
        {
            if (GetValue("ApplicationData_SubProductH27", "") == "CLT" || GetValue("ApplicationData_SubProductH27", "") == "OAK")
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// ApplicationData.GetFileName checks this combination to switch to the static sub-product
        /// folder.
        /// </summary>
        public static bool IsWoodFramingCltOrSmartDocumentation()
        {
            if (IsWoodFramingClt())
            {
                return true;
            }
            if (IsSmartDocumentation())
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Everything runs in one try block, so an exception at any step, including from
        /// Progress.HideCancelButton, silently skips the steps after it, such as clearing
        /// ActiveFunction.
        /// </summary>
        public static void InitAppDomain(
            string LocalizationLanguage,
            string ApplicationData_ProductH27, string ApplicationData_SubProductH27, string HelpURL)
        {
            try
            {
                ConfigAppDomain.SetValue("PelreLiaRevitBidExtentionsH27.LocalizationLanguage", LocalizationLanguage);
                ConfigAppDomain.SetValue("PelreLiaRevitBidExtentionsH27.HelpURL", HelpURL);
                ConfigAppDomain.SetValue("ApplicationData_ProductH27", ApplicationData_ProductH27);
                ConfigAppDomain.SetValue("ApplicationData_SubProductH27", ApplicationData_SubProductH27);
                Progress.HideCancelButton();
                ConfigAppDomain.SetValue("PelreLiaRevitBidExtentionsH27.ActiveFunction", "");
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// The display name is set after the other keys and outside their guarded block.
        /// </summary>
        public static void InitAppDomain(
            string LocalizationLanguage, string ApplicationData_ProductH27,
            string ApplicationData_SubProductH27, string HelpURL, string ComponentDisplayName)
        {
            InitAppDomain(LocalizationLanguage, ApplicationData_ProductH27, ApplicationData_SubProductH27, HelpURL);
            SetComponentDisplayName(ComponentDisplayName);
        }

        public static void SetComponentDisplayName(string ComponentDisplayName)
        {
            ConfigAppDomain.SetValue("PelreLiaRevitBidExtentionsH27.ComponentDisplayName", ComponentDisplayName);
        }

        public static void SetComponentName(string componentName)
        {
            ConfigAppDomain.SetValue("PelreLiaRevitBidExtentionsH27.ComponentName", componentName);
        }

        public static string GetComponentDisplayName()
        {
            return GetValue("PelreLiaRevitBidExtentionsH27.ComponentDisplayName", "").ToString();
        }

        public static void SetActiveFunction(string value)
        {
            ConfigAppDomain.SetValue("PelreLiaRevitBidExtentionsH27.ActiveFunction", value);
        }

        public static string GetActiveFunction()
        {
            return GetValue("PelreLiaRevitBidExtentionsH27.ActiveFunction", "").ToString();
        }

        /// <summary>
        /// Unlike the other getters, it falls back to a fixed component name rather than an empty
        /// string.
        /// </summary>
        public static string GetComponentName()
        {
            return GetValue("PelreLiaRevitBidExtentionsH27.ComponentName", "tools4revit").ToString();
        }

        public static void SetDisplayVersion(string displayVersion)
        {
            ConfigAppDomain.SetValue("PelreLiaRevitBidExtentionsH27.DisplayVersion", displayVersion);
        }

        public static string GetDisplayVersion()
        {
            return GetValue("PelreLiaRevitBidExtentionsH27.DisplayVersion", "").ToString();
        }

        public static void SetComponentProgramDataForlder(string programDataForlder)
        {
            ConfigAppDomain.SetValue("PelreLiaRevitBidExtentionsH27.ProgramDataForlder", programDataForlder);
        }

        public static string GetComponentProgramDataForlder()
        {
            return GetValue("PelreLiaRevitBidExtentionsH27.ProgramDataForlder", "").ToString();
        }

        /// <summary>
        /// Errors while reading the URL or opening the link are swallowed.
        /// </summary>
        public static void ShowHelp()
        {
            try
            {
                string url = GetHelpUrl();
                if (url != null)
                {
                    HttpLinkLauncher.OpenLink(url.ToString());
                }
            }
            catch (Exception)
            {

            }
        }

        public static string GetHelpUrl(string defaultValue = "")
        {
            return GetValue("PelreLiaRevitBidExtentionsH27.HelpURL", defaultValue);
        }

        public static void SetComponentLibraryUnitType(string unitType)
        {
            try
            {
                ConfigAppDomain.SetValue("Ac.RevitTRME.Extentions.LibraryUnitType", unitType);
            }
            catch
            {

            }
        }

        public static string GetComponentLibraryUnitType()
        {
            try
            {
                return GetValue("Ac.RevitTRME.Extentions.LibraryUnitType", "");
            }
            catch
            {

            }

            return "";
        }

        /// <summary>
        /// Finds the component parameter keyed AppGuid and reads the AppDomain key formed by its
        /// value plus HelpUrl, so value X reads XHelpUrl. Returns an empty string when the
        /// parameter, its value or the URL is missing or blank, or when anything throws.
        /// </summary>
        public static string GetHelpAdress(Component component)
        {
            try
            {
                var param = component.Parameters.Find(x => x.Key == "AppGuid");
                if (param != null && !string.IsNullOrWhiteSpace(param.Value))
                {
                    var helpUrl = GetValue(param.Value + "HelpUrl", "");
                    if (!string.IsNullOrWhiteSpace(helpUrl))
                        return helpUrl;
                }
            }
            catch
            {

            }

            return string.Empty;
        }

        /// <summary>
        /// A null or blank code is stored as en.
        /// </summary>
        public static void SetDesiredLanguage(string twoLetterIsoLanguage)
        {
            if (string.IsNullOrWhiteSpace(twoLetterIsoLanguage))
            {
                twoLetterIsoLanguage = "en";
            }
            SetValue(DesiredLanguageDomainKey, twoLetterIsoLanguage);
        }
        public static string GetDesiredLanguage(string defaultValue = "en")
        {
            return GetValue(DesiredLanguageDomainKey, defaultValue);
        }

        public static string GetDockVendorDomainValue(string defaultValue)
        {
            return GetValue(SmartDockVendorDomainKey, defaultValue);
        }

        /// <summary>
        /// Falls back to a fixed panel title when no vendor panel name is stored.
        /// </summary>
        public static string GetPanelNameBySmartDock()
        {
            return GetValue(SmartDockVendorPanelNameDomainKey, "TOOLS 4 BIM");
        }
    }
}
