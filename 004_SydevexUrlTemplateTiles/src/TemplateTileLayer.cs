/*
 * A SharpMap tile layer that also remembers the URL template it was built from. Each constructor
 * forwards its other arguments to the matching base constructor, then stores the template.
 */
using System.Drawing;
using System.Drawing.Imaging;
using BruTile;
using BruTile.Cache;
using SharpMap.Layers;

namespace Sydevex.UrlTemplateTiles
{
    public class TemplateTileLayer : TileLayer
    {
        /// <summary>
        /// Assigning it changes only this string; the tile source given to the base is not rebuilt.
        /// </summary>
        public string Template { get; set; }

        /// <summary>
        /// The overload the factory uses.
        /// </summary>
        internal TemplateTileLayer(string template, ITileSource tileSource, string layerName) : base(tileSource, layerName)
        {
            Template = template;
        }

        internal TemplateTileLayer(string template, ITileSource tileSource, string layerName, Color transparentColor,
            bool showErrorInTile) : base(tileSource, layerName, transparentColor, showErrorInTile)
        {
            Template = template;
        }

        /// <summary>
        /// Adds a cache directory for downloaded tiles.
        /// </summary>
        internal TemplateTileLayer(string template, ITileSource tileSource, string layerName, Color transparentColor,
            bool showErrorInTile, string fileCacheDir) : base(tileSource, layerName, transparentColor, showErrorInTile, fileCacheDir)
        {
            Template = template;
        }

        /// <summary>
        /// Takes an existing file cache and image format.
        /// </summary>
        internal TemplateTileLayer(string template, ITileSource tileSource, string layerName, Color transparentColor,
            bool showErrorInTile, FileCache fileCache, ImageFormat imgFormat) : base(tileSource, layerName, transparentColor, showErrorInTile, fileCache, imgFormat)
        {
            Template = template;
        }
    }
}
