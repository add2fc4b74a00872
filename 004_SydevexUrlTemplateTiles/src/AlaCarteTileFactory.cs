/*
 * Chooses a request type from the entry's template and wraps it in a tile layer that uses a
 * spherical Mercator inverted schema. Google detection runs before Bing, and anything else falls
 * to the generic x/y/z request. A template matching none of them throws UriFormatException from
 * the request constructor.
 */
using System.Net;
using BruTile.Web;
using BruTile.PreDefined;

namespace Sydevex.UrlTemplateTiles
{
    public sealed class AlaCarteTileFactory
    {
        public static TemplateTileLayer Create(UrlEntry entry)
        {
            if (AlaCarteGoogleRequest.IsGoogleTemplate(entry.Template))
            {
                return GetGoogleTile(entry);
            }

            if (AlaCarteBingRequest.IsBingTemplate(entry.Template))
            {
                return GetBingTile(entry);
            }

            return GetGenericTile(entry);
        }

        private static TemplateTileLayer GetGoogleTile(UrlEntry entry)
        {
            // The Google provider gets a request factory that adds the user agent and referer to
            // each tile download.
            return GetLayer(new MyWebTileProvider(new AlaCarteGoogleRequest(entry.Template),
                null, uri =>
                {
                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(uri);
                    request.UserAgent = AlaCarteGoogleRequest.USER_AGENT;
                    request.Referer = AlaCarteGoogleRequest.REFERER;
                    return request;
                }), entry.Name, entry.Template);
        }

        private static TemplateTileLayer GetBingTile(UrlEntry entry)
        {
            return GetLayer(new WebTileProvider(new AlaCarteBingRequest(entry.Template)), entry.Name, entry.Template);
        }

        private static TemplateTileLayer GetGenericTile(UrlEntry entry)
        {
            return GetLayer(new WebTileProvider(new AlaCarteRequest(entry.Template)), entry.Name, entry.Template);
        }

        private static TemplateTileLayer GetLayer(BruTile.ITileProvider provider, string layerName, string templateUsed)
        {
            // The layer keeps the user's raw template, not the rewritten format string.
            return new TemplateTileLayer(templateUsed, new BruTile.TileSource(provider, new SphericalMercatorInvertedWorldSchema()), layerName);
        }
    }
}
