// Stands in for SharpKml (SharpKml.Dom, SharpKml.Base): the KML elements 003's KmlProvider reads,
// placemarks with a point, line string or polygon (outer boundary), in the library's shape.
using System.Collections.Generic;
using System.Linq;
using SharpKml.Base;

namespace SharpKml.Base
{
    public sealed class Vector
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public double? Altitude { get; set; }
    }
}

namespace SharpKml.Dom
{
    public abstract class Element
    {
        readonly List<Element> _children = new List<Element>();
        public IEnumerable<Element> Children => _children;
        internal void AddChild(Element child) => _children.Add(child);
    }

    /// <summary>Any element not modelled here (kml, Document, Folder...): kept only as a container.</summary>
    internal sealed class UnknownElement : Element { }

    public sealed class Placemark : Element
    {
        public Geometry Geometry => Children.OfType<Geometry>().FirstOrDefault();
    }

    public abstract class Geometry : Element { }

    public sealed class CoordinateCollection : List<Vector> { }

    public sealed class Point : Geometry
    {
        public Vector Coordinate { get; set; }
    }

    public sealed class LineString : Geometry
    {
        public CoordinateCollection Coordinates { get; set; }
    }

    public sealed class LinearRing : Geometry
    {
        public CoordinateCollection Coordinates { get; set; }
    }

    public sealed class OuterBoundary : Element
    {
        public LinearRing LinearRing => Children.OfType<LinearRing>().FirstOrDefault();
    }

    public sealed class Polygon : Geometry
    {
        public OuterBoundary OuterBoundary => Children.OfType<OuterBoundary>().FirstOrDefault();
    }
}
