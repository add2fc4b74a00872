// Stand-in for SharpMap.Layers: layer list, vector layers drawn as simple outlines and points,
// tile layers drawn from their BruTile tile source, and label and GDAL raster layers that
// keep their settings but draw nothing.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using BruTile;
using BruTile.Cache;
using NetTopologySuite.Geometries;
using ProjNet.CoordinateSystems.Transformations;
using SharpMap.Data;
using SharpMap.Data.Providers;
using SharpMap.Rendering.Thematics;
using SharpMap.Styles;

namespace SharpMap.Layers
{
    public interface ILayer
    {
        string LayerName { get; set; }
        bool Enabled { get; set; }
        /// <summary>Extent in map coordinates.</summary>
        Envelope Envelope { get; }
        void Render(Graphics g, Map map);
    }

    /// <summary>A BindingList, so ListChanged reports ItemAdded/ItemDeleted (Clear reports Reset).</summary>
    public class LayerCollection : BindingList<ILayer>
    {
    }

    public abstract class Layer : ILayer, IDisposable
    {
        protected Layer(string layerName)
        {
            LayerName = layerName;
        }

        public string LayerName { get; set; }
        public bool Enabled { get; set; } = true;
        /// <summary>From the data's coordinates to the map's; null draws the data as it is.</summary>
        public ICoordinateTransformation CoordinateTransformation { get; set; }
        /// <summary>From the map's coordinates back to the data's.</summary>
        public ICoordinateTransformation ReverseCoordinateTransformation { get; set; }
        public abstract Envelope Envelope { get; }
        public abstract void Render(Graphics g, Map map);
        public virtual void Dispose() { }

        /// <summary>A copy of the geometry with every coordinate passed through the transformation.</summary>
        protected static Geometry Transform(Geometry geometry, ICoordinateTransformation transformation)
        {
            if (transformation == null || geometry == null) return geometry;
            var copy = geometry.Copy();
            copy.Apply(new TransformFilter(transformation.MathTransform));
            return copy;
        }

        /// <summary>The bounding box of the box's transformed corners.</summary>
        protected static Envelope Transform(Envelope box, ICoordinateTransformation transformation)
        {
            if (transformation == null || box.IsNull) return box;
            var result = new Envelope();
            foreach (var c in new[] { new Coordinate(box.MinX, box.MinY), new Coordinate(box.MinX, box.MaxY), new Coordinate(box.MaxX, box.MinY), new Coordinate(box.MaxX, box.MaxY) })
                result.ExpandToInclude(transformation.MathTransform.Transform(c));
            return result;
        }

        private sealed class TransformFilter : ICoordinateSequenceFilter
        {
            private readonly MathTransform _transform;
            public TransformFilter(MathTransform transform) { _transform = transform; }
            public bool Done => false;
            public bool GeometryChanged => true;
            public void Filter(CoordinateSequence seq, int i)
            {
                double x = seq.GetX(i), y = seq.GetY(i);
                _transform.Transform(ref x, ref y); // not the ValueTuple overload: see GeoExtensions
                seq.SetX(i, x);
                seq.SetY(i, y);
            }
        }
    }

    public class VectorLayer : Layer
    {
        public VectorLayer(string layername) : this(layername, null) { }

        public VectorLayer(string layername, IProvider dataSource) : base(layername)
        {
            DataSource = dataSource;
        }

        public IProvider DataSource { get; set; }
        public VectorStyle Style { get; set; } = new VectorStyle();
        /// <summary>Kept, not used in drawing: every feature is drawn with Style.</summary>
        public ITheme Theme { get; set; }

        public override Envelope Envelope =>
            DataSource == null ? new Envelope() : Transform(DataSource.GetExtents(), CoordinateTransformation);

        public override void Render(Graphics g, Map map)
        {
            if (DataSource == null) return;
            DataSource.Open();
            // The view in the data's coordinates; without a way back, all of the data is asked for.
            var view = CoordinateTransformation == null ? map.Envelope
                : ReverseCoordinateTransformation != null ? Transform(map.Envelope, ReverseCoordinateTransformation)
                : DataSource.GetExtents();
            foreach (var geometry in DataSource.GetGeometriesInView(view))
                Draw(g, map, Transform(geometry, CoordinateTransformation));
        }

        private void Draw(Graphics g, Map map, Geometry geometry)
        {
            switch (geometry)
            {
                case NetTopologySuite.Geometries.Point p:
                    var c = map.WorldToImage(p.Coordinate);
                    if (Style.Symbol != null)
                        g.DrawImage(Style.Symbol, c.X - Style.Symbol.Width / 2f, c.Y - Style.Symbol.Height / 2f);
                    else
                        g.FillEllipse(Style.PointColor, c.X - Style.PointSize / 2, c.Y - Style.PointSize / 2, Style.PointSize, Style.PointSize);
                    break;
                case LineString line when line.NumPoints > 1:
                    g.DrawLines(Style.Line, ToImage(map, line.Coordinates));
                    break;
                case Polygon polygon:
                    using (var path = new GraphicsPath(FillMode.Alternate))
                    {
                        foreach (var ring in new[] { polygon.Shell }.Concat(polygon.Holes).Where(r => r.NumPoints > 2))
                            path.AddPolygon(ToImage(map, ring.Coordinates));
                        if (Style.Fill != null) g.FillPath(Style.Fill, path);
                        g.DrawPath(Style.EnableOutline ? Style.Outline : Style.Line, path);
                    }
                    break;
                case GeometryCollection collection:
                    foreach (var part in collection.Geometries) Draw(g, map, part);
                    break;
            }
        }

        private static PointF[] ToImage(Map map, Coordinate[] coordinates) => coordinates.Select(map.WorldToImage).ToArray();

        public override void Dispose() => DataSource?.Dispose();
    }

    /// <summary>Holds the label settings; labels are not drawn.</summary>
    public class LabelLayer : Layer
    {
        public delegate string GetLabelMethod(FeatureDataRow fdr);

        public LabelLayer(string layername) : base(layername) { }

        public IProvider DataSource { get; set; }
        public LabelStyle Style { get; set; } = new LabelStyle();
        public ITheme Theme { get; set; }
        public GetLabelMethod LabelStringDelegate { get; set; }

        public override Envelope Envelope =>
            DataSource == null ? new Envelope() : Transform(DataSource.GetExtents(), CoordinateTransformation);

        public override void Render(Graphics g, Map map) { }
    }

    /// <summary>Draws the tiles its tile source gives for the view, at the schema level nearest to the map's resolution.</summary>
    public class TileLayer : Layer
    {
        private readonly ITileSource _source;
        private readonly Color _transparentColor;
        private readonly bool _showErrorInTile;
        private readonly ITileCache<byte[]> _fileCache;
        private readonly Dictionary<TileIndex, Bitmap> _memoryCache = new Dictionary<TileIndex, Bitmap>();

        public TileLayer(ITileSource tileSource, string layerName)
            : this(tileSource, layerName, Color.Empty, true) { }

        public TileLayer(ITileSource tileSource, string layerName, Color transparentColor, bool showErrorInTile)
            : this(tileSource, layerName, transparentColor, showErrorInTile, (FileCache)null, ImageFormat.Png) { }

        public TileLayer(ITileSource tileSource, string layerName, Color transparentColor, bool showErrorInTile, string fileCacheDir)
            : this(tileSource, layerName, transparentColor, showErrorInTile, fileCacheDir == null ? null : new FileCache(fileCacheDir, "png"), ImageFormat.Png) { }

        /// <param name="imgFormat">Format of the cached files; the file cache already names them.</param>
        public TileLayer(ITileSource tileSource, string layerName, Color transparentColor, bool showErrorInTile, FileCache fileCache, ImageFormat imgFormat)
            : base(layerName)
        {
            _source = tileSource;
            _transparentColor = transparentColor;
            _showErrorInTile = showErrorInTile;
            _fileCache = fileCache;
        }

        public override Envelope Envelope
        {
            get
            {
                var e = _source.Schema.Extent;
                return new Envelope(e.MinX, e.MaxX, e.MinY, e.MaxY);
            }
        }

        public override void Render(Graphics g, Map map)
        {
            var view = map.Envelope;
            foreach (var info in _source.Schema.GetTileInfos(new Extent(view.MinX, view.MinY, view.MaxX, view.MaxY), map.PixelWidth))
            {
                var topLeft = map.WorldToImage(new Coordinate(info.Extent.MinX, info.Extent.MaxY));
                var bottomRight = map.WorldToImage(new Coordinate(info.Extent.MaxX, info.Extent.MinY));
                var rect = RectangleF.FromLTRB(topLeft.X, topLeft.Y, bottomRight.X, bottomRight.Y);
                try
                {
                    g.DrawImage(GetTile(info), rect);
                }
                catch (Exception e) when (_showErrorInTile)
                {
                    g.DrawRectangle(Pens.Red, rect.X, rect.Y, rect.Width, rect.Height);
                    g.DrawString(e.Message, SystemFonts.DefaultFont, Brushes.Red, rect);
                }
                catch (Exception)
                {
                }
            }
        }

        private Bitmap GetTile(TileInfo info)
        {
            if (_memoryCache.TryGetValue(info.Index, out var cached)) return cached;
            var bytes = _fileCache?.Find(info.Index);
            if (bytes == null)
            {
                bytes = _source.GetTile(info) ?? throw new InvalidDataException("No tile " + info.Index);
                _fileCache?.Add(info.Index, bytes);
            }
            Bitmap tile;
            using (var stream = new MemoryStream(bytes))
            using (var image = Image.FromStream(stream))
                tile = new Bitmap(image);
            if (_transparentColor != Color.Empty) tile.MakeTransparent(_transparentColor);
            if (_memoryCache.Count > 256) _memoryCache.Clear();
            _memoryCache[info.Index] = tile;
            return tile;
        }
    }

    /// <summary>
    /// A raster background given by a tile index shapefile whose fieldName column names the raster
    /// files. Keeps the index; its Envelope is the index's extent; rasters are not drawn.
    /// </summary>
    public class GdalTileIndexRasterLayer : Layer
    {
        private readonly ShapeFile _index;

        public GdalTileIndexRasterLayer(string layerName, string fileName, string fieldName) : base(layerName)
        {
            if (!File.Exists(fileName)) throw new FileNotFoundException("Tile index not found", fileName);
            _index = new ShapeFile(fileName);
            FieldName = fieldName;
        }

        public string FieldName { get; }
        public override Envelope Envelope => _index.GetExtents();
        public override void Render(Graphics g, Map map) { }
    }
}
