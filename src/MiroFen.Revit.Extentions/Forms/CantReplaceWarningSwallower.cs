/*
 * Decides a Revit transaction's outcome from its failure messages: the first message with at least
 * three attempted resolution types, or with the CannotMakeTypeCB family failure, rolls the
 * transaction back, and otherwise processing continues.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace MiroFen.Revit.Extentions.Forms;

public class CantReplaceWarningSwallower : IFailuresPreprocessor
{
    public FailureProcessingResult PreprocessFailures(FailuresAccessor failuresAccessor)
    {
        IList<FailureMessageAccessor> failureMessages = failuresAccessor.GetFailureMessages();
        failuresAccessor.GetTransactionName();
        foreach (FailureMessageAccessor item in failureMessages)
        {
            // Messages are checked in order, and the first match returns, so later messages are
            // never examined.
            if (failuresAccessor.GetAttemptedResolutionTypes(item).Count >= 3)
            {
                TaskDialog.Show("Error", "Cannot resolve failures - transaction will be rolled back.");
                return FailureProcessingResult.ProceedWithRollBack;
            }

            if (item.GetFailureDefinitionId() == BuiltInFailures.FamilyFailures.CannotMakeTypeCB)
            {
                // This rollback shows no dialog to the user.
                return FailureProcessingResult.ProceedWithRollBack;
            }
        }

        return FailureProcessingResult.Continue;
    }
}
