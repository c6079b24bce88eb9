using Autodesk.Revit.DB;

namespace RenraTo.Geometry
{
    public static class PointUtils
    {
        /// <summary>
        /// Two points are equal within the tolerance of the host's point comparison; two missing
        /// points are equal, one missing point equals nothing.
        /// </summary>
        public static bool IsTwoPointsEqual(XYZ first, XYZ second)
        {
            if (first == null || second == null)
                return first == second;

            return first.IsAlmostEqualTo(second);
        }
    }
}
