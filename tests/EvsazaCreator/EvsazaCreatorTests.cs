using System;
using System.Drawing;
using evsazaCreator;
using Xunit;

namespace Tests
{
    public class EvsazaCreatorTests
    {
        private static readonly Font Font = new Font(FontFamily.GenericSansSerif, 10);

        private static Bitmap Map(int width, int height)
        {
            var map = new Bitmap(width, height);
            using (var g = Graphics.FromImage(map)) g.Clear(Color.White);
            return map;
        }

        private static bool Dark(Bitmap b, int x, int y) => b.GetPixel(x, y).A > 128 && b.GetPixel(x, y).GetBrightness() < 0.5f;

        [Fact]
        public void FramesTheMapWithMarginsTicksAndCrosses()
        {
            // extent 1000 x 500 on an 800 x 400 map: 0.8 px per unit, grid 250 -> x ticks at 250/500/750, y tick at 250
            var result = new EvsazaCreator().createEvsaza(0, 0, 1000, 500, 250, Map(800, 400), 10, Font, 4, TextDirection.Parallel);

            int offset = result.Width - 800;
            Assert.True(offset > 4);
            Assert.Equal(offset + 400, result.Height);
            Assert.Equal(Color.White.ToArgb(), result.GetPixel(offset + 100, 100).ToArgb());   // the map, unscaled
            Assert.True(Dark(result, offset + 400, 0));                                       // frame, top edge
            foreach (int x in new[] { 200, 400, 600 }) Assert.True(Dark(result, offset + x, 395));  // x ticks rise from the bottom
            Assert.False(Dark(result, offset + 300, 395));
            Assert.True(Dark(result, offset + 5, 200));                                       // y tick at 250
            Assert.True(Dark(result, offset + 400, 200));                                     // cross at (500, 250)
            Assert.False(Dark(result, offset + 300, 300));
            Assert.Equal(0, result.GetPixel(1, 1).A);                                         // left margin stays empty above the labels

            // x from -500 to 500, grid 500: one x tick, at 0 in the middle; no y value lies inside 0..500
            result = new EvsazaCreator().createEvsaza(-500, 0, 500, 500, 500, Map(800, 400), 10, Font, 4, TextDirection.Parallel);
            offset = result.Width - 800;
            Assert.True(Dark(result, offset + 400, 395));
        }

        [Fact]
        public void RejectsMissingMapBadExtentAndWrongHeight()
        {
            var creator = new EvsazaCreator();
            Assert.Throws<ArgumentException>(() => creator.createEvsaza(0, 0, 1000, 500, 250, null, 10, Font, 4, TextDirection.Parallel));
            Assert.Throws<ArgumentException>(() => creator.createEvsaza(1000, 0, 0, 500, 250, Map(800, 400), 10, Font, 4, TextDirection.Parallel));
            Assert.Throws<ArgumentException>(() => creator.createEvsaza(0, 500, 1000, 0, 250, Map(800, 400), 10, Font, 4, TextDirection.Parallel));
            var e = Assert.Throws<ArgumentException>(() => creator.createEvsaza(0, 0, 1000, 500, 250, Map(800, 398), 10, Font, 4, TextDirection.Parallel));
            Assert.Contains("Expected pixels: 400 Found: 398", e.Message);
            creator.createEvsaza(0, 0, 1000, 500, 250, Map(800, 401), 10, Font, 4, TextDirection.Parallel); // one pixel of slack
        }
    }
}
