/*
 * Lets Revit lines be compared in hashed collections: equality comes from LineUtils, and the hash
 * comes from the text of both end points.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace RenraTo.Geometry
{
    public class LineComparer : IEqualityComparer<Line>
    {
        public bool Equals(Line x, Line y)
        {
            return LineUtils.AreLinesEqual(x, y);
        }

        public int GetHashCode(Line obj)
        {
            try
            {
                return (CurveUtils.GetEndPoint(obj, 0).ToString() + CurveUtils.GetEndPoint(obj, 1).ToString()).GetHashCode();
            }
            catch
            {

            }

            // If reading either end point throws, the line's own hash is used instead.
            return obj.GetHashCode();
        }
    }
}
