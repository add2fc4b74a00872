/*
 * Supplies tile image bytes to BruTile, reading a byte cache first and downloading from the URI
 * built by an IRequest on a miss. Null constructor arguments are replaced with MyNullRequest,
 * MyNullCache or a WebRequest.Create factory. With the null cache every call reaches the network,
 * and the null request throws, so a real IRequest is needed to fetch any tile.
 */
namespace Sydevex.UrlTemplateTiles
{
    using System;
    using System.IO;
    using System.Net;
    using BruTile;
    using BruTile.Cache;
    using BruTile.Web;

    internal class MyWebTileProvider : ITileProvider
    {
        private readonly ITileCache<byte[]> _persistentCache;
        private readonly IRequest _request;
        private readonly Func<Uri, HttpWebRequest> _webRequestFactory;

        public MyWebTileProvider(IRequest request = null, ITileCache<byte[]> persistentCache = null, Func<Uri, HttpWebRequest> webRequestFactory = null)
        {
            _request = request ?? new MyNullRequest();
            _persistentCache = persistentCache ?? new MyNullCache();

            _webRequestFactory = webRequestFactory ?? ((uri) =>
            {
                return (HttpWebRequest)WebRequest.Create(uri);
            });
        }
        public Byte[] GetTile(TileInfo tileInfo)
        {
            Byte[] bytes = _persistentCache.Find(tileInfo.Index);
            // A null from Find means a miss and goes to the network.
            if (bytes == null)
            {
                bytes = MyRequestHelper.FetchImage(_webRequestFactory(_request.GetUri(tileInfo)));
                // Only non-null results are cached, so a failed fetch is tried again on the next
                // request for that index.
                if (bytes != null) _persistentCache.Add(tileInfo.Index, bytes);
            }
            return bytes;
        }
    }

    internal class MyNullRequest : IRequest
    {
        internal MyNullRequest() { }

        public Uri GetUri(TileInfo info)
        {
            // this is not really used. It is only needed to instantiate a providerTile    
            throw new NotImplementedException("NullRequest is a placeholder in order to instantiate tile providers.");
        }
    }

    internal class MyNullCache : ITileCache<byte[]>
    {
        public void Add(TileIndex index, Byte[] image) { }
        public void Remove(TileIndex index)
        {
        }

        public byte[] Find(TileIndex index)
        {
            return null;
        }
    }
}
