/*
 * Checks the rules beneath the forms: how AlaCarteTileFactory picks a request type and headers
 * from a template's tags, the quadkey and x/y/z address formats, how the save file is parsed, and
 * how the web tile provider uses its cache. Requests go to a local TileServer, so the tests can
 * read the exact path and headers sent. The save file tests build forms and controls without
 * showing them, since both read the file when constructed.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BruTile;
using BruTile.Cache;
using Sydevex.UrlTemplateTiles;
using Xunit;

namespace Tests.UrlTemplateTiles
{
    /// <summary>The rules the jobs rest on: which request a template gets, how tile addresses are made, the save file, the tile cache.</summary>
    public class RuleTests : SaveFileTest
    {
        /// <summary>
        /// Column, row and level become x, y and z in the addresses below.
        /// </summary>
        private static TileInfo Tile(int col, int row, int level) => new TileInfo { Index = new TileIndex(col, row, level) };

        [Theory]
        [InlineData("google/{z}/{x}/{y}", "/google/2/1/1", true)]   // Google is checked before the generic x/y/z
        [InlineData("virtualearth/a{quadkey}.jpeg", "/virtualearth/a03.jpeg", false)]
        [InlineData("tiles/{z}/{x}/{y}.png", "/tiles/2/1/1.png", false)]
        [InlineData("tiles/{z}/{x}/{y}.png?style={s}", "/tiles/2/1/1.png", false)]     // other braces stay as they are
        [InlineData("virtualearth/a{quadkey}.jpeg?style={s}", "/virtualearth/a03.jpeg", false)]
        public void FactoryPicksTheRequestFromTheTemplate(string template, string path, bool googleHeaders)
        {
            // Drawing tile x=1, y=1, z=2 makes exactly one request, and its path shows how the
            // template was filled. x/y/z gives /2/1/1. The quadkey at level 2 is 03: the upper bit
            // gives 0, and the lower gives 1 for x plus 2 for y.
            using (var server = new TileServer())
            {
                DrawTile1x1z2(AlaCarteTileFactory.Create(new UrlEntry("t", server.Url + template)));
                var request = Assert.Single(server.Requests);
                Assert.Equal(path, request.Url.AbsolutePath);
                // Only Google templates send this Referer and this fixed User-Agent; the others
                // send neither value.
                Assert.Equal(googleHeaders ? "http://maps.google.com/" : null, request.Headers["Referer"]);
                Assert.Equal(googleHeaders, request.UserAgent == "Mozilla/5.0 (Windows; U; Windows NT 6.0; en-US; rv:1.9.1.7) Gecko/20091221 Firefox/3.5.7");
            }
        }

        [Theory]
        [InlineData("http://h/tiles/{quadkey}.png")]          // quadkey without the provider name: generic, lacks x/y/z
        [InlineData("http://mt.google.com/vt/x={x}&y={y}")]  // Google without z
        [InlineData("")]
        public void TemplatesWithoutTheirTagsAreRejected(string template)
        {
            // A template lacking the tags its kind needs, or an empty one, makes the factory throw
            // UriFormatException.
            Assert.Throws<UriFormatException>(() => AlaCarteTileFactory.Create(new UrlEntry("t", template)));
        }

        [Theory]
        [InlineData(3, 5, 3, "213")]
        [InlineData(1, 1, 2, "03")]
        [InlineData(0, 0, 0, "")]
        public void BingTilesAreAddressedByQuadkey(int x, int y, int level, string quadkey)
        {
            // Each level adds one digit, from the highest bit down: 1 when x has that bit, plus 2
            // when y has it. For x=3, y=5 at level 3, bit 4 gives 0+2, bit 2 gives 1+0 and bit 1
            // gives 1+2, so the quadkey is 213; level 0 gives an empty one.
            var request = new AlaCarteBingRequest("http://t0.tiles.virtualearth.net/tiles/a{quadkey}.jpeg?g=517");
            Assert.Equal("http://t0.tiles.virtualearth.net/tiles/a" + quadkey + ".jpeg?g=517", request.GetUri(Tile(x, y, level)).ToString());
        }

        [Fact]
        public void TileAddressesIgnoreTheUsersCulture()
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                // A culture with its own group separator: numbers formatted by culture could come
                // out grouped, so the plain digits expected show invariant formatting.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("ar-SA") { NumberFormat = { NumberGroupSeparator = "#" } };
                var request = new AlaCarteRequest("http://h/{z}/{x}/{y}.png?col={x}");
                // Every occurrence of a tag is replaced, including the second {x} in the query.
                Assert.Equal("http://h/17/123456/98765.png?col=123456", request.GetUri(Tile(123456, 98765, 17)).ToString());
            }
            finally
            {
                // Restored so later tests on this thread keep their culture.
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void SaveFileKeepsOnlyNameHashHttpTemplateLines()
        {
            // Only lines that split into exactly a name and an http or https template survive.
            // Lines with no separator, with two separators or with ftp are dropped, and the form
            // and the control agree.
            File.WriteAllLines(SaveFile, new[] { "A#http://a.org/{z}/{x}/{y}.png", "no separator", "B#C#http://b.org/{z}/{x}/{y}", "D#ftp://d.org/{z}/{x}/{y}", "E#https://e.org/{z}/{x}/{y}" });
            using (var form = new frmUrlManagement())
            using (var control = new UrlManagerControl())
            {
                Assert.Equal(new[] { "A", "E" }, form.UrlEntries.Select(e => e.Name));
                Assert.Equal(new[] { "A#http://a.org/{z}/{x}/{y}.png", "E#https://e.org/{z}/{x}/{y}" }, control.GetUrlEntriesAsStringList());
            }
            // When no line survives, both fall back to the single OSM default rather than an empty
            // list.
            File.WriteAllLines(SaveFile, new[] { "only#bad" });
            using (var form = new frmUrlManagement())
            using (var control = new UrlManagerControl())
            {
                Assert.Equal("OSM#http://a.tile.openstreetmap.org/{z}/{x}/{y}.png", Assert.Single(control.GetUrlEntriesAsStringList()));
                Assert.Equal("http://a.tile.openstreetmap.org/{z}/{x}/{y}.png", Assert.Single(form.UrlEntries).Template);
            }
        }

        [Fact]
        public void ControlLeavesTheFileToItsHostButStillWritesOnAdd()
        {
            File.WriteAllLines(SaveFile, new[] { "A#http://a.org/{z}/{x}/{y}.png" });
            using (var form = new Form())
            {
                // Built with these arguments the control starts empty despite the file, leaving
                // the list to its host.
                var control = new UrlManagerControl(true, "");
                form.Controls.Add(control);
                form.Show();
                Assert.Empty(control.UrlEntries);
                // The host fills the list, and loading from it leaves the file untouched.
                control.PopulateBindingSource(new List<UrlEntry> { new UrlEntry("H", "http://h.org/{z}/{x}/{y}.png") });
                SelectRow(control, 0);
                Click(control, "btnLoadMapTile");
                Assert.Equal("A#http://a.org/{z}/{x}/{y}.png", File.ReadAllText(SaveFile).Trim());
                Type(control, "txbName", "N");
                Type(control, "txbUrlTemplate", "http://n.org/{z}/{x}/{y}.png");
                // Adding still writes, and it writes the control's whole list, replacing the
                // file's former line.
                Click(control, "btnAddUrlEntry");
                Assert.Equal(new[] { "H#http://h.org/{z}/{x}/{y}.png", "N#http://n.org/{z}/{x}/{y}.png" }, File.ReadAllLines(SaveFile));
            }
        }

        /// <summary>
        /// A dictionary-backed cache where Add overwrites and Find returns null on a miss, so the
        /// test can see exactly what the provider stored.
        /// </summary>
        private sealed class MemoryCache : ITileCache<byte[]>
        {
            public readonly Dictionary<TileIndex, byte[]> Tiles = new Dictionary<TileIndex, byte[]>();
            public void Add(TileIndex index, byte[] tile) => Tiles[index] = tile;
            public void Remove(TileIndex index) => Tiles.Remove(index);
            public byte[] Find(TileIndex index) => Tiles.TryGetValue(index, out var tile) ? tile : null;
        }

        [Fact]
        public void ProviderServesFromItsCacheAndDownloadsOnlyMisses()
        {
            using (var server = new TileServer())
            {
                var cache = new MemoryCache();
                cache.Add(new TileIndex(1, 1, 1), new byte[] { 1, 2, 3 });
                var provider = new MyWebTileProvider(new AlaCarteRequest(server.Url + "{z}/{x}/{y}.png"), cache);

                // A cached tile comes back without any request reaching the server.
                Assert.Equal(new byte[] { 1, 2, 3 }, provider.GetTile(Tile(1, 1, 1)));
                Assert.Empty(server.Requests);

                // A miss for col 2, row 3, level 4 downloads /4/2/3.png, returns the body bytes
                // and stores that same array in the cache.
                var downloaded = provider.GetTile(Tile(2, 3, 4));
                Assert.Equal("/4/2/3.png", Assert.Single(server.Requests).Url.AbsolutePath);
                Assert.Equal(TileServer.Png(System.Drawing.Color.SeaGreen), downloaded);
                Assert.Same(downloaded, cache.Find(new TileIndex(2, 3, 4)));

                // A non-image answer yields null, and nothing is cached.
                server.AnswerText = true;
                Assert.Null(provider.GetTile(Tile(5, 5, 5)));
                Assert.Null(cache.Find(new TileIndex(5, 5, 5)));
            }
        }
    }
}
