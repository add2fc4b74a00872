using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using NetTopologySuite.Geometries;
using SharpKml.Engine;
using SharpMap.Data.Providers;
using SharpMap.Styles;
using Kml = SharpKml.Dom;

namespace KtimaStatement.LayerClasses
{
    /// <summary>
    /// Serves the placemarks of a KML document as geometries, each coordinate passed through the
    /// given transformation (e.g. WGS84 to the Greek grid). Placemarks with a point, line string or
    /// polygon (outer boundary) are read; other placemarks are left out.
    /// </summary>
    public class KmlProvider : GeometryProvider
    {
        #region constructors
        public KmlProvider(KmlFile kml, ITransformationType transformation)
            : this(ReadPlacemarks(kml, transformation))
        {
        }

        private KmlProvider(Dictionary<Kml.Placemark, List<Geometry>> geometries)
            : base(geometries.Values.SelectMany(x => x))
        {
            Geometries = geometries;
        }
        #endregion

        #region properties
        /// <summary>
        /// The geometries of each placemark, in document order; every list holds at least one.
        /// </summary>
        public new Dictionary<Kml.Placemark, List<Geometry>> Geometries { get; }
        #endregion

        #region public methods
        /// <summary>
        /// Reads the first .kml document inside a KMZ archive.
        /// </summary>
        public static KmlProvider FromKmz(string kmzFilepath, ITransformationType transformation)
        {
            using (FileStream stream = File.OpenRead(kmzFilepath))
            using (KmzFile kmz = KmzFile.Open(stream))
            {
                KmlFile kml = kmz.GetDefaultKmlFile();
                if (kml == null)
                    throw new InvalidDataException("file: " + kmzFilepath + " holds no kml file");
                return new KmlProvider(kml, transformation);
            }
        }

        /// <summary>
        /// White lines, outlines and points over a transparent fill, visible on aerial backgrounds.
        /// </summary>
        public static VectorStyle WhiteVectorStyle()
        {
            return new VectorStyle
            {
                Line = new Pen(Color.White, 2),
                Outline = new Pen(Color.White, 2),
                EnableOutline = true,
                Fill = new SolidBrush(Color.Transparent),
                PointColor = Brushes.White
            };
        }
        #endregion

        #region private methods
        private static Dictionary<Kml.Placemark, List<Geometry>> ReadPlacemarks(KmlFile kml, ITransformationType transformation)
        {
            GeometryFactory factory = new GeometryFactory();
            Func<SharpKml.Base.Vector, Coordinate> convert =
                v => transformation.ApplyTransform(new Coordinate(v.Longitude, v.Latitude));

            var result = new Dictionary<Kml.Placemark, List<Geometry>>();
            foreach (Kml.Placemark placemark in kml.Root.Flatten().OfType<Kml.Placemark>())
            {
                Geometry geometry = null;
                switch (placemark.Geometry)
                {
                    case Kml.Point point when point.Coordinate != null:
                        geometry = factory.CreatePoint(convert(point.Coordinate));
                        break;
                    case Kml.LineString line when line.Coordinates.Count >= 2:
                        geometry = factory.CreateLineString(line.Coordinates.Select(convert).ToArray());
                        break;
                    case Kml.Polygon polygon when polygon.OuterBoundary?.LinearRing != null:
                        geometry = factory.CreatePolygon(polygon.OuterBoundary.LinearRing.Coordinates.Select(convert).ToArray());
                        break;
                }
                if (geometry != null)
                    result.Add(placemark, new List<Geometry> { geometry });
            }
            return result;
        }
        #endregion
    }
}
