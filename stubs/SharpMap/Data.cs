// Stand-in for SharpMap.Data, SharpMap.Data.Providers and SharpMap.Converters: feature rows
// with a geometry, in-memory and shapefile providers (shapefiles read by
// NetTopologySuite.IO.Esri.Shapefile), and WKT/WKB parsing by NetTopologySuite's readers.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using NetTopologySuite.Geometries;
using NetTopologySuite.IO;
using SharpMap.Data;

namespace SharpMap.Data
{
    public class FeatureDataTable : DataTable
    {
        public new FeatureDataRow NewRow() => (FeatureDataRow)base.NewRow();
        public void AddRow(FeatureDataRow row) => Rows.Add(row);
        protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new FeatureDataRow(builder);
        protected override Type GetRowType() => typeof(FeatureDataRow);
    }

    public class FeatureDataRow : DataRow
    {
        public FeatureDataRow(DataRowBuilder rb) : base(rb) { }
        public Geometry Geometry { get; set; }
    }
}

namespace SharpMap.Data.Providers
{
    public interface IProvider : IDisposable
    {
        void Open();
        /// <summary>The geometries whose bounding box meets the box.</summary>
        Collection<Geometry> GetGeometriesInView(Envelope bbox);
        FeatureDataRow GetFeature(uint rowId);
        int GetFeatureCount();
        Envelope GetExtents();
    }

    /// <summary>A provider over a list of geometries held in memory (null entries are skipped).</summary>
    public abstract class ProviderBase : IProvider
    {
        protected abstract IList<Geometry> Items { get; }

        public virtual void Open() { }

        public Collection<Geometry> GetGeometriesInView(Envelope bbox) =>
            new Collection<Geometry>(Items.Where(g => g != null && bbox.Intersects(g.EnvelopeInternal)).ToList());

        /// <summary>A row (in a table of its own) holding the geometry at that position.</summary>
        public virtual FeatureDataRow GetFeature(uint rowId)
        {
            var table = new FeatureDataTable();
            var row = table.NewRow();
            row.Geometry = Items[checked((int)rowId)];
            table.AddRow(row);
            return row;
        }

        public virtual int GetFeatureCount() => Items.Count;

        public Envelope GetExtents()
        {
            var extents = new Envelope();
            foreach (var g in Items.Where(g => g != null)) extents.ExpandToInclude(g.EnvelopeInternal);
            return extents;
        }

        public virtual void Dispose() { }
    }

    public class GeometryProvider : ProviderBase
    {
        public GeometryProvider(Geometry geometry) : this(new[] { geometry }) { }

        public GeometryProvider(IEnumerable<Geometry> geometries)
        {
            Geometries = geometries.ToList();
        }

        public IList<Geometry> Geometries { get; }
        protected override IList<Geometry> Items => Geometries;
    }

    /// <summary>One feature row per geometry, in Features, to which the caller may add columns.</summary>
    public class GeometryFeatureProvider : ProviderBase
    {
        public GeometryFeatureProvider(IEnumerable<Geometry> geometries)
        {
            foreach (var geometry in geometries)
            {
                var row = Features.NewRow();
                row.Geometry = geometry;
                Features.AddRow(row);
            }
        }

        public FeatureDataTable Features { get; } = new FeatureDataTable();
        protected override IList<Geometry> Items => Features.Rows.Cast<FeatureDataRow>().Select(r => r.Geometry).ToList();
        public override FeatureDataRow GetFeature(uint rowId) => (FeatureDataRow)Features.Rows[checked((int)rowId)];
        public override int GetFeatureCount() => Features.Rows.Count;
    }

    /// <summary>The geometries of a .shp file, read on first use.</summary>
    public class ShapeFile : ProviderBase
    {
        private readonly string _filename;
        private IList<Geometry> _geometries;

        public ShapeFile(string filename)
        {
            _filename = filename;
        }

        protected override IList<Geometry> Items =>
            _geometries ?? (_geometries = NetTopologySuite.IO.Esri.Shapefile.ReadAllGeometries(_filename).ToList());

        public override void Open() => _ = Items;
    }
}

namespace SharpMap.Converters.WellKnownText
{
    public static class GeometryFromWKT
    {
        public static Geometry Parse(string wellKnownText) => new WKTReader().Read(wellKnownText);
    }
}

namespace SharpMap.Converters.WellKnownBinary
{
    public static class GeometryFromWKB
    {
        /// <summary>Reads the geometry and rebuilds it with the given factory (its SRID and precision).</summary>
        public static Geometry Parse(byte[] bytes, GeometryFactory factory)
        {
            var geometry = new WKBReader().Read(bytes);
            return factory == null ? geometry : factory.CreateGeometry(geometry);
        }
    }
}
