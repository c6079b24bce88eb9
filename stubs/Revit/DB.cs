// Stand-in for the Revit host API (Autodesk.Revit.DB): only the members that the parts call.
// Geometry (XYZ arithmetic, curve end points, tolerance comparison) is computed for real.
using System;

namespace Autodesk.Revit.DB
{
    public class ElementId
    {
        public ElementId(long value) { Value = value; }

        public long Value { get; }

        public override string ToString() => Value.ToString();
    }

    /// <summary>A project open in the host.</summary>
    public class Document
    {
    }

    public class Element
    {
        /// <summary>
        /// Settable here, unlike Revit, where Element.Id is read-only and elements are not created
        /// with new.
        /// </summary>
        public ElementId Id { get; set; }
    }

    public class FamilySymbol : Element { }

    public class Dimension : Element { }

    public class IndependentTag : Element { }

    public class XYZ
    {
        /// <summary>The distance under which two points count as one.</summary>
        public const double Tolerance = 1e-9;

        public XYZ(double x, double y, double z) { X = x; Y = y; Z = z; }

        public double X { get; }
        public double Y { get; }
        public double Z { get; }

        public static XYZ operator +(XYZ a, XYZ b) => new XYZ(a.X + b.X, a.Y + b.Y, a.Z + b.Z);

        public static XYZ operator *(XYZ a, double factor) => new XYZ(a.X * factor, a.Y * factor, a.Z * factor);

        public double DistanceTo(XYZ other) =>
            Math.Sqrt((X - other.X) * (X - other.X) + (Y - other.Y) * (Y - other.Y) + (Z - other.Z) * (Z - other.Z));

        public bool IsAlmostEqualTo(XYZ other, double tolerance = Tolerance) => DistanceTo(other) <= tolerance;

        public override string ToString() => $"({X:F9}, {Y:F9}, {Z:F9})";
    }

    public class Plane
    {
        private Plane(XYZ normal, XYZ origin) { Normal = normal; Origin = origin; }

        public XYZ Normal { get; }
        public XYZ Origin { get; }

        public static Plane CreateByNormalAndOrigin(XYZ normal, XYZ origin) => new Plane(normal, origin);
    }

    public abstract class Curve
    {
        private readonly XYZ _start;
        private readonly XYZ _end;

        protected Curve(XYZ start, XYZ end) { _start = start; _end = end; }

        public XYZ GetEndPoint(int index) => index switch
        {
            0 => _start,
            1 => _end,
            _ => throw new ArgumentOutOfRangeException(nameof(index))
        };
    }

    public class Line : Curve
    {
        private Line(XYZ start, XYZ end) : base(start, end) { }

        /// <summary>
        /// No check on the end points here, unlike Revit, whose Line.CreateBound throws when the
        /// two points are closer than the host's short-curve tolerance.
        /// </summary>
        public static Line CreateBound(XYZ start, XYZ end) => new Line(start, end);
    }
}

namespace Autodesk.Revit.DB.Structure
{
    public enum StructuralMaterialType
    {
        Concrete,
        Steel,
        Wood
    }
}
