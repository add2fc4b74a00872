// Stands in for SharpKml.Engine (KmlFile, ElementExtensions.Flatten): reads a KML document into the
// SharpKml.Dom elements of Dom.cs with System.Xml.Linq. Elements are matched by local name, so any
// KML namespace version is read.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using SharpKml.Base;
using SharpKml.Dom;

namespace SharpKml.Engine
{
    public sealed class KmlFile
    {
        public Element Root { get; private set; }

        public static KmlFile Load(TextReader reader) => new KmlFile { Root = Read(XDocument.Load(reader).Root) };

        static Element Read(XElement x)
        {
            Element e;
            switch (x.Name.LocalName)
            {
                case "Placemark": e = new Placemark(); break;
                case "Point": e = new Point { Coordinate = Coordinates(x).FirstOrDefault() }; break;
                case "LineString": e = new LineString { Coordinates = Coordinates(x) }; break;
                case "LinearRing": e = new LinearRing { Coordinates = Coordinates(x) }; break;
                case "Polygon": e = new Polygon(); break;
                case "outerBoundaryIs": e = new OuterBoundary(); break;
                default: e = new UnknownElement(); break;
            }
            foreach (XElement child in x.Elements())
                e.AddChild(Read(child));
            return e;
        }

        /// <summary>The "lon,lat[,alt]" tuples of the element's coordinates child, separated by white space.</summary>
        static CoordinateCollection Coordinates(XElement x)
        {
            var result = new CoordinateCollection();
            string text = x.Elements().FirstOrDefault(c => c.Name.LocalName == "coordinates")?.Value ?? "";
            foreach (string tuple in text.Split((char[])null, System.StringSplitOptions.RemoveEmptyEntries))
            {
                double[] v = tuple.Split(',').Select(s => double.Parse(s, CultureInfo.InvariantCulture)).ToArray();
                result.Add(new Vector { Longitude = v[0], Latitude = v[1], Altitude = v.Length > 2 ? v[2] : (double?)null });
            }
            return result;
        }
    }

    public static class ElementExtensions
    {
        /// <summary>The element and all its descendants, depth first.</summary>
        public static IEnumerable<Element> Flatten(this Element element)
        {
            yield return element;
            foreach (Element child in element.Children)
                foreach (Element e in child.Flatten())
                    yield return e;
        }
    }
}
