/*
 * Implements ICutsPrecollector by ignoring both arguments and returning the settable Cuts list,
 * which starts empty.
 */
using MiroFen.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using MiroFen.GeometryAnalyzer.Models;
using System.Collections.Generic;

namespace MiroFen.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts
{
    public class CutsPrecollectorEmpty : ICutsPrecollector
    {
       

        public List<CutInfo> Cuts { get; set; } = new List<CutInfo>();

        public List<CutInfo> CollectPossibleCuts(IParsedElement parsedElement, List<FaceInfo> allFacesCur)
        {
            // Hands back the stored list instance itself, so caller edits change Cuts.
            return Cuts;
        }
    }
}
