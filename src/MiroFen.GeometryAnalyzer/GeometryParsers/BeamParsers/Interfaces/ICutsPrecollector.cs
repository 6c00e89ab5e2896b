using System.Collections.Generic;
using MiroFen.GeometryAnalyzer.Models;

namespace MiroFen.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces
{
    /// <summary>
    /// Collects the cuts that may lie on a parsed element, from the faces found so far.
    /// </summary>
    public interface ICutsPrecollector
    {
        List<CutInfo> CollectPossibleCuts(IParsedElement parsedElement, List<FaceInfo> allFacesCur);
    }
}
