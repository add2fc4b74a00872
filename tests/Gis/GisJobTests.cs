#if KTIMA
using System;
using System.Data.Entity;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using KtimaStatement;
using KtimaStatement.LayerClasses;
using NetTopologySuite.Geometries;
using SharpMap.Data.Providers;
using SharpMap.Layers;
using Tests.Data;
using Tests.Helpers;
using Xunit;

namespace Tests.Gis
{
    /// <summary>
    /// The GIS jobs beneath the map tab, through 003's own classes. Expected Greek grid and Web Mercator
    /// values come from PROJ (gdaltransform, EPSG:4326/2100/3857), not from the code under test.
    /// </summary>
    public class GisJobTests
    {
        internal static string Sample(string name) => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Gis", "data", name);

        internal static void Near(double x, double y, Coordinate c, double tolerance)
        {
            Assert.InRange(c.X, x - tolerance, x + tolerance);
            Assert.InRange(c.Y, y - tolerance, y + tolerance);
        }

        [Fact]
        public void KmlPointAndPolygonBecomeALayerInTheGreekGrid()
        {
            var layer = KmlManager.GetLayerFromKmlKmz(Sample("parcel.kml"));

            Assert.Equal(LayerNames.KML_KMZ_ELEMENT.ToString(), layer.LayerName);
            var geometries = ((KmlProvider)layer.DataSource).Geometries.Values.Select(v => v.Single()).ToList();
            Assert.Equal(new[] { "Point", "Polygon" }, geometries.Select(g => g.GeometryType));
            // 23.7275E 37.9838N
            Near(475920.27, 4203764.70, geometries[0].Coordinate, 1);
            Assert.Equal(5, geometries[1].Coordinates.Length);
        }

        [Fact]
        public void DxfEntitiesBecomeALayerColouredByTheirPens()
        {
            var layer = new DxfFile(Sample("parcel.dxf"), new SharpMap.Map()).GetGeometryLayer();

            Assert.Equal(LayerNames.DXF.ToString(), layer.LayerName);
            var rows = ((GeometryFeatureProvider)layer.DataSource).Features.Rows.Cast<SharpMap.Data.FeatureDataRow>().ToList();
            Assert.Equal(new[] { "LineString", "LineString" }, rows.Select(r => r.Geometry.GeometryType));
            Assert.Equal(new[] { Color.Red.ToArgb(), Color.Lime.ToArgb() }, rows.Select(r => ((Color)r["Color"]).ToArgb()));
            Assert.Equal(new Envelope(475990, 476110, 4204990, 4205080), layer.DataSource.GetExtents());
        }

        [Fact]
        public void DxfTextsBecomeALabelLayerWithTheirTextSizeAngleAndColour()
        {
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".dxf");
            File.WriteAllText(path, File.ReadAllText(Sample("parcel.dxf")).Replace("\nA1\n", "\nA1, A2\n").Replace("\n30\n", "\n22.5\n"));
            var culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                // The program's culture, whose decimal separator is a comma.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("el-GR");
                var layer = new DxfFile(path, new SharpMap.Map()).GetLabelLayer("NAMES");

                var row = ((GeometryFeatureProvider)layer.DataSource).Features.Rows.Cast<SharpMap.Data.FeatureDataRow>().Single();
                Assert.Equal(("A1, A2", 2.5, 22.5, Color.Blue.ToArgb()), ((string)row["TextString"], (double)row["Height"], (double)row["Rotation"], ((Color)row["Color"]).ToArgb()));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void SavedShapefileIsLoadedOnTheMapAsTheShapeLayer()
        {
            var prop = new PROP { shapefile = Sample("parcel.shp") };
            using (var dialogs = new Dialogs(DialogResult.OK))
            using (var map = new MyMapBox(prop))
            {
                map.LoadMapObjectsFromProp();

                Assert.Empty(dialogs.Texts);
                var layer = (VectorLayer)map.Map.Layers.Single(l => l.LayerName == LayerNames.SHAPE.ToString());
                var polygon = layer.DataSource.GetGeometriesInView(new Envelope(0, 1e7, 0, 1e7)).Single();
                Assert.Equal(8000, polygon.Area, 6);
                // drawn in Web Mercator over the default tiles, and the view moved onto it (its corner 476000 4205000)
                Assert.Same(Transformations.GetInstance.Egsa2GoogleMercator, layer.CoordinateTransformation);
                Assert.True(map.Map.Envelope.Contains(2641429.72, 4578710.40));
            }
        }

        /// <summary>A saved property of a new statement, as frmMain and RightControl make it.</summary>
        static PROP NewProp(KtimaStatementEntities context)
        {
            var ben = new BEN(context.PERSON.First(x => x.person_id == 12 && x.group_id == 10)) { surname = "Παπαδόπουλος" };
            context.BEN.Add(ben);
            context.SaveChanges();
            var statement = new STATEMENT(ben) { per_en_code = "0101" };
            context.STATEMENT.Add(statement);
            context.SaveChanges();
            var prop = context.PROP.Add(new PROP(statement));
            context.SaveChanges();
            return prop;
        }

        [Fact]
        public void KmlLayerSavedIntoThePropertyGivesAPinAndItsPolygon()
        {
            var file = TestDb.Create();
            using (var context = TestDb.Open(file))
            {
                var prop = NewProp(context);
                prop.SaveLayerAsKmlShape(KmlManager.GetLayerFromKmlKmz(Sample("parcel.kmz")), 2100);
                context.SaveChanges();
            }
            using (var context = TestDb.Open(file))
            {
                var prop = context.PROP.Include(p => p.GPS).Single();
                var gps = prop.GPS.Single();
                Near(475920.27, 4203764.70, new Coordinate(gps.X, gps.Y), 1);
                Assert.Equal(2100, prop.shape.CoordinateSystemId);
                var ring = SharpMap.Converters.WellKnownText.GeometryFromWKT.Parse(prop.shape.AsText()).Coordinates;
                Assert.Equal(5, ring.Length);
                // 23.7270E 37.9835N
                Near(475876.26, 4203731.54, ring[0], 1);
            }
        }

        [Fact]
        public void DrawnPolygonLayerIsSavedAsTheShape()
        {
            var prop = new PROP();
            var square = new GeometryFactory().CreatePolygon(new[] { new Coordinate(0, 0), new Coordinate(10, 0), new Coordinate(10, 10), new Coordinate(0, 0) });

            prop.SaveLayerAsPolygonShape(new VectorLayer("POLYGON", new GeometryProvider(square)), 2100);

            Assert.Equal("POLYGON ((0 0, 10 0, 10 10, 0 0))", prop.shape.AsText());
            Assert.Equal(2100, prop.shape.CoordinateSystemId);
        }

        [Fact]
        public void AreaOfTheDrawnPolygon()
        {
            var prop = new PROP { shape = System.Data.Entity.Spatial.DbGeometry.PolygonFromText("POLYGON ((476000 4205000, 476100 4205000, 476100 4205080, 476000 4205080, 476000 4205000))", 2100) };

            Assert.Equal(8000, prop.CalculateArea(LayerNames.POLYGON), 6);
        }

        [Fact]
        public void GreekGridToWebMercatorAndBack()
        {
            var t = Transformations.GetInstance;

            var mercator = t.Egsa2GoogleMercator.MathTransform.Transform(new Coordinate(476000, 4205000));
            Near(2641429.72, 4578710.40, mercator, 1);
            Near(476000, 4205000, t.GoogleMercator2Egsa.MathTransform.Transform(mercator), 0.01);
        }
    }
}
#endif
