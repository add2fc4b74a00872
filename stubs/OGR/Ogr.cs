// Stands in for GDAL's C# bindings (OSGeo.OGR, gdal_csharp/ogr_csharp): a thin P/Invoke layer over
// the system libgdal's C API, with only the members 003's DxfFile calls. "gdal" is mapped to the
// installed library by Stubs.dll.config (<dllmap>, read by Mono).
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace OSGeo.OGR
{
    public enum wkbGeometryType
    {
        wkbUnknown = 0, wkbPoint = 1, wkbLineString = 2, wkbPolygon = 3,
        wkbMultiPoint = 4, wkbMultiLineString = 5, wkbMultiPolygon = 6, wkbGeometryCollection = 7,
    }

    public static class Ogr
    {
        internal const string Lib = "gdal";
        [DllImport(Lib)] static extern void OGRRegisterAll();
        [DllImport(Lib)] static extern IntPtr OGROpen(string name, int update, IntPtr driverList);

        public static void RegisterAll() => OGRRegisterAll();

        /// <summary>Returns null when no driver can open the file, as the bindings do.</summary>
        public static DataSource Open(string filename, int update)
        {
            IntPtr h = OGROpen(filename, update, IntPtr.Zero);
            return h == IntPtr.Zero ? null : new DataSource(h);
        }

        /// <summary>Reads a C string owned by GDAL (UTF-8) without freeing it.</summary>
        internal static string Str(IntPtr p)
        {
            if (p == IntPtr.Zero) return null;
            int n = 0;
            while (Marshal.ReadByte(p, n) != 0) n++;
            byte[] b = new byte[n];
            Marshal.Copy(p, b, 0, n);
            return Encoding.UTF8.GetString(b);
        }
    }

    public class DataSource
    {
        [DllImport(Ogr.Lib)] static extern IntPtr OGR_DS_GetDriver(IntPtr ds);
        [DllImport(Ogr.Lib)] static extern int OGR_DS_GetLayerCount(IntPtr ds);
        [DllImport(Ogr.Lib)] static extern IntPtr OGR_DS_GetLayer(IntPtr ds, int i);
        [DllImport(Ogr.Lib)] static extern IntPtr OGR_DS_GetLayerByName(IntPtr ds, string name);
        readonly IntPtr _h;
        internal DataSource(IntPtr h) { _h = h; }

        public Driver GetDriver() => new Driver(OGR_DS_GetDriver(_h));
        public int GetLayerCount() => OGR_DS_GetLayerCount(_h);
        public Layer GetLayerByIndex(int index) => Layer.Wrap(OGR_DS_GetLayer(_h, index));
        public Layer GetLayerByName(string name) => Layer.Wrap(OGR_DS_GetLayerByName(_h, name));
    }

    public class Driver
    {
        [DllImport(Ogr.Lib)] static extern IntPtr OGR_Dr_GetName(IntPtr dr);
        readonly IntPtr _h;
        internal Driver(IntPtr h) { _h = h; }
        public string GetName() => Ogr.Str(OGR_Dr_GetName(_h));
    }

    /// <summary>A layer belongs to its data source; Dispose releases nothing.</summary>
    public class Layer : IDisposable
    {
        [DllImport(Ogr.Lib)] static extern IntPtr OGR_L_GetLayerDefn(IntPtr l);
        [DllImport(Ogr.Lib)] static extern void OGR_L_ResetReading(IntPtr l);
        [DllImport(Ogr.Lib)] static extern IntPtr OGR_L_GetNextFeature(IntPtr l);
        readonly IntPtr _h;
        Layer(IntPtr h) { _h = h; }
        internal static Layer Wrap(IntPtr h) => h == IntPtr.Zero ? null : new Layer(h);

        public FeatureDefn GetLayerDefn() => new FeatureDefn(OGR_L_GetLayerDefn(_h));
        public void ResetReading() => OGR_L_ResetReading(_h);
        public Feature GetNextFeature()
        {
            IntPtr f = OGR_L_GetNextFeature(_h);
            return f == IntPtr.Zero ? null : new Feature(f);
        }
        public void Dispose() { }
    }

    public class FeatureDefn
    {
        [DllImport(Ogr.Lib)] static extern IntPtr OGR_FD_GetName(IntPtr fd);
        readonly IntPtr _h;
        internal FeatureDefn(IntPtr h) { _h = h; }
        public string GetName() => Ogr.Str(OGR_FD_GetName(_h));
    }

    /// <summary>A feature returned by GetNextFeature is owned by the caller: Dispose destroys it.</summary>
    public class Feature : IDisposable
    {
        [DllImport(Ogr.Lib)] static extern void OGR_F_Destroy(IntPtr f);
        [DllImport(Ogr.Lib)] static extern IntPtr OGR_F_GetFieldAsString(IntPtr f, int i);
        [DllImport(Ogr.Lib)] static extern int OGR_F_GetFieldIndex(IntPtr f, string name);
        [DllImport(Ogr.Lib)] static extern IntPtr OGR_F_GetStyleString(IntPtr f);
        [DllImport(Ogr.Lib)] static extern IntPtr OGR_F_GetGeometryRef(IntPtr f);
        IntPtr _h;
        internal Feature(IntPtr h) { _h = h; }

        /// <summary>Fields are numbered as in the GDAL the code was written for, whose DXF layer had SubClasses second:
        /// the PaperSpace field that this GDAL puts before it is skipped.</summary>
        public string GetFieldAsString(int index)
        {
            int paperSpace = OGR_F_GetFieldIndex(_h, "PaperSpace");
            return Ogr.Str(OGR_F_GetFieldAsString(_h, paperSpace >= 0 && index >= paperSpace ? index + 1 : index));
        }
        public string GetStyleString() => Ogr.Str(OGR_F_GetStyleString(_h));
        /// <summary>The geometry stays owned by the feature and is valid until the feature is disposed.</summary>
        public Geometry GetGeometryRef()
        {
            IntPtr g = OGR_F_GetGeometryRef(_h);
            return g == IntPtr.Zero ? null : new Geometry(g);
        }
        public void Dispose()
        {
            if (_h != IntPtr.Zero) OGR_F_Destroy(_h);
            _h = IntPtr.Zero;
        }
    }

    /// <summary>Only references into a feature are handed out, so Dispose releases nothing.</summary>
    public class Geometry : IDisposable
    {
        [DllImport(Ogr.Lib)] static extern wkbGeometryType OGR_G_GetGeometryType(IntPtr g);
        [DllImport(Ogr.Lib)] static extern void OGR_G_FlattenTo2D(IntPtr g);
        [DllImport(Ogr.Lib)] static extern int OGR_G_WkbSize(IntPtr g);
        [DllImport(Ogr.Lib)] static extern int OGR_G_ExportToWkb(IntPtr g, int byteOrder, byte[] buffer);
        readonly IntPtr _h;
        internal Geometry(IntPtr h) { _h = h; }

        public wkbGeometryType GetGeometryType() => OGR_G_GetGeometryType(_h);
        public void FlattenTo2D() => OGR_G_FlattenTo2D(_h);
        public int WkbSize() => OGR_G_WkbSize(_h);
        /// <summary>Writes big-endian (XDR) WKB, the bindings' default; throws on an OGR error code.</summary>
        public int ExportToWkb(byte[] buffer)
        {
            if (buffer.Length < WkbSize()) throw new ArgumentException("buffer too small", nameof(buffer));
            int err = OGR_G_ExportToWkb(_h, 0, buffer);
            if (err != 0) throw new ApplicationException("OGR error " + err);
            return err;
        }
        public void Dispose() { }
    }
}
