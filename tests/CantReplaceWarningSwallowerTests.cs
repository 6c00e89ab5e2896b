/*
 * Checks which failures make CantReplaceWarningSwallower roll back a transaction. Each case builds
 * a failures accessor from messages and reads the preprocessing result.
 */
using System;
using Autodesk.Revit.DB;
using MiroFen.Revit.Extentions.Forms;
using Xunit;

namespace MiroFen.Tests
{
    public class CantReplaceWarningSwallowerTests
    {
        /// <summary>
        /// Every case runs in an accessor whose transaction name is "Replace".
        /// </summary>
        private static FailureProcessingResult Preprocess(params FailureMessageAccessor[] messages) =>
            new CantReplaceWarningSwallower().PreprocessFailures(new FailuresAccessor("Replace", messages));

        [Fact]
        public void RollsBackRepeatedAndCannotMakeTypeFailuresOnly()
        {
            var other = new FailureDefinitionId(Guid.NewGuid());
            var resolutions = new[] { FailureResolutionType.Default, FailureResolutionType.DeleteElements, FailureResolutionType.UnlockConstraints };

            // A failure offering only Default and DeleteElements lets processing continue. Adding
            // UnlockConstraints to the same failure turns it into a rollback.
            Assert.Equal(FailureProcessingResult.Continue, Preprocess(new FailureMessageAccessor(other, resolutions[0], resolutions[1])));
            Assert.Equal(FailureProcessingResult.ProceedWithRollBack, Preprocess(new FailureMessageAccessor(other, resolutions)));
            // A CannotMakeTypeCB failure forces rollback even when it sits next to an unrelated
            // failure.
            Assert.Equal(FailureProcessingResult.ProceedWithRollBack,
                Preprocess(new FailureMessageAccessor(other), new FailureMessageAccessor(BuiltInFailures.FamilyFailures.CannotMakeTypeCB)));
        }
    }
}
