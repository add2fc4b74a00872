#if KTIMA
using System;
using System.Collections.Generic;
using System.Data.Entity.Spatial;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using KtimaStatement;
using KtimaStatement.LayerClasses;
using KtimaStatement.Properties;
using NetTopologySuite.Geometries;
using SharpMap.Converters.WellKnownText;
using Sydevex.UrlTemplateTiles;
using Tests.Helpers;
using Xunit;

namespace Tests.MapTab
{
    /// <summary>The jobs of a property's map tab, each through RightControl's menu and MyMapBox as a user does them.</summary>
    public class MapJobTests
    {
        const string Square = "POLYGON ((476000 4205000, 476100 4205000, 476100 4205080, 476000 4205080, 476000 4205000))";
        static readonly string NL = Environment.NewLine;

        static void Near(Coordinate expected, double x, double y)
        {
            Assert.InRange(x, expected.X - 0.01, expected.X + 0.01);
            Assert.InRange(y, expected.Y - 0.01, expected.Y + 0.01);
        }

        [Fact]
        public void PinsClickedOnTheMapAreKeptInEgsaAndShownAgain()
        {
            using (var kit = new MapKit())
            {
                kit.Click("itemAddPin");
                kit.Mouse(MouseButtons.Left, 100, 120);
                kit.Mouse(MouseButtons.Left, 300, 200);
                var first = kit.Egsa(100, 120);
                kit.Click("itemStopDraw");
                kit.Mouse(MouseButtons.Left, 500, 500);
                kit.Save();

                kit.Open();
                Assert.Equal(2, kit.Prop.GPS.Count);
                var gps = kit.Prop.GPS.OrderBy(g => g.X).First();
                Near(first, gps.X, gps.Y);
                Assert.Equal(2, kit.Layers.Count(l => l == "PIN"));
            }
        }

        [Fact]
        public void PolygonDrawnWithClicksIsKeptInEgsaAndReopensZoomedToTheSavedView()
        {
            using (var kit = new MapKit())
            {
                kit.Click("itemDrawPolygone");
                foreach (var (x, y) in new[] { (200, 200), (400, 200), (400, 400), (300, 500) })
                    kit.Mouse(MouseButtons.Left, x, y);
                kit.Mouse(MouseButtons.Right, 300, 500);
                kit.Mouse(MouseButtons.Left, 200, 400);
                kit.Mouse(MouseButtons.Left, 250, 450);
                // The right double click ends the drawing; its first click takes back the last vertex.
                kit.Mouse(MouseButtons.Right, 250, 450, twice: true);
                kit.Mouse(MouseButtons.Left, 600, 600);
                var corners = new[] { kit.Egsa(200, 200), kit.Egsa(400, 200), kit.Egsa(400, 400), kit.Egsa(200, 400) };
                Assert.True(kit.Item("itemStopDraw").Checked);
                kit.Right.MapZoomNavigator.Items[2].PerformClick();
                var view = kit.Map.Map.Envelope;
                kit.Save();

                kit.Open();
                Assert.Equal(2100, kit.Prop.shape.CoordinateSystemId);
                var shape = GeometryFromWKT.Parse(kit.Prop.shape.AsText()).Coordinates;
                Assert.Equal(5, shape.Length);
                for (int i = 0; i < 4; i++)
                    Near(corners[i], shape[i].X, shape[i].Y);
                Assert.Equal(new[] { "POLYGON_PIN", "POLYGON_PIN", "POLYGON_PIN", "POLYGON_PIN", "POLYGON" }, kit.Layers);
                var now = kit.Map.Map.Envelope;
                Assert.True(now.Centre.Distance(view.Centre) < view.Width / 100 && Math.Abs(now.Width / view.Width - 1) < 0.05, now + " vs " + view);
            }
        }

        [Fact]
        public void PointAndPolygonOfAKmzLoadIntoTheProperty()
        {
            using (var kit = new MapKit())
            using (MapKit.Answer(MapKit.Data("parcel.kmz"), MapKit.Data("parcel.kmz")))
            {
                kit.Click("itemLoadKmlKmzShape");
                var wgs = Transformations.GetInstance.Wgs2Egsa.MathTransform;
                var gps = kit.Prop.GPS.Single();
                Near(wgs.Transform(new Coordinate(23.7275, 37.9838)), gps.X, gps.Y);
                var shape = GeometryFromWKT.Parse(kit.Prop.shape.AsText()).Coordinates;
                Assert.Equal(5, shape.Length);
                Near(wgs.Transform(new Coordinate(23.7280, 37.9842)), shape[2].X, shape[2].Y);
                Assert.Equal(new[] { "PIN", "POLYGON_PIN", "POLYGON_PIN", "POLYGON_PIN", "POLYGON_PIN", "POLYGON" }, kit.Layers);

                // Loaded again, its polygon replaces the one shown; its point is one more pin.
                kit.Click("itemLoadKmlKmzShape");
                Assert.Equal(new[] { "PIN", "PIN", "POLYGON_PIN", "POLYGON_PIN", "POLYGON_PIN", "POLYGON_PIN", "POLYGON" }, kit.Layers);
            }
        }

        [Fact]
        public void ShapefileDxfAndKmlAttachAsLayersAndComeBackOnReopen()
        {
            var notDxf = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".dxf");
            File.WriteAllText(notDxf, "not a drawing\n");
            using (var kit = new MapKit())
            {
                using (var answers = MapKit.Answer(MapKit.Data("parcel.shp"), MapKit.Data("parcel.dxf"), MapKit.Data("parcel.kml"), notDxf))
                {
                    kit.Click("itemLoadShape");
                    kit.Click("itemLoadDfx");
                    kit.Click("itemLoadKmlKmzFile");
                    kit.Click("itemLoadDfx");
                    Assert.Equal("Σφάλμα κατά την φόρτωση του αρχείου:\nUnable to open DGN file", answers.Texts.Last());
                }
                Assert.Equal((MapKit.Data("parcel.shp"), MapKit.Data("parcel.dxf"), MapKit.Data("parcel.kml")), (kit.Prop.shapefile, kit.Prop.dxf_file, kit.Prop.kml_file));
                kit.Save();

                kit.Open();
                Assert.Equal(new[] { "SHAPE", "DXF", "KML_KMZ_ELEMENT" }, kit.Layers);
                Assert.True(kit.Map.Map.Envelope.Contains(kit.Map.Map.Layers[2].Envelope));
            }
        }

        [Fact]
        public void PolygonAndDxfCoordinatesExportToCsv()
        {
            var polygonCsv = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".csv");
            var dxfCsv = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".csv");
            using (var kit = new MapKit(p => p.shape = DbGeometry.PolygonFromText(Square, 2100)))
            using (var answers = MapKit.Answer(polygonCsv, MapKit.Data("parcel.dxf"), dxfCsv))
            {
                kit.Click("itemDxfCoordToCsv");
                Assert.Equal("Δεν βρέθηκαν συντεταγμένες προς εκτύπωση ", answers.Texts.Single());
                kit.Click("itemSavePolygonCoordAsCsv");
                kit.Click("itemLoadDfx");
                kit.Click("itemDxfCoordToCsv");

                Func<int, double, double, string> row = (i, x, y) => i + ";" + x.ToString("F3") + ";" + y.ToString("F3");
                Assert.Equal(new[] { row(1, 476000, 4205000), row(2, 476100, 4205000), row(3, 476100, 4205080), row(4, 476000, 4205080) }, File.ReadAllLines(polygonCsv));
                // The drawing's outline, then its line; its text is left out.
                var lines = File.ReadAllLines(dxfCsv);
                Assert.Equal(7, lines.Length);
                Assert.Equal(new[] { row(1, 476000, 4205000), row(6, 475990, 4204990), row(7, 476110, 4204990) }, new[] { lines[0], lines[5], lines[6] });
            }
        }

        [Fact]
        public void ClearingTheMapDropsPinsPolygonAndFiles()
        {
            using (var kit = new MapKit(p =>
            {
                p.shape = DbGeometry.PolygonFromText(Square, 2100);
                p.dxf_file = MapKit.Data("parcel.dxf");
                p.GPS.Add(new GPS(p, 476050, 4205040));
            }))
            {
                Assert.Equal(new[] { "DXF", "PIN", "POLYGON_PIN", "POLYGON_PIN", "POLYGON_PIN", "POLYGON_PIN", "POLYGON" }, kit.Layers);
                using (var answers = MapKit.Answer())
                {
                    kit.Click("itemClearMap");
                    Assert.Equal("Επιβεβαίωση διαγραφής", answers.Texts.Single());
                }
                Assert.Empty(kit.Layers);
                kit.Save();

                kit.Open();
                Assert.Empty(kit.Layers);
                Assert.Equal((0, (DbGeometry)null, ""), (kit.Prop.GPS.Count, kit.Prop.shape, kit.Prop.dxf_file));
            }
        }

        [Fact]
        public void SavedXyzBackgroundIsRestoredAndAnotherOneIsDrawnFromItsTiles()
        {
            using (var kit = new MapKit(p =>
            {
                Settings.Default.UserXyzBackgrounds = "OSM#" + MapKit.Osm + NL + "Topo#" + MapKit.Topo + NL;
                p.background = "XYZ_Topo";
            }))
            {
                Assert.Equal(MapKit.Topo, ((TemplateTileLayer)kit.Map.Map.BackgroundLayer.Single()).Template);
                Assert.True(kit.Item("Topo").Checked);

                kit.Item("OSM").PerformClick();
                Assert.Equal(MapKit.Osm, ((TemplateTileLayer)kit.Map.Map.BackgroundLayer.Single()).Template);
                Assert.Equal(("XYZ_OSM", false), (kit.Prop.background, kit.Item("Topo").Checked));
                Assert.True(kit.Drawn() > 0.9);
            }
        }

        [Fact]
        public void XyzTemplateAddedInTheManagerIsKeptInTheSettingAndPicked()
        {
            using (var kit = new MapKit())
            {
                var warnings = new List<string>();
                using (new Dialogs(form =>
                {
                    var c = form.Controls.OfType<UrlManagerControl>().Single().Components;
                    c.TextBoxName.Text = "Topo";
                    warnings = MapKit.Inside(form, () => c.ButtonAddTemplate.PerformClick());
                    c.TextBoxTemplate.Text = MapKit.Topo;
                    c.ButtonAddTemplate.PerformClick();
                    c.Grid.ClearSelection();
                    c.Grid.Rows[1].Selected = true;
                    c.ButtonLoadMap.PerformClick();
                    return DialogResult.OK;
                }))
                    kit.Click("itemXyzBackgroundManager");

                Assert.Single(warnings);
                Assert.Equal("OSM#" + MapKit.Osm + NL + "Topo#" + MapKit.Topo + NL, Settings.Default.UserXyzBackgrounds);
                Assert.Equal(MapKit.Topo, ((TemplateTileLayer)kit.Map.Map.BackgroundLayer.Single()).Template);
                Assert.Equal(("XYZ_Topo", true), (kit.Prop.background, kit.Item("Topo").Checked));
            }
        }

        [Fact]
        public void CustomBackgroundAddedInTheManagerIsKeptInTheSettingAndShownInEgsa()
        {
            using (var kit = new MapKit())
            {
                var messages = new List<string>();
                using (new Dialogs(form =>
                {
                    var name = Dialogs.Field<TextBox>(form, "txbName");
                    var add = Dialogs.Field<Button>(form, "btnAdd");
                    name.Text = "A;B";
                    messages = MapKit.Inside(form, add.PerformClick);
                    name.Text = "Ortho";
                    MapKit.Inside(form, add.PerformClick, MapKit.Data("parcel.shp"));
                    Dialogs.Field<ListView>(form, "lvwBackgrounds").Items[0].Selected = true;
                    Dialogs.Field<Button>(form, "btnLoad").PerformClick();
                    return form.DialogResult;
                }))
                    kit.Click("itemCustomBackgroundManager");

                Assert.Equal("Δώστε όνομα για το υπόβαθρο (χωρίς τον χαρακτήρα ';').", messages.Single());
                Assert.Equal("Ortho;" + MapKit.Data("parcel.shp") + NL, Settings.Default.UserCustomBackgroundsFilePaths);
                Assert.Equal(MapKit.Data("parcel.shp"), ((CustomGdalLayer)kit.Map.Map.BackgroundLayer.Single()).FilePath);
                Assert.Equal("CUSTOM_Ortho", kit.Prop.background);
                Assert.NotNull(kit.Item("Ortho"));
                // The view moved from web mercator to the Greek grid of the raster.
                Assert.InRange(kit.Map.Map.Center.X, 0, 1000000);
            }
        }

        [Fact]
        public void BackgroundRemovedFromTheMapLeavesLayersAndViewInEgsa()
        {
            using (var kit = new MapKit(p => p.shape = DbGeometry.PolygonFromText(Square, 2100)))
            {
                Assert.True(kit.Map.Map.Envelope.Contains(Transformations.GetInstance.Egsa2GoogleMercator.MathTransform.Transform(new Coordinate(476050, 4205040))));

                kit.Map.Map.BackgroundLayer.RemoveAt(0);

                Assert.Null(((SharpMap.Layers.Layer)kit.Map.Map.Layers.Single(l => l.LayerName == "POLYGON")).CoordinateTransformation);
                Assert.True(kit.Map.Map.Envelope.Contains(new Coordinate(476050, 4205040)));
            }
        }

        [Fact]
        public void SavedCustomBackgroundIsRestoredSwitchedOffAndReplaced()
        {
            using (var kit = new MapKit(p =>
            {
                Settings.Default.UserCustomBackgroundsFilePaths = "Ortho;" + MapKit.Data("parcel.shp") + NL;
                p.background = "CUSTOM_Ortho";
                p.zoomEnvelope = DbGeometry.PolygonFromText(Square, 900913);
            }))
            {
                Assert.IsType<CustomGdalLayer>(kit.Map.Map.BackgroundLayer.Single());
                Assert.True(kit.Map.Map.Envelope.Contains(new Coordinate(476050, 4205040)));

                kit.Click("itemDeactivateBackground");
                Assert.Empty(kit.Map.Map.BackgroundLayer);

                kit.Item("OSM").PerformClick();
                Assert.Equal("XYZ_OSM", kit.Prop.background);
                Assert.True(kit.Map.Map.Center.X > 2000000);
            }
        }
    }
}
#endif
