/*
 * Renames a Revit view and checks the result by reading the name back, optionally trying numbered
 * variants of the name when the requested one does not take. A warning goes through the assembly
 * error logger whenever the final name differs from prefix plus name.
 */
using MiroFen.Revit.FramingExtensions4D.Forms.AssemblyErrorReport;
using Autodesk.Revit.DB;
using static MiroFen.ElementUtils.ViewExtensions;
using MiroFen.WorkshopDrawings.Assembly.Log;
using MiroFen.Revit.FramingExtensions4D.Resources.ML;

namespace MiroFen.Revit.FramingExtensions4D.Classes.WorkShop
{
    public class ViewConfigItem
    {

        public bool SetViewName(View view, string name, string viewNamePrefix = "",
            bool tryToSetOtherNameIfFailedToSetPassedOne = false, bool addErrorsToLog = true)
        {
            try
            {
                if (view != null && !string.IsNullOrWhiteSpace(viewNamePrefix + name))
                {
                    if (tryToSetOtherNameIfFailedToSetPassedOne)
                    {
                        // The trailing digits are stripped to form the base for variants, so
                        // "Section 12" gives the base "Section " and candidates "Section 1",
                        // "Section 2" and so on.
                        string newName = name;
                        string newNameBase = newName;
                        while (newNameBase.Length > 0 && char.IsDigit(newNameBase[newNameBase.Length - 1]))
                        {
                            newNameBase = newNameBase.Substring(0, newNameBase.Length - 1);
                        }
                        // Each pass tries the name built in the previous pass, starting with the
                        // requested name. After 50 passes the loop just stops, and the last
                        // candidate it builds is never tried.
                        for (int i = 1; i <= 50; i++)
                        {
                            try
                            {
                                view.SetViewName(viewNamePrefix + newName);
                                if (view.GetViewName() == viewNamePrefix + newName)
                                {
                                    break;
                                }
                                // A space goes between base and counter, so "View12" becomes "View
                                // 1" rather than "View1".
                                if (newNameBase.Length == 0 || newNameBase[newNameBase.Length - 1] != ' ')
                                {
                                    newNameBase += " ";
                                }
                                newName = newNameBase + i;
                            }
                            catch
                            {
                                // After an exception the next candidate is the unstripped name
                                // plus the counter, for example "View12" then "View121".
                                newName = name + i;
                            }
                        }
                    }
                    else
                    {
                        view.SetViewName(viewNamePrefix + name);
                    }

                    // A numbered variant that did stick still fails this check, so the method
                    // returns false.
                    if (view.GetViewName() != viewNamePrefix + name)
                    {
                        if (addErrorsToLog)
                        {
                            AssemblyErrorLoger.Log(ReportItemType.Warning, view, string.Format(SmartAssembliesML.GetString(SmartAssemblies.warnSettingAssemblyViewNameFailed), viewNamePrefix + name));
                        }
                        return false;
                    }
                }
            }
            catch
            {
                // Exceptions thrown inside the retry loop are caught there, so in retry mode they
                // do not reach this handler.
                if (addErrorsToLog)
                {
                    AssemblyErrorLoger.Log(ReportItemType.Warning, view, string.Format(SmartAssembliesML.GetString(SmartAssemblies.warnSettingAssemblyViewNameFailed), viewNamePrefix + name));
                }
                return false;
            }
            // A null view or a blank combined name reaches this point and reports success.
            return true;
        }


    }}
