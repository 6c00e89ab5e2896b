using Autodesk.Revit.DB;

namespace MiroFen.Geometry
{
    public static class LineUtils
    {
        /// <summary>
        /// Lines are equal when their start points and their end points are; a reversed line is
        /// another line, as LineComparer's hash has it.
        /// </summary>
        public static bool AreLinesEqual(Line line1, Line line2)
        {
            return CurveUtils.GetEndPoint(line1, 0).IsAlmostEqualTo(CurveUtils.GetEndPoint(line2, 0))
                   && CurveUtils.GetEndPoint(line1, 1).IsAlmostEqualTo(CurveUtils.GetEndPoint(line2, 1));
        }
    }
}
