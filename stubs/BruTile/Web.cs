// Stand-in for BruTile.Web (tile requests and the downloading tile provider) and
// BruTile.Cache (tile caches): only the members 004_SydevexUrlTemplateTiles calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;

namespace BruTile.Web
{
    /// <summary>Builds the address of one tile.</summary>
    public interface IRequest
    {
        Uri GetUri(TileInfo info);
    }

    /// <summary>TMS-style addresses: {base}/{level}/{col}/{row}.{format}[?custom parameters].</summary>
    public class TmsRequest : IRequest
    {
        private readonly Uri _baseUrl;
        private readonly string _imageFormat;
        private readonly Dictionary<string, string> _customParameters;

        public TmsRequest(Uri baseUrl, string imageFormat, Dictionary<string, string> customParameters = null)
        {
            _baseUrl = baseUrl;
            _imageFormat = imageFormat;
            _customParameters = customParameters;
        }

        public Uri GetUri(TileInfo info)
        {
            var i = info.Index;
            var url = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}/{1}/{2}/{3}.{4}",
                _baseUrl.ToString().TrimEnd('/'), i.Level, i.Col, i.Row, _imageFormat);
            if (_customParameters != null && _customParameters.Count > 0)
                url += "?" + string.Join("&", _customParameters.Select(p => Uri.EscapeDataString(p.Key) + "=" + Uri.EscapeDataString(p.Value)));
            return new Uri(url);
        }
    }

    /// <summary>Downloads each tile from the address its request gives.</summary>
    public class WebTileProvider : ITileProvider
    {
        private readonly IRequest _request;

        public WebTileProvider(IRequest request)
        {
            _request = request;
        }

        public byte[] GetTile(TileInfo tileInfo)
        {
            var request = (HttpWebRequest)WebRequest.Create(_request.GetUri(tileInfo));
            using (var response = request.GetResponse())
            using (var stream = response.GetResponseStream())
            using (var memory = new MemoryStream())
            {
                if (response.ContentType == null || !response.ContentType.StartsWith("image", StringComparison.OrdinalIgnoreCase))
                    throw new WebException("Not an image: " + response.ContentType + " from " + request.RequestUri);
                stream.CopyTo(memory);
                return memory.ToArray();
            }
        }
    }
}

namespace BruTile.Cache
{
    public interface ITileCache<T>
    {
        void Add(TileIndex index, T tile);
        void Remove(TileIndex index);
        T Find(TileIndex index);
    }

    /// <summary>Keeps tiles as files: {directory}/{level}/{col}/{row}.{format}.</summary>
    public class FileCache : ITileCache<byte[]>
    {
        private readonly string _directory;
        private readonly string _format;

        public FileCache(string directory, string format)
        {
            _directory = directory;
            _format = format;
        }

        private string FileName(TileIndex index) =>
            Path.Combine(_directory, index.Level.ToString(), index.Col.ToString(), index.Row + "." + _format);

        public void Add(TileIndex index, byte[] tile)
        {
            var file = FileName(index);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllBytes(file, tile);
        }

        public void Remove(TileIndex index)
        {
            var file = FileName(index);
            if (File.Exists(file)) File.Delete(file);
        }

        public byte[] Find(TileIndex index)
        {
            var file = FileName(index);
            return File.Exists(file) ? File.ReadAllBytes(file) : null;
        }
    }
}
