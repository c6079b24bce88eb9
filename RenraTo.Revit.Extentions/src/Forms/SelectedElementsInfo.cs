/*
 * Holds placement data for one Revit element: its id, insertion point and host element, plus
 * optional facing and hand orientation vectors and a rotation value. Each value sits in a private
 * field behind a read/write property, with no calculation or validation.
 */
using Autodesk.Revit.DB;

namespace RenraTo.Revit.Extentions.Forms
{
    public class SelectedElementsInfo
    {
        private ElementId _id;
        private XYZ _insertionPoint;
        private Element _host;

        /// <summary>
        /// These two vectors and the rotation are set only by the six-argument constructor or the
        /// setters. After the three-argument constructor they stay null and 0.
        /// </summary>
        private XYZ _facingOrientation;
        private XYZ _handOrientation;

        private double _rotation;

        /// <summary>
        /// Every setter here assigns the given value without checks, so null is accepted.
        /// </summary>
        public XYZ HandOrientation
        {
            get { return _handOrientation; }
            set { _handOrientation = value; }
        }
        public XYZ FacingOrientation
        {
            get { return _facingOrientation; }
            set { _facingOrientation = value; }
        }
        public double Rotation
        {
            get { return _rotation; }
            set { _rotation = value; }
        }
        public Element Host
        {
            get { return _host; }
            set { _host = value; }
        }

        public SelectedElementsInfo(ElementId id, XYZ insertionPoint, Element host)
        {
            _id = id;
            _insertionPoint = insertionPoint;
            _host = host;
        }
        /// <summary>
        /// The parameter order is facing, rotation, then hand orientation, which differs from the
        /// field order, so positional callers must pass the two vectors in this order.
        /// </summary>
        public SelectedElementsInfo(ElementId id, XYZ insertionPoint, Element host, XYZ facing, double rotation, XYZ handOrientation)
        {
            _id = id;
            _insertionPoint = insertionPoint;
            _host = host;
            _facingOrientation = facing;
            _rotation = rotation;
            _handOrientation = handOrientation;
        }

        public XYZ InsertionPoint
        {
            get { return _insertionPoint; }
            set { _insertionPoint = value; }
        }

        public ElementId Id
        {
            get { return _id; }
            set { _id = value; }
        }
    }

}
