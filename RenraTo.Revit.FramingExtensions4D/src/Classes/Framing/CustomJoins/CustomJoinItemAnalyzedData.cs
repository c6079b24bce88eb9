using System.Collections.Generic;
using System.Text.Json.Serialization;
using Autodesk.Revit.DB;
using RenraTo.Geometry;

namespace RenraTo.Revit.FramingExtensions4D.Classes.Framing.CustomJoins
{
    public class CustomJoinItemAnalyzedData : CustomJoinItemAnalyzed
    {
        public XYZ StartPoint { get; set; }
        public XYZ EndPoint { get; set; }
        public XYZ MidPoint { get; set; }

        /// <summary>
        /// Creates a list containing all three points
        /// </summary>
        /// <returns>List containing StartPoint, MidPoint, and EndPoint</returns>
        internal IEnumerable<XYZ> GetPoints()
        {
            // Builds a new list on each call, ordered Start, Mid, End; unset points stay in as
            // null entries.
            return new List<XYZ>()
            {
                StartPoint,
                MidPoint,
                EndPoint,
            };
        }

        /// <summary>
        /// Checks if this CustomJoinItemAnalyzedData instance contains the exact point by comparing with tolerance.
        /// </summary>
        /// <returns>Boolean result of comparing using tolerance</returns>
        public bool ContainsPoint(XYZ point)
        {
            // Stops at the first of Start, Mid, End that falls within PointUtils' tolerance, so
            // matching several points still only returns true.
            return PointUtils.IsTwoPointsEqual(StartPoint, point) || PointUtils.IsTwoPointsEqual(MidPoint, point) || PointUtils.IsTwoPointsEqual(EndPoint, point);
        }
    }
}
