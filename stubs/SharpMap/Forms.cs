// Stand-in for SharpMap.Forms (MapBox) and SharpMap.Forms.ToolBar (MapZoomToolStrip): a control
// that paints Map.GetMap(), reports mouse presses in world coordinates, pans (middle-button
// drag, or left drag with the Pan tool) and zooms with the wheel; and a tool strip with zoom,
// view history, pan and a scale box.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using NetTopologySuite.Geometries;

namespace SharpMap.Forms
{
    public class MapBox : Control
    {
        /// <summary>
        /// Only three tools exist in this stub; SharpMap's MapBox.Tools enum also has zoom, query
        /// and drawing tools.
        /// </summary>
        public enum Tools { None, Pan, QueryPolygon }

        public delegate void MouseEventHandler(Coordinate worldPos, MouseEventArgs imagePos);

        /// <summary>Raised on a mouse press with the world position under the mouse.</summary>
        public new event MouseEventHandler MouseDown;
        public event Map.MapZoomHandler MapZoomChanged;
        public event Map.MapCenterChangedHandler MapCenterChanged;

        private Map _map;
        private System.Drawing.Point _dragStart;

        public MapBox()
        {
            DoubleBuffered = true;
            Map = new Map();
        }

        public Map Map
        {
            get => _map;
            set
            {
                if (_map != null)
                {
                    _map.MapViewOnChange -= Invalidate;
                    _map.MapZoomChanged -= OnMapZoomChanged;
                    _map.MapCenterChanged -= OnMapCenterChanged;
                }
                _map = value;
                _map.MapViewOnChange += Invalidate;
                _map.MapZoomChanged += OnMapZoomChanged;
                _map.MapCenterChanged += OnMapCenterChanged;
                if (ClientSize.Width > 0 && ClientSize.Height > 0) _map.Size = ClientSize;
            }
        }

        public Tools ActiveTool { get; set; }
        /// <summary>
        /// This stub only stores the value and nothing here reads it; SharpMap's MapBox uses it to
        /// show rendering progress.
        /// </summary>
        public bool ShowProgressUpdate { get; set; }

        private void OnMapZoomChanged(double zoom) => MapZoomChanged?.Invoke(zoom);
        private void OnMapCenterChanged(Coordinate center) => MapCenterChanged?.Invoke(center);

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (ClientSize.Width > 0 && ClientSize.Height > 0) _map.Size = ClientSize;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (ClientSize.Width > 0 && ClientSize.Height > 0)
                using (var image = _map.GetMap())
                    e.Graphics.DrawImageUnscaled(image, 0, 0);
            base.OnPaint(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            _dragStart = e.Location;
            MouseDown?.Invoke(_map.ImageToWorld(e.Location), e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            bool pan = e.Button == MouseButtons.Middle || (e.Button == MouseButtons.Left && ActiveTool == Tools.Pan);
            if (pan && e.Location != _dragStart)
            {
                var from = _map.ImageToWorld(_dragStart);
                var to = _map.ImageToWorld(e.Location);
                var center = _map.Center;
                _map.Center = new Coordinate(center.X + from.X - to.X, center.Y + from.Y - to.Y);
            }
        }

        /// <summary>Halves or doubles the zoom, keeping the point under the mouse in place.</summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            double factor = e.Delta > 0 ? 0.5 : 2;
            var fixedPoint = _map.ImageToWorld(e.Location);
            var center = _map.Center;
            _map.SetView(new Coordinate(fixedPoint.X + (center.X - fixedPoint.X) * factor, fixedPoint.Y + (center.Y - fixedPoint.Y) * factor), _map.Zoom * factor);
        }
    }
}

namespace SharpMap.Forms.ToolBar
{
    /// <summary>
    /// Items: 0 zoom to extents, 1 separator, 2 zoom in, 3 zoom out, 4 separator, 5 previous view,
    /// 6 next view, 7 separator, 8 pan, 9 scale label, 10 scale box (type or pick 1:N).
    /// Disabled until MapControl is set. Texts are kept short, like icons, so the items a host adds stay in view.
    /// </summary>
    public class MapZoomToolStrip : ToolStrip
    {
        private static readonly int[] Scales = { 500, 1000, 2000, 5000, 10000, 25000, 50000, 100000, 250000, 500000, 1000000, 5000000 };
        private readonly ToolStripButton _pan = new ToolStripButton("✥") { CheckOnClick = true, ToolTipText = "Μετακίνηση" };
        private readonly ToolStripComboBox _scale = new ToolStripComboBox { AutoSize = false, Width = 70 };
        private readonly List<Envelope> _history = new List<Envelope>();
        private int _current = -1;
        private bool _updating;
        private MapBox _mapControl;

        public MapZoomToolStrip(IContainer container)
        {
            container?.Add(this);
            foreach (var scale in Scales) _scale.Items.Add(scale.ToString(CultureInfo.InvariantCulture));
            Items.AddRange(new ToolStripItem[]
            {
                new ToolStripButton("▣", null, (s, e) => _mapControl.Map.ZoomToExtents()) { ToolTipText = "Έκταση" },
                new ToolStripSeparator(),
                new ToolStripButton("+", null, (s, e) => _mapControl.Map.Zoom /= 2),
                new ToolStripButton("-", null, (s, e) => _mapControl.Map.Zoom *= 2),
                new ToolStripSeparator(),
                new ToolStripButton("<", null, (s, e) => GoTo(_current - 1)),
                new ToolStripButton(">", null, (s, e) => GoTo(_current + 1)),
                new ToolStripSeparator(),
                _pan,
                new ToolStripLabel("1:"),
                _scale
            });
            _pan.CheckedChanged += (s, e) => _mapControl.ActiveTool = _pan.Checked ? MapBox.Tools.Pan : MapBox.Tools.None;
            _scale.SelectedIndexChanged += (s, e) => ApplyScale();
            _scale.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) ApplyScale(); };
            Enabled = false;
        }

        public MapBox MapControl
        {
            get => _mapControl;
            set
            {
                if (_mapControl != null) _mapControl.Map.MapViewOnChange -= OnViewChanged;
                _mapControl = value;
                Enabled = value != null;
                _history.Clear();
                _current = -1;
                if (value == null) return;
                value.Map.MapViewOnChange += OnViewChanged;
                OnViewChanged();
            }
        }

        private void OnViewChanged()
        {
            if (_updating) return;
            var map = _mapControl.Map;
            _updating = true;
            _scale.Text = Math.Round(map.MapScale).ToString(CultureInfo.InvariantCulture);
            _updating = false;
            // A new view drops the "next" views, as in a browser history.
            _history.RemoveRange(_current + 1, _history.Count - _current - 1);
            _history.Add(map.Envelope);
            _current = _history.Count - 1;
        }

        private void GoTo(int index)
        {
            if (index < 0 || index >= _history.Count) return;
            _current = index;
            _updating = true;
            _mapControl.Map.ZoomToBox(_history[index]);
            _scale.Text = Math.Round(_mapControl.Map.MapScale).ToString(CultureInfo.InvariantCulture);
            _updating = false;
        }

        private void ApplyScale()
        {
            if (_updating || !double.TryParse(_scale.Text, NumberStyles.Number, CultureInfo.InvariantCulture, out var scale) || scale <= 0) return;
            var map = _mapControl.Map;
            map.Zoom = map.Zoom * scale / map.MapScale;
        }
    }
}
