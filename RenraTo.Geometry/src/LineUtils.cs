using Autodesk.Revit.DB;

namespace RenraTo.Geometry
{
    public static class LineUtils
    {
        /// <summary>
        /// Two lines are equal when they start and end at the same points, so a reversed line is
        /// another line (as LineComparer's hash, built from the end points in order, requires).
        /// </summary>
        public static bool AreLinesEqual(Line x, Line y)
        {
            if (ReferenceEquals(x, y))
                return true;
            if (x == null || y == null)
                return false;

            return PointUtils.IsTwoPointsEqual(CurveUtils.GetEndPoint(x, 0), CurveUtils.GetEndPoint(y, 0)) &&
                   PointUtils.IsTwoPointsEqual(CurveUtils.GetEndPoint(x, 1), CurveUtils.GetEndPoint(y, 1));
        }
    }
}
