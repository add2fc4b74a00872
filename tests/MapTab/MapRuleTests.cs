#if KTIMA
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using KtimaStatement;
using KtimaStatement.Classes;
using KtimaStatement.LayerClasses;
using SharpMap.Layers;
using Sydevex.UrlTemplateTiles;
using Xunit;

namespace Tests.MapTab
{
    /// <summary>The rules the map tab rests on: the background settings' formats, the property's background name, DXF reading.</summary>
    public class MapRuleTests
    {
        static readonly string NL = Environment.NewLine;

        [Fact]
        public void XyzSettingHoldsNameHashTemplateLinesAndAnEmptyOneMeansOsm()
        {
            var text = Utils.ListOfBackgroundsToString(new List<UrlEntry> { new UrlEntry("OSM", MapKit.Osm), new UrlEntry("Topo", MapKit.Topo) });
            Assert.Equal("OSM#" + MapKit.Osm + NL + "Topo#" + MapKit.Topo + NL, text);
            // RightControl asks for TileLayer, the base of the template layers.
            var layers = Utils.UserSettingToBackgrounds<TileLayer>(text).Cast<TemplateTileLayer>();
            Assert.Equal(new[] { ("OSM", MapKit.Osm), ("Topo", MapKit.Topo) }, layers.Select(l => (l.LayerName, l.Template)));
            Assert.Equal(("OSM", MapKit.Osm), Utils.UserSettingToXyzBackgrounds("").Select(l => (l.LayerName, l.Template)).Single());
        }

        [Fact]
        public void CustomSettingHoldsNameSemicolonPathLinesAndDropsIndexesThatAreGone()
        {
            var index = MapKit.Data("parcel.shp");
            var text = Utils.ListOfBackgroundsToString(new List<CustomGdalLayer> { new CustomGdalLayer("Ortho", index) });
            Assert.Equal("Ortho;" + index + NL, text);
            var layers = Utils.UserSettingToBackgrounds<CustomGdalLayer>(text + "Old;/nowhere/index.shp" + NL);
            Assert.Equal(("Ortho", index, "CUSTOM"), layers.Select(l => (l.UserName, l.FilePath, l.LayerName)).Single());
            Assert.Empty(Utils.UserSettingToBackgrounds<CustomGdalLayer>(""));
        }

        [Fact]
        public void PropertyKeepsItsBackgroundAsTypeUnderscoreName()
        {
            var prop = new PROP();
            Func<(string, BackgroundLayers, string)> read = () => (prop.background, prop.GetBackGroundType(), prop.GetBackgroundTrueName());
            prop.SetBackground("Topo", BackgroundLayers.XYZ);
            Assert.Equal(("XYZ_Topo", BackgroundLayers.XYZ, "Topo"), read());
            prop.SetBackground("Ortho", BackgroundLayers.CUSTOM);
            Assert.Equal(("CUSTOM_Ortho", BackgroundLayers.CUSTOM, "Ortho"), read());
            prop.SetBackground("", BackgroundLayers.XYZ);
            Assert.Equal(("NONE_", BackgroundLayers.NONE, ""), read());
            // A name holding "_" gives no name back, so such a background is not found again on reopen.
            prop.SetBackground("my_ortho", BackgroundLayers.CUSTOM);
            Assert.Equal(("CUSTOM_my_ortho", BackgroundLayers.CUSTOM, ""), read());
            prop.background = null;
            Assert.Equal(((string)null, BackgroundLayers.NONE, ""), read());
            // NONE is no background: it has no layer type.
            Assert.Null(prop.GetBackGroundType().GetLayerType());
        }

        [Fact]
        public void DxfGivesItsLinesWithTheirColoursWithoutTextsAndOnlyDxfIsRead()
        {
            // As in the program, the database is in use before GDAL is loaded: the other way round, GDAL's libsqlite3
            // would take the place of the sqlite3_* of System.Data.SQLite's native library in this process.
            Tests.Data.TestDb.Create();
            var dxf = new DxfFile(MapKit.Data("parcel.dxf"), null);
            Assert.Equal(new[] { (Color.FromArgb(255, 0, 0), 5), (Color.FromArgb(0, 255, 0), 2) },
                dxf.GetEntities().Select(e => (Color.FromArgb(e.Color.ToArgb()), e.Geom.NumPoints)));
            Assert.Equal(7, DxfFile.GetDxfCoordinates(MapKit.Data("parcel.dxf")).Count);
            // A file another driver would read is refused like a missing one.
            Assert.Empty(DxfFile.GetDxfCoordinates(MapKit.Data("parcel.kml")));
            Assert.Empty(DxfFile.GetDxfCoordinates(MapKit.Data("none.dxf")));
        }
    }
}
#endif
