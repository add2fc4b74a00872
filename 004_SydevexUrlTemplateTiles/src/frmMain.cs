/*
 * Hosts a SharpMap MapBox inside a panel and shows one background tile layer at a time, zoomed to
 * a fixed envelope. At start it builds a layer from a quadkey URL template. After that, the
 * embedded UrlManagerControl's load button, or the management dialog opened by the button,
 * replaces that layer. Each replacement clears the background layers, adds the new one and zooms
 * again.
 */
using System;
using System.Windows.Forms;
using BruTile;
using BruTile.PreDefined;
using BruTile.Web;
using NetTopologySuite.Geometries;
using SharpMap;
using SharpMap.Forms;
using SharpMap.Layers;

namespace Sydevex.UrlTemplateTiles
{
    internal partial class frmMain : Form
    {
        private MapBox _mapBox;
        private static readonly Uri _uri = new Uri("http://b.tile.openstreetmap.org");
        /// <summary>
        /// Fixed extent used both for ZoomToBox and as MaximumExtents, so every layer change shows
        /// the same area.
        /// </summary>
        static private Envelope backgroundEnvelope = new Envelope(
            3.709894455774339E+006, // x1
            1.5727218153374903E+006, // x2
            5.19316998969432E+006, // y1
            4.0387847678525187E+006  // y2
            );



        public frmMain()
        {
            InitializeComponent();

            // The MapBox is added to the form and then reparented into pnlMap, so Dock.Fill fills
            // the panel rather than the form.
            _mapBox = new MapBox();
            Controls.Add(_mapBox);
            _mapBox.Parent = pnlMap;
            _mapBox.Dock = DockStyle.Fill;
            _mapBox.ShowProgressUpdate = true;

            try
            {
                // Any failure building or showing the start layer is reported in a message box,
                // and the constructor still goes on to subscribe AddLayer.
                TileLayer layer = 
                    AlaCarteTileFactory.Create(new UrlEntry("Bing", "http://t0.tiles.virtualearth.net/tiles/a{quadkey}.jpeg?g=517&token="));

                AddBackgroundLayer(layer);
                Zoom();
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }
            urlManager.LoadButtonClick += AddLayer;
        }

        public void AddLayer(object sender, EventArgs args)
        {
            // Relies on the control setting SelectedTemplate before it raises LoadButtonClick; the
            // event args are not read.
            AddBackgroundLayer(urlManager.SelectedTemplate);
            Zoom();
        }

        public void AddOpenStreetMapBackground()
        {
            TileLayer layer = new TileLayer(new TileSource(
                new WebTileProvider(new TmsRequest(_uri, "png", null)),
                new SphericalMercatorInvertedWorldSchema()), "OSM");
            AddBackgroundLayer(layer);
            Zoom();
            Refresh();
        }

        private void AddBackgroundLayer(TileLayer layer)
        {
            // Clearing first keeps a single background layer on the map.
            _mapBox.Map.BackgroundLayer.Clear();
            _mapBox.Map.BackgroundLayer.Add(layer);
            _mapBox.Refresh();
        }

        private void Zoom()
        {
            _mapBox.Map.ZoomToBox(backgroundEnvelope);
            _mapBox.Map.MaximumExtents = backgroundEnvelope;
            _mapBox.Refresh();
        }

        private void btnUrlManagement_Click(object sender, EventArgs e)
        {
            // The map changes only on OK with a non-null layer. The dialog is disposed after its
            // layer is read.
            frmUrlManagement frmManage = new frmUrlManagement();
            DialogResult result = frmManage.ShowDialog();
            if(result == DialogResult.OK && frmManage.SelectedLayer != null)
            {
                AddBackgroundLayer(frmManage.SelectedLayer);
                Zoom();
            }
            frmManage.Dispose();
        }
    }
}
