#if KTIMA
using System;
using System.Data.Entity.Spatial;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using KtimaStatement;
using KtimaStatement.LayerClasses;
using Tests.Helpers;
using Xunit;
using static Tests.Gis.GisJobTests;

namespace Tests.Gis
{
    /// <summary>The rules and error paths the GIS jobs rest on.</summary>
    public class GisRuleTests
    {
        static readonly string Dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "ktima-gis-" + Guid.NewGuid().ToString("N"))).FullName;

        static string File(string name, string text = null, string copyOf = null)
        {
            var path = Path.Combine(Dir, name);
            if (copyOf != null) System.IO.File.Copy(Sample(copyOf), path, true);
            if (text != null) System.IO.File.WriteAllText(path, text);
            return path;
        }

        static string Kml(string placemarks) =>
            "<kml xmlns='http://www.opengis.net/kml/2.2'><Document>" + placemarks + "</Document></kml>";

        static string Placemark(string geometry) => "<Placemark><name>x</name>" + geometry + "</Placemark>";
        static string Point(string lonLat) => Placemark("<Point><coordinates>" + lonLat + "</coordinates></Point>");
        static string Polygon(string ring) =>
            Placemark("<Polygon><outerBoundaryIs><LinearRing><coordinates>" + ring + "</coordinates></LinearRing></outerBoundaryIs></Polygon>");

        const string Parcel = "23.7270,37.9835 23.7280,37.9835 23.7280,37.9842 23.7270,37.9842 23.7270,37.9835";

        #region KML and KMZ
        [Fact]
        public void KmlIsChosenByItsLowerCaseExtensionAndAMissingOneThrows()
        {
            Assert.Null(KmlManager.GetLayerFromKmlKmz(File("upper.KML", copyOf: "parcel.kml")));
            Assert.Throws<FileNotFoundException>(() => KmlManager.GetLayerFromKmlKmz(Path.Combine(Dir, "missing.kml")));
        }

        [Theory]
        [InlineData("missing.kmz", false)]
        [InlineData("notzip.kmz", true)]
        public void KmzThatCannotBeReadIsReportedAndGivesNoLayer(string name, bool exists)
        {
            var path = exists ? File(name, copyOf: "parcel.kml") : Path.Combine(Dir, name);
            using (var dialogs = new Dialogs(DialogResult.OK))
            {
                Assert.Null(KmlManager.GetLayerFromKmlKmz(path));
                Assert.Single(dialogs.Texts);
            }
        }

        [Fact]
        public void PlacemarksWithoutUsableGeometryAreLeftOutAndSaveNothing()
        {
            var path = File("none.kml", Kml(Placemark("") + Placemark("<LineString><coordinates>23.7,37.9</coordinates></LineString>")));
            var layer = KmlManager.GetLayerFromKmlKmz(path);
            var prop = new PROP();

            prop.SaveLayerAsKmlShape(layer, 2100);

            Assert.Empty(((KmlProvider)layer.DataSource).Geometries);
            Assert.Empty(prop.GPS);
            Assert.Null(prop.shape);
        }

        [Fact]
        public void EveryKmlPointAddsAPinTheLastPolygonIsTheShapeAndLinesAreLeftOut()
        {
            var path = File("many.kml", Kml(Point("23.7275,37.9838") + Polygon("23.1,38.1 23.2,38.1 23.2,38.2 23.1,38.1")
                + Placemark("<LineString><coordinates>23.7,37.9 23.8,37.9</coordinates></LineString>") + Point("23.7,37.9") + Polygon(Parcel)));
            var prop = new PROP();

            prop.SaveLayerAsKmlShape(KmlManager.GetLayerFromKmlKmz(path), 2100);

            Assert.Equal(2, prop.GPS.Count);
            Near(475876.26, 4203731.54, SharpMap.Converters.WellKnownText.GeometryFromWKT.Parse(prop.shape.AsText()).Coordinate, 1);
        }
        #endregion

        #region DXF
        [Theory]
        [InlineData("missing.dxf", null, typeof(FileNotFoundException))]
        [InlineData("text.dxf", "not a drawing\n", typeof(Exception))]
        [InlineData("kml.dxf", "parcel.kml", typeof(Exception))]
        [InlineData("empty.dxf", "", typeof(NullReferenceException))]
        public void FileThatIsNotAReadableDxfIsRefusedAndHasNoCoordinates(string name, string content, Type error)
        {
            var path = content == null ? Path.Combine(Dir, name)
                : content.EndsWith(".kml") ? File(name, copyOf: content) : File(name, content);

            var thrown = Assert.ThrowsAny<Exception>(() => new DxfFile(path, null));

            Assert.IsType(error, thrown);
            Assert.Empty(DxfFile.GetDxfCoordinates(path));
            Assert.Equal(0, new PROP { dxf_file = path }.CalculateArea(LayerNames.DXF));
        }

        [Fact]
        public void DxfCoordinatesAndAreaCoverItsLinesButNotItsTexts()
        {
            var prop = new PROP { dxf_file = Sample("parcel.dxf") };

            // 5 of the closed outline, 2 of the road line; the label point of the text is not one of them.
            Assert.Equal(7, prop.GetShapeCoordinates(LayerNames.DXF).Length);
            // The coordinates are closed into one ring: the 100 x 80 outline plus the triangle back from the road line.
            Assert.Equal(8600, prop.CalculateArea(LayerNames.DXF), 6);
        }
        #endregion

        #region area and shapes
        [Fact]
        public void KmlAreaIsThatOfTheFilesFirstGeometry()
        {
            var area = new PROP { kml_file = File("parcel-first.kml", Kml(Polygon(Parcel) + Point("23.7275,37.9838"))) }.CalculateArea(LayerNames.KML_KMZ_ELEMENT);
            Assert.InRange(area, 6815, 6826);
            // parcel.kml holds its pin first: a single point has no area.
            Assert.Equal(0, new PROP { kml_file = Sample("parcel.kml") }.CalculateArea(LayerNames.KML_KMZ_ELEMENT));
        }

        [Fact]
        public void WithoutAShapeOrAFileThereIsNoArea()
        {
            var prop = new PROP { kml_file = Path.Combine(Dir, "missing.kml") };

            Assert.Equal(0, prop.CalculateArea(LayerNames.POLYGON));
            Assert.Equal(0, prop.CalculateArea(LayerNames.KML_KMZ_ELEMENT));
            Assert.Equal(0, prop.CalculateArea(LayerNames.SHAPE));
        }

        [Fact]
        public void DrawnPolygonOfFewerThanThreeVerticesClearsTheShape()
        {
            var prop = new PROP { shape = DbGeometry.PolygonFromText("POLYGON ((0 0, 10 0, 10 10, 0 0))", 2100) };

            // MyMapBox passes no layer while fewer than three vertices are drawn.
            prop.SaveLayerAsPolygonShape(null, 2100);

            Assert.Null(prop.shape);
        }
        #endregion

        [Fact]
        public void SavedShapefileThatCannotBeReadIsReportedAndAMissingOneIsSkipped()
        {
            using (var dialogs = new Dialogs(DialogResult.OK))
            using (var broken = new MyMapBox(new PROP { shapefile = File("kml.shp", copyOf: "parcel.kml") }))
            using (var missing = new MyMapBox(new PROP { shapefile = Path.Combine(Dir, "missing.shp") }))
            {
                broken.LoadMapObjectsFromProp();
                missing.LoadMapObjectsFromProp();

                Assert.Empty(broken.Map.Layers);
                Assert.Empty(missing.Map.Layers);
                Assert.StartsWith("Σφάλμα κατά την φόρτωση του αρχείου", dialogs.Texts.Single());
            }
        }
    }
}
#endif
