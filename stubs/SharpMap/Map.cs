// Stand-in for SharpMap's Map: the map state (layers, background layers, view centre, zoom,
// image size), image/world conversion, view events and a simple renderer (GetMap).
using System;
using System.Drawing;
using System.Linq;
using NetTopologySuite.Geometries;
using SharpMap.Layers;

namespace SharpMap
{
    public class Map
    {
        public delegate void MapViewChangedHandler();
        public delegate void MapCenterChangedHandler(Coordinate center);
        public delegate void MapZoomHandler(double zoom);

        public event MapViewChangedHandler MapViewOnChange;
        public event MapCenterChangedHandler MapCenterChanged;
        public event MapZoomHandler MapZoomChanged;

        private Coordinate _center = new Coordinate(0, 0);
        private double _zoom = 1;
        private Size _size;

        public Map() : this(new Size(640, 480)) { }

        public Map(Size size)
        {
            _size = size;
        }

        /// <summary>Vector layers, drawn over the background layers in list order.</summary>
        public LayerCollection Layers { get; } = new LayerCollection();

        public LayerCollection BackgroundLayer { get; } = new LayerCollection();

        /// <summary>Kept for the caller; ZoomToExtents falls back to it when there are no vector layers.</summary>
        public Envelope MaximumExtents { get; set; }

        /// <summary>Image size in pixels.</summary>
        public Size Size
        {
            get => _size;
            set { _size = value; MapViewOnChange?.Invoke(); }
        }

        public Coordinate Center
        {
            get => _center.Copy();
            set => SetView(value, _zoom);
        }

        /// <summary>Width of the view in world units.</summary>
        public double Zoom
        {
            get => _zoom;
            set => SetView(_center, value);
        }

        /// <summary>World units per pixel.</summary>
        public double PixelWidth => _zoom / _size.Width;

        /// <summary>Height of the view in world units (square pixels).</summary>
        public double MapHeight => _zoom * _size.Height / _size.Width;

        /// <summary>The visible box (a new instance each time).</summary>
        public Envelope Envelope =>
            new Envelope(_center.X - _zoom / 2, _center.X + _zoom / 2, _center.Y - MapHeight / 2, _center.Y + MapHeight / 2);

        /// <summary>Scale denominator for metre units on a 96 dpi screen.</summary>
        public double MapScale => PixelWidth * 96 / 0.0254;

        /// <summary>Centres the view on the box and zooms so that all of it is visible.</summary>
        public void ZoomToBox(Envelope box)
        {
            if (box == null || box.IsNull) return;
            SetView(box.Centre, Math.Max(box.Width, box.Height * _size.Width / _size.Height));
        }

        public void ZoomToExtents() => ZoomToBox(GetExtents());

        /// <summary>The vector layers' extent, else MaximumExtents, else the background layers' extent.</summary>
        public Envelope GetExtents()
        {
            Envelope Union(LayerCollection layers) => layers.Aggregate(new Envelope(), (e, l) => { e.ExpandToInclude(l.Envelope); return e; });
            var extents = Union(Layers);
            if (extents.IsNull && MaximumExtents != null) extents = new Envelope(MaximumExtents);
            return extents.IsNull ? Union(BackgroundLayer) : extents;
        }

        public Coordinate ImageToWorld(PointF p) =>
            new Coordinate(_center.X - _zoom / 2 + p.X * PixelWidth, _center.Y + MapHeight / 2 - p.Y * PixelWidth);

        public PointF WorldToImage(Coordinate c) =>
            new PointF((float)((c.X - (_center.X - _zoom / 2)) / PixelWidth), (float)((_center.Y + MapHeight / 2 - c.Y) / PixelWidth));

        /// <summary>Draws the enabled background layers, then the enabled layers, on a white image of Size.</summary>
        public Image GetMap()
        {
            var image = new Bitmap(_size.Width, _size.Height);
            using (var g = Graphics.FromImage(image))
            {
                g.Clear(Color.White);
                foreach (var layer in BackgroundLayer.Concat(Layers).ToList())
                    if (layer.Enabled) layer.Render(g, this);
            }
            return image;
        }

        /// <summary>Sets centre and zoom together and raises the events for what changed.</summary>
        internal void SetView(Coordinate center, double zoom)
        {
            if (double.IsNaN(zoom) || double.IsInfinity(zoom) || zoom <= 0) zoom = _zoom;
            bool centerChanged = !center.Equals2D(_center), zoomChanged = zoom != _zoom;
            _center = center.Copy();
            _zoom = zoom;
            if (centerChanged) MapCenterChanged?.Invoke(Center);
            if (zoomChanged) MapZoomChanged?.Invoke(_zoom);
            if (centerChanged || zoomChanged) MapViewOnChange?.Invoke();
        }
    }
}
