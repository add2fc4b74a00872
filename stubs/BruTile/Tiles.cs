// Stand-in for BruTile (tile sources, schemas, requests and caches): only the members
// 004_SydevexUrlTemplateTiles and the SharpMap stand-in call.
using System;
using System.Collections.Generic;

namespace BruTile
{
    /// <summary>Address of one tile: column, row (from the top) and zoom level.</summary>
    public struct TileIndex
    {
        public TileIndex(int col, int row, int level) { Col = col; Row = row; Level = level; }
        public int Col { get; }
        public int Row { get; }
        public int Level { get; }
        public override string ToString() => Level + "/" + Col + "/" + Row;
    }

    /// <summary>A box in the schema's world units.</summary>
    public struct Extent
    {
        public Extent(double minX, double minY, double maxX, double maxY) { MinX = minX; MinY = minY; MaxX = maxX; MaxY = maxY; }
        public double MinX { get; }
        public double MinY { get; }
        public double MaxX { get; }
        public double MaxY { get; }
    }

    public class TileInfo
    {
        public TileIndex Index { get; set; }
        public Extent Extent { get; set; }
    }

    public interface ITileProvider
    {
        byte[] GetTile(TileInfo tileInfo);
    }

    public interface ITileSchema
    {
        Extent Extent { get; }
        /// <summary>The tiles covering the extent at the level nearest to the given resolution.</summary>
        IEnumerable<TileInfo> GetTileInfos(Extent extent, double unitsPerPixel);
    }

    public interface ITileSource : ITileProvider
    {
        ITileSchema Schema { get; }
    }

    public class TileSource : ITileSource
    {
        public TileSource(ITileProvider tileProvider, ITileSchema tileSchema)
        {
            Provider = tileProvider;
            Schema = tileSchema;
        }
        public ITileProvider Provider { get; }
        public ITileSchema Schema { get; }
        public byte[] GetTile(TileInfo tileInfo) => Provider.GetTile(tileInfo);
    }
}

namespace BruTile.PreDefined
{
    /// <summary>
    /// Spherical (web) mercator, 256 pixel tiles, levels 0-19, rows counted from the top
    /// (the x/y/z numbering of OSM, Google and Bing).
    /// </summary>
    public class SphericalMercatorInvertedWorldSchema : ITileSchema
    {
        private const double HalfWorld = 20037508.342789244;
        private const int TileSize = 256, MaxLevel = 19;

        public Extent Extent => new Extent(-HalfWorld, -HalfWorld, HalfWorld, HalfWorld);

        public IEnumerable<TileInfo> GetTileInfos(Extent extent, double unitsPerPixel)
        {
            double level0 = 2 * HalfWorld / TileSize;
            int level = (int)Math.Round(Math.Log(level0 / unitsPerPixel, 2));
            level = Math.Max(0, Math.Min(MaxLevel, level));
            int count = 1 << level;
            double tileWorld = 2 * HalfWorld / count;
            int Clamp(double v) => Math.Max(0, Math.Min(count - 1, (int)Math.Floor(v)));
            int colMin = Clamp((extent.MinX + HalfWorld) / tileWorld), colMax = Clamp((extent.MaxX + HalfWorld) / tileWorld);
            int rowMin = Clamp((HalfWorld - extent.MaxY) / tileWorld), rowMax = Clamp((HalfWorld - extent.MinY) / tileWorld);
            for (int row = rowMin; row <= rowMax; row++)
                for (int col = colMin; col <= colMax; col++)
                {
                    double minX = -HalfWorld + col * tileWorld, maxY = HalfWorld - row * tileWorld;
                    yield return new TileInfo
                    {
                        Index = new TileIndex(col, row, level),
                        Extent = new Extent(minX, maxY - tileWorld, minX + tileWorld, maxY)
                    };
                }
        }
    }
}
