/*
 * Creates a SharpMap GDAL tile-index raster layer named after the CUSTOM background, taking tile
 * paths from the index's LOCATION field, and records the user name and file path.
 */
using SharpMap.Layers;
namespace KtimaStatement.LayerClasses
{
    public class CustomGdalLayer : GdalTileIndexRasterLayer
    {

        private const string FIELDPATH = "LOCATION";

        public string FilePath { get; set; }
        public string UserName { get; set; }

        public CustomGdalLayer(string username, string filename) : base(BackgroundLayers.CUSTOM.ToString(), filename, FIELDPATH)
        {
            UserName = username;
            FilePath = filename;
        }

    }
}
