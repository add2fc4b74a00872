// Stands in for SharpKml.Engine.KmzFile: a KMZ is a zip archive whose first .kml entry is the document.
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace SharpKml.Engine
{
    public sealed class KmzFile : IDisposable
    {
        readonly ZipArchive _zip;
        KmzFile(ZipArchive zip) { _zip = zip; }

        public static KmzFile Open(Stream stream) => new KmzFile(new ZipArchive(stream, ZipArchiveMode.Read));

        /// <summary>The first .kml entry of the archive, or null when it holds none.</summary>
        public KmlFile GetDefaultKmlFile()
        {
            ZipArchiveEntry entry = _zip.Entries.FirstOrDefault(e => e.FullName.EndsWith(".kml", StringComparison.OrdinalIgnoreCase));
            if (entry == null) return null;
            using (var reader = new StreamReader(entry.Open()))
                return KmlFile.Load(reader);
        }

        public void Dispose() => _zip.Dispose();
    }
}
