/*
 * Shows a property's map data in a SharpMap view and keeps it in step with a PROP object:
 * shapefile, DXF and KML layers read from stored file names, GPS pins, a polygon drawn by mouse
 * clicks, and the current view extent. All stored coordinates are in EGSA87 (SRID 2100). Choosing
 * an XYZ background switches every layer to an EGSA-to-Google-Mercator transformation, while a
 * custom or empty background drops it. Click handlers turn screen positions back into EGSA before
 * saving. Each zoom or pan writes the visible extent back to PROP as an EGSA polygon.
 * LoadMapObjectsFromProp rebuilds the view in a fixed order: files, then pins, then polygon, then
 * zoom.
 */
using ProjNet.CoordinateSystems.Transformations;
using NetTopologySuite.Geometries;
using SharpMap.Data.Providers;
using SharpMap.Forms;
using SharpMap.Layers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity.Spatial;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using KtimaStatement.Classes;
using SharpMap.Converters.WellKnownText;
using Polygon = NetTopologySuite.Geometries.Polygon;
using KtimaStatement.Properties;

namespace KtimaStatement.LayerClasses
{
    /// <summary>
    /// Map control whose layers, pins and polygon vertex list mirror the data held in the PROP
    /// passed to the constructor.
    /// </summary>
    public class MyMapBox : MapBox
    {
        /// <summary>
        /// Holds the most recently created pin layer; each pin is its own layer in Map.Layers.
        /// </summary>
        private PinLayer _pinLayer;
        /// <summary>
        /// The PROP is both the source for reloads and the sink for new pins, polygon shapes, file
        /// names and the view extent.
        /// </summary>
        private readonly PROP _prop;
        /// <summary>
        /// Stores globally the transformation applied to layers, when they are a background group or active
        /// if null then there is NO transformation meaning layers are in egsa87
        /// </summary>
        private ICoordinateTransformation _globalTranformation;
        /// <summary>
        /// Stores globally the transformation applied to layers coordinate upon saving to db
        /// </summary>
        private ICoordinateTransformation _globalReverseTranformation;
        /// <summary>
        /// Point factory for pin geometries; each pin is built from EGSA coordinates and drawn
        /// through the layer's transformation.
        /// </summary>
        private readonly GeometryFactory _factory = new GeometryFactory(new PrecisionModel(), BACKGROUND_SRID);
        /// <summary>
        /// Polygon vertices in EGSA, kept open (the first point is not repeated at the end). The
        /// click handler and AddPolygonFromProp fill it, the CSV export reads it, and
        /// RemoveLayersFromMap clears it for polygon-related layer names.
        /// </summary>
        private List<Coordinate> _polygonCoordinates = new List<Coordinate>();

        /// <summary>
        /// SRID tag used for geometries meant for the Google Mercator display; 900913 is the code
        /// commonly used for the spherical Mercator of XYZ tile sets.
        /// </summary>
        private const int BACKGROUND_SRID = 900913;
        /// <summary>
        /// SRID tag given to geometries written back to PROP, which are kept in EGSA87.
        /// </summary>
        private const int EGSA_SRID = 2100;
        /// <summary>
        /// The NetTopologySuite Envelope constructor takes x1, x2, y1, y2 and orders each pair
        /// itself. This box in background units is both the start view and the maximum extent.
        /// </summary>
        private static readonly Envelope backgroundEnvelope = new Envelope(3709894.45577434, 1572721.81533749, 5193169.98969432,4038784.76785252);

        /// <summary>
        /// Constructor. For initializing the class
        /// </summary>
        public MyMapBox(PROP prop)
        {
            _prop = prop;
            // The start view is set in Mercator units, so the transformation below has to be
            // active from the start as well.
            Map.ZoomToBox(backgroundEnvelope);

            // By default layer data is treated as EGSA and drawn in Google Mercator, which matches
            // an XYZ background before any background event arrives.
            _globalTranformation = Transformations.GetInstance.Egsa2GoogleMercator;
            _globalReverseTranformation = Transformations.GetInstance.GoogleMercator2Egsa;
            Map.MaximumExtents = backgroundEnvelope;
            ShowProgressUpdate = true;
            Name = "map";

            // Layer list change events are switched on for Map.Layers; the background list handler
            // is attached separately below.
            Map.Layers.RaiseListChangedEvents = true;

            // Pan and zoom both end in ZoomChanged, so PROP always holds the latest visible
            // extent.
            MouseDown += _mapBox_MouseDown;
            MapZoomChanged += _mapBox_ZoomChanged;
            MapCenterChanged += _mapBox_MapCenterChanged;
            Map.BackgroundLayer.ListChanged += BackgroundLayer_ListChanged;
        }

        private void _mapBox_MapCenterChanged(Coordinate coo)
        {
            ZoomChanged();
        }

        private void _mapBox_ZoomChanged(double zoom)
        {
            ZoomChanged();
        }

        /// <summary>
        /// Handle Map Mouse clicks, within this class only
        /// </summary>
        private void _mapBox_MouseDown(Coordinate worldPos, MouseEventArgs imagePos)
        {
            // The middle button turns off the active tool, and the left button turns on polygon
            // querying. Other buttons leave the tool as it is.
            if (imagePos.Button == MouseButtons.Middle)
            {
                ActiveTool = Tools.None;
            }
            if (imagePos.Button == MouseButtons.Left)
            {
                ActiveTool = Tools.QueryPolygon;
            }
        }

        /// <summary>
        /// Creates a pin inside the map with corresponding coordinates
        /// </summary>
        internal void MouseAddPinCoordinateClickHandler(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // ImageToWorld gives map units, which are Mercator while a transformation is
                // active.
                var worldPos = Map.ImageToWorld(e.Location);
                if (_globalTranformation != null)
                {
                    // Converts to EGSA so the GPS entry below is stored in EGSA. The pin layer
                    // then draws it through the global transformation.
                    worldPos = Transformations.GetInstance.GoogleMercator2Egsa.MathTransform.Transform(worldPos);
                }
                AddPinFromCoordinates(worldPos, LayerNames.PIN);
                // Each left click adds one GPS entry to PROP; AddPinFromProp later redraws all of
                // them.
                _prop.GPS.Add(new GPS(_prop, worldPos.X, worldPos.Y));
                Refresh();
            }
        }

        internal void MouseAddPolygonCoordinateClickhandler(object sender, MouseEventArgs e)
        {
            switch (e.Button)
            {
                case MouseButtons.Left:
                    // Same conversion as the pin handler: vertices are always kept in EGSA.
                    var worldPos = Map.ImageToWorld(e.Location);
                    if (_globalTranformation != null)
                    {
                        worldPos = Transformations.GetInstance.GoogleMercator2Egsa.MathTransform.Transform(worldPos);
                    }
                    AddPinFromCoordinates(worldPos, LayerNames.POLYGON_PIN);
                    // Left click appends a vertex and draws a POLYGON_PIN for it.
                    _polygonCoordinates.Add(worldPos);
                    break;

                case MouseButtons.Right:
                    if (_polygonCoordinates.Count != 0)
                    {
                        // Right click undoes the last vertex and its pin; with no vertices it does
                        // nothing.
                        _polygonCoordinates.RemoveAt(_polygonCoordinates.Count - 1);
                        RemoveLastPlacedPolygonPin();
                    }
                    break;
            }
            // Every earlier POLYGON layer is removed before the shape is rebuilt from the current
            // vertex list. This runs for any button, not only left and right.
            var polygonList =  Map.Layers.ToList().FindAll(l => l.LayerName.Equals(LayerNames.POLYGON.ToString()));
            foreach (var polygon in polygonList)
            {
                Map.Layers.Remove(polygon);
            }
            // Returns null while fewer than three vertices remain. In that case no layer is added,
            // and PROP receives a null layer.
            var polygonLayer = GetPolygonLayerFromCoordinates(_polygonCoordinates, LayerNames.POLYGON);
            if (polygonLayer != null)
            {
                Map.Layers.Add(polygonLayer);
            }
            // Every click saves the current shape to PROP, tagged with the EGSA SRID.
            _prop.SaveLayerAsPolygonShape(polygonLayer, EGSA_SRID);
            Refresh();
        }

        /// <summary>
        /// Handles changes of the background layer list. An XYZ background uses the Google Mercator transformation,
        /// a custom background or an empty list uses no transformation, meaning layers are in egsa87.
        /// When the transformation changes, the current view is transformed accordingly.
        /// </summary>
        private void BackgroundLayer_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Only single additions and deletions are handled; other change kinds leave the
            // transformation unchanged.
            if (e.ListChangedType == ListChangedType.ItemAdded || e.ListChangedType == ListChangedType.ItemDeleted)
            {
                var layers = sender as LayerCollection;
                var layer = layers.FirstOrDefault() as Layer;
                // Background layers must be named after a BackgroundLayers member, matched without
                // regard to case; any other name throws here. An empty list is the NONE background.
                var layerName = layer == null ? BackgroundLayers.NONE : (BackgroundLayers)Enum.Parse(typeof(BackgroundLayers), layer.LayerName, true);

                // The old transformation is kept so the view is re-projected only when the mode
                // actually changes.
                var oldTransform = _globalTranformation;
                // The direction is chosen from the state before the switch. Without a
                // transformation the view is in EGSA and must go to Mercator; with one it must go
                // back to EGSA. For example, going from NONE to XYZ picks Egsa2GoogleMercator.
                var newTransform = _globalTranformation == null
                    ? Transformations.GetInstance.Egsa2GoogleMercator
                    : Transformations.GetInstance.GoogleMercator2Egsa;
                // Any background name not listed here keeps the previous transformation.
                switch (layerName)
                {
                    case BackgroundLayers.XYZ:
                        _globalTranformation = Transformations.GetInstance.Egsa2GoogleMercator;
                        _globalReverseTranformation = Transformations.GetInstance.GoogleMercator2Egsa;
                        break;

                    case BackgroundLayers.CUSTOM:
                    case BackgroundLayers.NONE:
                        _globalTranformation = null;
                        _globalReverseTranformation = null;
                        break;
                }

                // Every layer already in Map.Layers gets the new pair, so all layers stay in the
                // same display system.
                foreach (Layer l in Map.Layers)
                {
                    l.CoordinateTransformation = _globalTranformation;
                    l.ReverseCoordinateTransformation = _globalReverseTranformation;
                }

                // This compares references. Adding another XYZ background while one is active
                // keeps the same instance, so the view is not moved.
                if (_globalTranformation != oldTransform)
                {
                    var oldEnvelope = Map.Envelope;
                    // Only the two corners are transformed, so the new view is the box spanned by
                    // the transformed lower-left and upper-right points.
                    var cooMin = newTransform.MathTransform.Transform(oldEnvelope.Min());
                    var cooMax = newTransform.MathTransform.Transform(oldEnvelope.Max());

                    Envelope newEnvelope = new Envelope(cooMin, cooMax);

                    Map.ZoomToBox(newEnvelope);
                }
            }
        }

        private void ZoomChanged()
        {
            var envelope = Map.Envelope;

            // Five points make a closed ring: the fifth repeats the first, as a polygon ring
            // needs.
            var points = new Coordinate[]
            {
                new Coordinate(envelope.MinX, envelope.MinY),
                new Coordinate(envelope.MinX, envelope.MaxY),
                new Coordinate(envelope.MaxX, envelope.MaxY),
                new Coordinate(envelope.MaxX, envelope.MinY),
                new Coordinate(envelope.MinX, envelope.MinY)
            };
            if (_globalTranformation != null)
            {
                // The corners are converted back to EGSA, so the stored extent is always in EGSA
                // whatever the display system. Both transformation fields are always set or
                // cleared together.
                points = points.ToList().Select(x => _globalReverseTranformation.MathTransform.Transform(x)).ToArray();
            }
            // Any failure while building or converting the polygon is swallowed, and PROP keeps
            // the extent it already had.
            try
            {
                var polygon = new GeometryFactory().CreatePolygon(points);
                _prop.zoomEnvelope = DbGeometry.PolygonFromText(polygon.AsText(), EGSA_SRID);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Adds a vector layer inside the map from the existing filename
        /// </summary>
        private VectorLayer AddLayerFromFile(string filename)
        {
            VectorLayer vectorLayer = null;

            // A missing file, or a null name, returns null and leaves the map unchanged.
            if (File.Exists(filename))
            {
                try
                {
                    var extension = Path.GetExtension(filename);

                    // The extension is matched exactly as written, so for example ".SHP" falls to
                    // the default case and throws.
                    switch (extension)
                    {
                        case ".shp":
                            vectorLayer = new ShapeLayer(new ShapeFile(filename));
                            break;

                        case ".dxf":
                            DxfFile file = new DxfFile(filename, Map);
                            vectorLayer = file.GetGeometryLayer();
                            break;

                        case ".kml":
                        case ".kmz":
                            vectorLayer = KmlManager.GetLayerFromKmlKmz(filename);
                            break;

                        default:
                            throw new NotImplementedException("Layer name not supported");
                    }

                    if (vectorLayer != null)
                    {
                        // Opening the source and reading feature 0 makes any read error show up
                        // here. CreateLayerDialog reports a NullReferenceException from this point
                        // as "no objects found".
                        vectorLayer.DataSource.Open();
                        vectorLayer.DataSource.GetFeature(0);
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }

                if (vectorLayer != null)
                {
                    LayerNames layerName;
                    // When the layer name is a LayerNames member, layers of that name are removed
                    // first, so loading a second file of a kind replaces the first. ShapeLayer is
                    // always named SHAPE for this reason.
                    if (Enum.TryParse(vectorLayer.LayerName, out layerName))
                    {
                        RemoveLayersFromMap(layerName);
                    }

                    // The new layer joins the current display mode.
                    vectorLayer.CoordinateTransformation = _globalTranformation;
                    vectorLayer.ReverseCoordinateTransformation = _globalReverseTranformation;

                    Map.Layers.Add(vectorLayer);
                    Refresh();
                }
            }
            return vectorLayer;
        }

        /// <summary>
        /// Adds a pin inside the map, based on both coordinate system
        /// </summary>
        private VectorLayer AddPinFromCoordinates(Coordinate c, LayerNames name)
        {
            // c must be in EGSA; the layer's transformation moves it into display units.
            var provider = new GeometryProvider(_factory.CreatePoint(c));

            // A new layer is made for each pin; nothing is reused.
            _pinLayer = new PinLayer(name.ToString(), provider, _globalTranformation, _globalReverseTranformation);

            Map.Layers.Add(_pinLayer);
            return _pinLayer;
        }

        /// <summary>
        /// Adds Polygon Layer from saved polygon coordinates
        /// </summary>
        private void AddPolygonFromProp()
        {
            if (_prop.shape != null)
            {
                // The polygon and vertex pins already drawn are replaced, as AddPinFromProp
                // replaces the pins.
                RemoveLayersFromMap(LayerNames.POLYGON_PIN);
                RemoveLayersFromMap(LayerNames.POLYGON);
                // The shape from PROP is read back through its WKT text.
                var polygon = GeometryFromWKT.Parse(_prop.shape.AsText()) as Polygon;
                _polygonCoordinates= new List<Coordinate>(polygon.Coordinates);
                if (_polygonCoordinates.Count != 0)
                {
                    // The ring's last point repeats the first, so it is dropped to match the open
                    // vertex list the click handler keeps.
                    _polygonCoordinates.RemoveAt(_polygonCoordinates.Count - 1);
                }
                foreach (var c in _polygonCoordinates)
                {
                    // One vertex pin is drawn per remaining point, as if each had been clicked.
                    AddPinFromCoordinates(c,LayerNames.POLYGON_PIN);
                }
                var layer = GetPolygonLayerFromCoordinates(_polygonCoordinates, LayerNames.POLYGON);
                if (layer != null)
                {
                    layer.CoordinateTransformation = _globalTranformation;
                    layer.ReverseCoordinateTransformation = _globalReverseTranformation;

                    Map.Layers.Add(layer);
                }
            }            
        }

        /// <summary>
        /// Removes the last polygon pin that has as layer name the *polygon_pin*
        /// </summary>
        private bool RemoveLastPlacedPolygonPin()
        {
            // Pins are appended, so the last match is the most recently placed vertex.
            var pinToDelete = Map.Layers.LastOrDefault(l => l.LayerName == LayerNames.POLYGON_PIN.ToString());
            if (pinToDelete == null)
            {
                return false; // nothing found
            }
            // true if pin is found, false if the pin doesnt exist
            return Map.Layers.Remove(pinToDelete);
        }

        /// <summary>
        /// Regulary removes all layers of this type and then clears the polygon coordinates list
        /// </summary>
        private void RemoveLayersFromMap(LayerNames layerName)
        {
            // A snapshot of the list is filtered so removing layers does not change the collection
            // being searched.
            Map.Layers.ToList().FindAll(l => l.LayerName == layerName.ToString()).ForEach(x => Map.Layers.Remove(x));
           
            // Removing any polygon-related layer also drops the vertex list, so later clicks start
            // a new polygon.
            if (layerName == LayerNames.POLYGON_PIN || layerName == LayerNames.POLYGON || layerName==LayerNames.KML_KMZ_ELEMENT)
            {
                _polygonCoordinates.Clear();
            }
        }

        /// <summary>
        /// Removes layers from Map.Layers by a background name; unlike the LayerNames overload, it
        /// leaves the vertex list alone.
        /// </summary>
        private void RemoveLayersFromMap(BackgroundLayers layerName)
        {
            Map.Layers.ToList().FindAll(l => l.LayerName == layerName.ToString()).ForEach(x => Map.Layers.Remove(x));
        }

        /// <summary>
        /// Gets Polygon Layer from coordinates, closing the loop temporarily while building the polygon
        /// </summary>
        private VectorLayer GetPolygonLayerFromCoordinates(List<Coordinate> coordinates,LayerNames name)
        {
            VectorLayer polygonLayer = null;
            // With fewer than three vertices no polygon can be formed, so null is returned.
            if (coordinates.Count >= 3)
            {
                // Appends the first point to close the ring, for example three vertices become
                // four ring points. It is removed again below, so the caller's list comes back
                // unchanged.
                coordinates.Add(coordinates.ElementAt(0));
                var polyCollection = new List<Geometry>();
                GeometryFactory geometryFactory = new GeometryFactory(new PrecisionModel(), BACKGROUND_SRID);
                polyCollection.Add(geometryFactory.CreatePolygon(coordinates.ToArray()));

                // The layer carries one polygon and gets the hatched blue style.
                polygonLayer = new VectorLayer(name.ToString()) {DataSource = new GeometryProvider(polyCollection)};
                AddPolygonStyle(polygonLayer, Color.Blue, Brushes.Blue);

                polygonLayer.CoordinateTransformation = _globalTranformation;
                polygonLayer.ReverseCoordinateTransformation = _globalReverseTranformation;

                coordinates.RemoveAt(coordinates.Count - 1);
            }
            return polygonLayer;
        }

        /// <summary>
        /// General polygon style for polygon layers
        /// </summary>
        private static void AddPolygonStyle(VectorLayer layer, Color fillColor, Brush penBrush, Image symbol = null)
        {
            if (layer != null)
            {
                // Diagonal hatch in the fill colour over a transparent ground, with a 3-pixel
                // outline; the symbol is set only when one is given.
                layer.Style.Fill = new HatchBrush(HatchStyle.LightUpwardDiagonal, fillColor, Color.Transparent);
                layer.Style.Outline = new Pen(penBrush, 3f);
                layer.Style.EnableOutline = true;
                if (symbol != null)
                {
                    layer.Style.Symbol = symbol;
                }
            }
        }

        private void ZoomToEnvelope(Envelope envelope)
        {
            // Pads each side by 20% of the longer side. For example, a 100 by 40 box grows by 20
            // on every side to 140 by 80.
            var maxSide = envelope.Width > envelope.Height ? envelope.Width : envelope.Height;
            envelope.ExpandBy(maxSide * 0.2);
            Map.ZoomToBox(envelope);
            Refresh();
        }

        /// <summary>
        /// Zooms the map in extends in the loaded layers
        /// </summary>
        private void ZoomToLayersExtend()
        {
            Envelope extend=null;

            // A saved view extent from PROP takes priority; only without one is the union of all
            // layer extents used.
            if (_prop.zoomEnvelope == null)
            {
                foreach (Layer layer in Map.Layers)
                {
                    if (extend == null)
                    {
                        // The first layer's envelope becomes the running extent, and later layers
                        // widen it in place.
                        extend = layer.Envelope;
                    }
                    else
                    {
                        extend.ExpandToInclude(layer.Envelope);
                    }
                }

                if (extend != null)
                {
                    // Pads by one-fifth of the longer side, capped at 50 units. For example, 1000
                    // by 400 gives min(50, 200) = 50, and 100 by 50 gives 20.
                    var expandFactor = Math.Min(50, Math.Max(extend.Width / 5, extend.Height / 5));
                    extend.ExpandBy(expandFactor);
                    Map.ZoomToBox(extend);
                }
            }
            else
            {
                var polygon = GeometryFromWKT.Parse(_prop.zoomEnvelope.AsText()) as Polygon;
                if (_globalTranformation != null)
                {
                    // The saved extent is in EGSA, so each ring point is moved into display units
                    // and the bounding box is taken from the results.
                    List<Coordinate> coordinates = polygon.Coordinates.ToList().Select(x => _globalTranformation.MathTransform.Transform(x)).ToList();
                    var minX=coordinates.Min(x => x.X);
                    var minY = coordinates.Min(x => x.Y);
                    var maxX = coordinates.Max(x => x.X);
                    var maxY = coordinates.Max(x => x.Y);
                    // The arguments are in the x1, x2, y1, y2 order the Envelope constructor
                    // expects.
                    Map.ZoomToBox(new Envelope(minX,maxX,minY,maxY));
                }
                else Map.ZoomToBox(polygon.EnvelopeInternal);
            }
        }

        public void AddXyzBackground(TileLayer layer)
        {
            // The name must be XYZ so the background handler parses it and switches to the
            // Mercator transformation.
            layer.LayerName=BackgroundLayers.XYZ.ToString();
            // Only one background is kept: the old one is cleared before the new one is added, and
            // the addition fires the list handler.
            Map.BackgroundLayer.Clear(); 
            Map.BackgroundLayer.Add(layer);
            Refresh();

        }

        public void DeactivateBackgroundLayer()
        {
            Map.BackgroundLayer.Clear();
            Refresh();
        }

        #region public startup files

        /// <summary>
        /// Loads saved layer files, pins and polygon and zooms to extend
        /// </summary>
        public void LoadMapObjectsFromProp()
        {
            // Any exception stops the remaining steps and is shown as a file error; the finally
            // block still redraws.
            try
            {
                // Each stored file name goes through AddLayerFromFile, which skips names for files
                // that don't exist.
                AddLayerFromFile(_prop.shapefile);
                AddLayerFromFile(_prop.dxf_file);
                AddLayerFromFile(_prop.kml_file);

                AddPinFromProp();

                AddPolygonFromProp();

                // Zooming runs last so the computed extent covers the files, pins and polygon just
                // added.
                ZoomToLayersExtend();
            }
            catch (Exception e)
            {
                Messages.FileError(e.Message);
            }
            finally
            {
                Refresh();
            }
        }

        /// <summary>
        /// Deletes existing pin layer and adds all pins again from prop file
        /// </summary>
        public void AddPinFromProp()
        {
            // Existing pins are removed first, so calling this again does not draw them twice.
            Map.Layers.ToList()
                .FindAll(l => l.LayerName == LayerNames.PIN.ToString())
                .ForEach(l => Map.Layers.Remove(l));

            // GPS values are in EGSA, as the pin click handler stores them; null entries are
            // skipped.
            _prop.GPS.ToList()
                .Where(g => g != null)
                .ToList()
                .ForEach(g => AddPinFromCoordinates(new Coordinate(g.X, g.Y), LayerNames.PIN));
        }

        #endregion public startup files

        /// <summary>
        /// Clears all layer files stored in the PROP file and removes all layers from the map
        /// </summary>
        public void ResetMap()
        {
            // Removes layers by every known layer and background name; this also clears the vertex
            // list.
            foreach (var layerName in ((LayerNames[])Enum.GetValues(typeof(LayerNames))).ToList())
            {
                RemoveLayersFromMap(layerName);
            }
            foreach (var layerName in ((BackgroundLayers[]) Enum.GetValues(typeof(BackgroundLayers))).ToList())
            {
                RemoveLayersFromMap(layerName);
            }

            _polygonCoordinates.Clear();
            // Clears whatever is left in Map.Layers. Map.BackgroundLayer is a separate collection
            // and is not touched here.
            Map.Layers.Clear();
            Refresh();

            // Stored file names in PROP are reset only after the map is empty.
            _prop.ResetLayerFiles();
        }

        public void CreateLayerDialog(OpenFileDialog dialog)
        {
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                var filename = dialog.FileName;
                VectorLayer layer = null;
                try
                {
                    layer = AddLayerFromFile(filename);
                }
                catch (Exception ex)
                {
                    // A null reference during loading is reported with a fixed message; other
                    // errors show their own text.
                    if (ex is NullReferenceException)
                    {
                        Messages.FileError("Δεν βρέθηκαν αντικείμενα.");
                    }
                    else
                    {
                        Messages.FileError(ex.Message);
                    }
                }
                // The file name is stored in PROP only when a layer was actually created, and the
                // view zooms to it with padding.
                if (layer != null)
                {
                    _prop.StoreLayerFilename(filename);
                    ZoomToEnvelope(layer.Envelope);
                }
            }
        }

        public void CreateKmlLayerDialog(OpenFileDialog dialog)
        {
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                var filename = dialog.FileName;
                try
                {
                    // The KML layer is disposed when this block ends and is never added to the
                    // map. Its content goes to PROP and is redrawn from there.
                    using (var layer = KmlManager.GetLayerFromKmlKmz(filename))
                    {
                        // The transformation pair is set on the layer before it is handed to PROP.
                        layer.CoordinateTransformation = _globalTranformation;
                        layer.ReverseCoordinateTransformation = _globalReverseTranformation;

                        _prop.SaveLayerAsKmlShape(layer, EGSA_SRID);

                        // Pins and polygon are redrawn from PROP after saving, so the map shows
                        // what was stored.
                        AddPinFromProp();
                        AddPolygonFromProp();
                        // This runs inside the using block because the layer is disposed at its
                        // end.
                        ZoomToEnvelope(layer.Envelope);
                    }
                }
                catch (Exception ex)
                {
                    Messages.FileError(ex.Message);
                }
            }
        }

        public void AddBackgroundLayerFromFile(string filename)
        {
            // A null, empty or missing file name is ignored silently, with no message.
            if (!string.IsNullOrEmpty(filename) && File.Exists(filename))
            {
                try
                {
                    CustomGdalLayer background = new CustomGdalLayer(string.Empty, filename);
                    Map.BackgroundLayer.Clear();
                    Map.BackgroundLayer.Add(background);

                    Refresh();
                }
                catch
                {
                    // Any failure while creating or adding the background shows one generic error.
                    Messages.ErrorCreatingCustomBackground("");
                }
            }
        }

        public void SavePolygonCoordinatesToCsv()
        {
            // Exports the open vertex list in EGSA, without a closing point.
            SaveCoordinatesToCsv(_polygonCoordinates);
        }

        public void SaveDxfCoordinatesToCsv()
        {
            SaveCoordinatesToCsv(DxfFile.GetDxfCoordinates(_prop.dxf_file));
        }

        private void SaveCoordinatesToCsv(List<Coordinate> coordinates)
        {
            // A null or empty list shows a message and opens no dialog.
            if (coordinates != null && coordinates.Any())
            {
                using (var saveDialog = new SaveFileDialog
                {
                    Filter = "csv files (*.csv)|*.csv",
                    AddExtension = true,
                    RestoreDirectory = true
                })
                {
                    if (saveDialog.ShowDialog() == DialogResult.OK)
                    {
                        using (var writer = new StreamWriter(saveDialog.FileName))
                        {
                            int index = 0;
                            foreach (var coordinate in coordinates)
                            {
                                // Writes one line per point as a 1-based index, X and Y with three
                                // decimals, separated by semicolons, for example
                                // "1;412345.678;4201234.500". The decimal separator follows the
                                // current culture.
                                writer.WriteLine(++index +";" + coordinate.X.ToString("F3") + ";" +coordinate.Y.ToString("F3"));
                            }
                        }
                    }
                }
            }
            else
            {
                Messages.NoCoordinatesFoundForPrinting("");
            }
        }
    }

    /// <summary>
    /// Point layer for a single pin or polygon vertex, styled by its name and given the
    /// transformation pair it is drawn with.
    /// </summary>
    public class PinLayer : VectorLayer
    {
        public PinLayer(string layername, IProvider dataSource,
            ICoordinateTransformation Transformation,ICoordinateTransformation reverseTransformation) : base(layername, dataSource)
        {
            // PIN layers use the pin bitmap; POLYGON_PIN layers use 8-pixel blue points; any other
            // name keeps the default style.
            if (layername == LayerNames.PIN.ToString())
            {
                Style.Symbol = Resources.pin;
            }
            if (layername == LayerNames.POLYGON_PIN.ToString())
            {
                Style.PointColor = Brushes.Blue;
                Style.PointSize = 8;
            }
            CoordinateTransformation = Transformation;
            ReverseCoordinateTransformation = reverseTransformation;
        }
    }

    /// <summary>
    /// Vector layer for shapefiles, always named SHAPE so a newly loaded shapefile replaces the old
    /// one in AddLayerFromFile.
    /// </summary>
    public class ShapeLayer : VectorLayer
    {
        public ShapeLayer(IProvider dataSource)
            : base(LayerNames.SHAPE.ToString(), dataSource)
        {
            // Transparent fill with a 4-pixel magenta outline, so only the boundaries are drawn.
            Style.Fill = new SolidBrush(Color.Transparent);
            Style.Outline = new Pen(Color.Magenta, 4);
            Style.EnableOutline = true;
        }
    }
}
