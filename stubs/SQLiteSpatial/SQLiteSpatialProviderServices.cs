// Stands in for SQL Server's spatial column support (EntityFramework.SqlServer + Microsoft.SqlServer.Types) that
// the model's DbGeometry columns (PROP.shape, PROP.zoomEnvelope) had: EF6 provider services that hand everything to
// System.Data.SQLite.EF6 and add a "geometry" store type kept as TEXT ("SRID=n;WKT").
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Common.CommandTrees.ExpressionBuilder;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.Spatial;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;
using System.Data.SQLite.EF6;

namespace SQLiteSpatial
{
    public sealed class SQLiteSpatialProviderServices : DbProviderServices
    {
        public static readonly SQLiteSpatialProviderServices Instance = new SQLiteSpatialProviderServices();

        // Read as EF reads a provider type named in App.config (its static Instance); SQLiteProviderFactory.GetService
        // would call a member that System.Data.SQLite 1.0.111 lacks.
        static readonly DbProviderServices Inner = (DbProviderServices)typeof(SQLiteProviderFactory).Assembly
            .GetType("System.Data.SQLite.EF6.SQLiteProviderServices")
            .GetField("Instance", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).GetValue(null);

        readonly Dictionary<string, SpatialManifest> _manifests = new Dictionary<string, SpatialManifest>();

        // Named in App.config, this also answers for the default spatial services, so that DbGeometry works even when
        // it is used before any context has loaded SQLiteSpatialConfiguration (EF then keeps its first answer).
        SQLiteSpatialProviderServices() => AddDependencyResolver(new System.Data.Entity.Infrastructure.DependencyResolution.SingletonDependencyResolver<DbSpatialServices>(SQLiteSpatialServices.Instance));

        protected override string GetDbProviderManifestToken(DbConnection connection) => Inner.GetProviderManifestToken(connection);

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            lock (_manifests)
            {
                if (!_manifests.TryGetValue(manifestToken, out var manifest))
                    _manifests[manifestToken] = manifest = new SpatialManifest(Inner.GetProviderManifest(manifestToken));
                return manifest;
            }
        }

        // SQLite's SQL generator needs its own manifest and knows no geometry constants: they go to it as text.
        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree) =>
            Inner.CreateCommandDefinition((providerManifest as SpatialManifest)?.Inner ?? providerManifest, WithGeometryAsText(commandTree));

        static DbCommandTree WithGeometryAsText(DbCommandTree tree)
        {
            if (tree is DbInsertCommandTree insert && HasGeometry(insert.SetClauses))
                return new DbInsertCommandTree(insert.MetadataWorkspace, insert.DataSpace, insert.Target, AsText(insert.SetClauses), insert.Returning);
            if (tree is DbUpdateCommandTree update && HasGeometry(update.SetClauses))
                return new DbUpdateCommandTree(update.MetadataWorkspace, update.DataSpace, update.Target, update.Predicate, AsText(update.SetClauses), update.Returning);
            return tree;
        }

        static bool HasGeometry(IList<DbModificationClause> clauses) =>
            clauses.OfType<DbSetClause>().Any(c => (c.Value as DbConstantExpression)?.Value is DbGeometry);

        // DbExpressionBuilder.SetClause would refuse a text value for a geometry column, hence the inner constructor.
        static readonly ConstructorInfo SetClause = typeof(DbSetClause).GetConstructors(BindingFlags.Instance | BindingFlags.NonPublic).Single();

        static ReadOnlyCollection<DbModificationClause> AsText(IList<DbModificationClause> clauses) => clauses
            .Select(c => c is DbSetClause set && (set.Value as DbConstantExpression)?.Value is DbGeometry geometry
                ? (DbModificationClause)SetClause.Invoke(new object[] { set.Property, DbExpressionBuilder.Constant(SQLiteSpatialServices.ToStoreText(geometry)) })
                : c)
            .ToList().AsReadOnly();

        protected override DbSpatialDataReader GetDbSpatialDataReader(DbDataReader fromReader, string manifestToken) => new SpatialReader(fromReader);

        /// <summary>SQLite's own manifest plus the "geometry" store type.</summary>
        sealed class SpatialManifest : DbXmlEnabledProviderManifest
        {
            public readonly DbProviderManifest Inner;

            public SpatialManifest(DbProviderManifest inner) : base(ManifestXml())
            {
                Inner = inner;
            }

            static XmlReader ManifestXml()
            {
                XDocument xml;
                using (var stream = typeof(SQLiteProviderFactory).Assembly.GetManifestResourceStream("System.Data.SQLite.SQLiteProviderServices.ProviderManifest.xml"))
                    xml = XDocument.Load(stream);
                var types = xml.Root.Elements().First(e => e.Name.LocalName == "Types");
                var ns = types.Name.Namespace;
                types.Add(new XElement(ns + "Type", new XAttribute("Name", "geometry"), new XAttribute("PrimitiveTypeKind", "Geometry"),
                    new XElement(ns + "FacetDescriptions",
                        new XElement(ns + "SRID", new XAttribute("DefaultValue", "0"), new XAttribute("Constant", "true")),
                        new XElement(ns + "IsStrict", new XAttribute("DefaultValue", "false"), new XAttribute("Constant", "true")))));
                return XmlReader.Create(new StringReader(xml.ToString()));
            }

            static bool IsGeometry(TypeUsage type) => type.EdmType is PrimitiveType p && p.PrimitiveTypeKind == PrimitiveTypeKind.Geometry;

            public override TypeUsage GetEdmType(TypeUsage storeType) => IsGeometry(storeType)
                ? TypeUsage.CreateDefaultTypeUsage(PrimitiveType.GetEdmPrimitiveType(PrimitiveTypeKind.Geometry))
                : Inner.GetEdmType(storeType);

            public override TypeUsage GetStoreType(TypeUsage edmType) => IsGeometry(edmType)
                ? TypeUsage.CreateDefaultTypeUsage(GetStoreTypes().First(t => t.Name == "geometry"))
                : Inner.GetStoreType(edmType);

            protected override XmlReader GetDbInformation(string informationType) => Inner.GetInformation(informationType);
        }

        sealed class SpatialReader : DbSpatialDataReader
        {
            readonly DbDataReader _reader;

            public SpatialReader(DbDataReader reader)
            {
                _reader = reader;
            }

            public override DbGeometry GetGeometry(int ordinal) => SQLiteSpatialServices.FromStoreText(_reader.GetString(ordinal));

            public override DbGeography GetGeography(int ordinal) => throw new NotSupportedException("geography is not stored in SQLite");

            public override bool IsGeometryColumn(int ordinal) => _reader.GetFieldType(ordinal) == typeof(string);

            public override bool IsGeographyColumn(int ordinal) => false;
        }
    }
}
