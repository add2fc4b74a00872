/*
 * Shared helpers for the tile tests: a base class that sets the save file aside around each test
 * and finds and operates controls by name, and a local HTTP server that records requests. xUnit
 * builds a fresh test-class instance per test and disposes it afterwards, so the base constructor
 * and Dispose bracket every test.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Tests.UrlTemplateTiles
{
    /// <summary>
    /// Keeps the user's urlSaveFile.txt (the temp-folder list the forms share) out of the tests'
    /// way: moved aside before each test, put back after.
    /// </summary>
    public abstract class SaveFileTest : IDisposable
    {
        protected static readonly string SaveFile = Path.Combine(Path.GetTempPath(), "urlSaveFile.txt");
        private readonly string _kept = SaveFile + ".testkeep";

        protected SaveFileTest()
        {
            // Restores a copy left behind first, since File.Move below throws when its destination
            // already exists.
            if (File.Exists(_kept)) Dispose();  // left by a run that was killed
            // The user's own list is moved aside, so each test starts with no save file.
            if (File.Exists(SaveFile)) File.Move(SaveFile, _kept);
        }

        public virtual void Dispose()
        {
            // Deleting a missing file does not throw, so this also holds for tests that never
            // wrote one.
            File.Delete(SaveFile);
            if (File.Exists(_kept)) File.Move(_kept, SaveFile);
        }

        /// <summary>
        /// Searches all nested controls, and Single throws when the name matches none or several.
        /// </summary>
        protected static T Find<T>(Control owner, string name) where T : Control => (T)owner.Controls.Find(name, true).Single();

        /// <summary>
        /// PerformClick only clicks a button that can be selected, which needs a shown form, so
        /// tests call Show first.
        /// </summary>
        protected static void Click(Control owner, string button) => Find<Button>(owner, button).PerformClick();

        protected static void Type(Control owner, string textBox, string text) => Find<TextBox>(owner, textBox).Text = text;

        protected static void SelectRow(Control owner, int row)
        {
            var grid = Find<DataGridView>(owner, "gridUrlTemplate");
            grid.ClearSelection();
            // Clearing first leaves only the given row selected, whatever the grid had selected by
            // itself.
            grid.Rows[row].Selected = true;
        }

        /// <summary>Renders the layer on a 256 px map showing only the inside of tile x=1, y=1, z=2.</summary>
        protected static void DrawTile1x1z2(SharpMap.Layers.ILayer layer)
        {
            var map = new SharpMap.Map(new Size(256, 256));
            map.BackgroundLayer.Add(layer);
            // The box is 10018754 units on each side, so 256 px gives about 39136 units per pixel,
            // a quarter of the world's width per 256 px tile, which is the scale of level 2.
            map.ZoomToBox(new NetTopologySuite.Geometries.Envelope(-10017754, -1000, 1000, 10017754));
            // Rendering fetches the tiles; the image itself is not needed.
            map.GetMap().Dispose();
        }
    }

    /// <summary>A throwaway tile server on 127.0.0.1 that records requests and answers with a small PNG (or text).</summary>
    public sealed class TileServer : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        public readonly List<HttpListenerRequest> Requests = new List<HttpListenerRequest>();
        public readonly string Url;
        public bool AnswerText;

        public TileServer()
        {
            // Binding to port 0 lets the system pick a free port, which is read and then released
            // for the HTTP listener.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Url = "http://127.0.0.1:" + port + "/";
            _listener.Prefixes.Add(Url);
            _listener.Start();
            // Serves in the background, so tests can request tiles from their own thread.
            Task.Run(Serve);
        }

        /// <summary>
        /// Tests compare downloaded bytes with a fresh call, which must encode the same colour the
        /// same way.
        /// </summary>
        public static byte[] Png(Color color)
        {
            using (var bitmap = new Bitmap(8, 8))
            using (var stream = new MemoryStream())
            {
                using (var g = Graphics.FromImage(bitmap)) g.Clear(color);
                bitmap.Save(stream, ImageFormat.Png);
                return stream.ToArray();
            }
        }

        private async Task Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                // Once the listener is closed the pending wait throws, which ends the loop.
                try { context = await _listener.GetContextAsync(); }
                catch (Exception) { return; }
                lock (Requests) Requests.Add(context.Request);
                // AnswerText is read per request, so switching it affects the next request; the
                // text body is not an image.
                var body = AnswerText ? new byte[] { 110, 111 } : Png(Color.SeaGreen);
                context.Response.ContentType = AnswerText ? "text/plain" : "image/png";
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        public void Dispose() => _listener.Close();
    }
}
