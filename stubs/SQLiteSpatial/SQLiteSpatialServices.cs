// Stands in for SQL Server's spatial services (SqlSpatialServices over Microsoft.SqlServer.Types) for DbGeometry on
// SQLite: a geometry is kept as its SRID and well-known text. *FromText and AsText work; every other spatial
// operation throws NotSupportedException.
using System;
using System.Data.Entity.Spatial;

namespace SQLiteSpatial
{
    public sealed class SQLiteSpatialServices : DbSpatialServices
    {
        public static readonly SQLiteSpatialServices Instance = new SQLiteSpatialServices();

        /// <summary>The provider value of a geometry made here.</summary>
        sealed class Wkt
        {
            public readonly int Srid;
            public readonly string Text;

            public Wkt(int srid, string text)
            {
                Srid = srid;
                Text = text;
            }
        }

        /// <summary>The column text of a geometry: "SRID=n;WKT".</summary>
        public static string ToStoreText(DbGeometry geometry) =>
            "SRID=" + geometry.CoordinateSystemId + ";" + geometry.AsText();

        /// <summary>Reads "SRID=n;WKT" (or plain WKT, SRID 0) back into a geometry.</summary>
        public static DbGeometry FromStoreText(string text)
        {
            int srid = DbGeometry.DefaultCoordinateSystemId, split = text.IndexOf(';');
            if (text.StartsWith("SRID=", StringComparison.OrdinalIgnoreCase) && split > 0)
            {
                srid = int.Parse(text.Substring(5, split - 5));
                text = text.Substring(split + 1);
            }
            return Instance.FromText(text, srid);
        }

        DbGeometry FromText(string wellKnownText, int coordinateSystemId)
        {
            if (string.IsNullOrWhiteSpace(wellKnownText))
                throw new ArgumentException("empty well-known text", nameof(wellKnownText));
            return CreateGeometry(this, new Wkt(coordinateSystemId, wellKnownText.Trim()));
        }

        Wkt Value(DbGeometry geometry) =>
            geometry.ProviderValue as Wkt ?? new Wkt(geometry.CoordinateSystemId, geometry.AsText());

        static NotSupportedException No() => new NotSupportedException("SQLiteSpatial keeps only SRID and well-known text");

        public override DbGeography GeographyFromProviderValue(object providerValue) => throw No();
        public override object CreateProviderValue(DbGeographyWellKnownValue wellKnownValue) => throw No();
        public override DbGeographyWellKnownValue CreateWellKnownValue(DbGeography geographyValue) => throw No();
        public override DbGeography GeographyFromBinary(byte[] wellKnownBinary) => throw No();
        public override DbGeography GeographyFromBinary(byte[] wellKnownBinary, int coordinateSystemId) => throw No();
        public override DbGeography GeographyLineFromBinary(byte[] lineWellKnownBinary, int coordinateSystemId) => throw No();
        public override DbGeography GeographyPointFromBinary(byte[] pointWellKnownBinary, int coordinateSystemId) => throw No();
        public override DbGeography GeographyPolygonFromBinary(byte[] polygonWellKnownBinary, int coordinateSystemId) => throw No();
        public override DbGeography GeographyMultiLineFromBinary(byte[] multiLineWellKnownBinary, int coordinateSystemId) => throw No();
        public override DbGeography GeographyMultiPointFromBinary(byte[] multiPointWellKnownBinary, int coordinateSystemId) => throw No();
        public override DbGeography GeographyMultiPolygonFromBinary(byte[] multiPolygonWellKnownBinary, int coordinateSystemId) => throw No();
        public override DbGeography GeographyCollectionFromBinary(byte[] geographyCollectionWellKnownBinary, int coordinateSystemId) => throw No();
        // EF's update pipeline makes a geography placeholder ("POINT (0 0)") even for a model without geography.
        public override DbGeography GeographyFromText(string wellKnownText) => CreateGeography(this, new Wkt(DbGeography.DefaultCoordinateSystemId, wellKnownText));
        public override DbGeography GeographyFromText(string wellKnownText, int coordinateSystemId) => throw No();
        public override DbGeography GeographyLineFromText(string lineWellKnownText, int coordinateSystemId) => throw No();
        public override DbGeography GeographyPointFromText(string pointWellKnownText, int coordinateSystemId) => throw No();
        public override DbGeography GeographyPolygonFromText(string polygonWellKnownText, int coordinateSystemId) => throw No();
        public override DbGeography GeographyMultiLineFromText(string multiLineWellKnownText, int coordinateSystemId) => throw No();
        public override DbGeography GeographyMultiPointFromText(string multiPointWellKnownText, int coordinateSystemId) => throw No();
        public override DbGeography GeographyMultiPolygonFromText(string multiPolygonKnownText, int coordinateSystemId) => throw No();
        public override DbGeography GeographyCollectionFromText(string geographyCollectionWellKnownText, int coordinateSystemId) => throw No();
        public override DbGeography GeographyFromGml(string geographyMarkup) => throw No();
        public override DbGeography GeographyFromGml(string geographyMarkup, int coordinateSystemId) => throw No();
        public override int GetCoordinateSystemId(DbGeography geographyValue) => throw No();
        public override int GetDimension(DbGeography geographyValue) => throw No();
        public override string GetSpatialTypeName(DbGeography geographyValue) => throw No();
        public override bool GetIsEmpty(DbGeography geographyValue) => throw No();
        public override string AsText(DbGeography geographyValue) => throw No();
        public override byte[] AsBinary(DbGeography geographyValue) => throw No();
        public override string AsGml(DbGeography geographyValue) => throw No();
        public override bool SpatialEquals(DbGeography geographyValue, DbGeography otherGeography) => throw No();
        public override bool Disjoint(DbGeography geographyValue, DbGeography otherGeography) => throw No();
        public override bool Intersects(DbGeography geographyValue, DbGeography otherGeography) => throw No();
        public override DbGeography Buffer(DbGeography geographyValue, double distance) => throw No();
        public override double Distance(DbGeography geographyValue, DbGeography otherGeography) => throw No();
        public override DbGeography Intersection(DbGeography geographyValue, DbGeography otherGeography) => throw No();
        public override DbGeography Union(DbGeography geographyValue, DbGeography otherGeography) => throw No();
        public override DbGeography Difference(DbGeography geographyValue, DbGeography otherGeography) => throw No();
        public override DbGeography SymmetricDifference(DbGeography geographyValue, DbGeography otherGeography) => throw No();
        public override int? GetElementCount(DbGeography geographyValue) => throw No();
        public override DbGeography ElementAt(DbGeography geographyValue, int index) => throw No();
        public override double? GetLatitude(DbGeography geographyValue) => throw No();
        public override double? GetLongitude(DbGeography geographyValue) => throw No();
        public override double? GetElevation(DbGeography geographyValue) => throw No();
        public override double? GetMeasure(DbGeography geographyValue) => throw No();
        public override double? GetLength(DbGeography geographyValue) => throw No();
        public override DbGeography GetStartPoint(DbGeography geographyValue) => throw No();
        public override DbGeography GetEndPoint(DbGeography geographyValue) => throw No();
        public override bool? GetIsClosed(DbGeography geographyValue) => throw No();
        public override int? GetPointCount(DbGeography geographyValue) => throw No();
        public override DbGeography PointAt(DbGeography geographyValue, int index) => throw No();
        public override double? GetArea(DbGeography geographyValue) => throw No();
        public override object CreateProviderValue(DbGeometryWellKnownValue wellKnownValue) => new Wkt(wellKnownValue.CoordinateSystemId, wellKnownValue.WellKnownText ?? throw new NotSupportedException("only well-known text is kept"));
        public override DbGeometryWellKnownValue CreateWellKnownValue(DbGeometry geometryValue) => new DbGeometryWellKnownValue { CoordinateSystemId = Value(geometryValue).Srid, WellKnownText = Value(geometryValue).Text };
        public override DbGeometry GeometryFromProviderValue(object providerValue) => providerValue as DbGeometry ?? CreateGeometry(this, providerValue as Wkt ?? throw new ArgumentException("not a SQLiteSpatial value", nameof(providerValue)));
        public override DbGeometry GeometryFromBinary(byte[] wellKnownBinary) => throw No();
        public override DbGeometry GeometryFromBinary(byte[] wellKnownBinary, int coordinateSystemId) => throw No();
        public override DbGeometry GeometryLineFromBinary(byte[] lineWellKnownBinary, int coordinateSystemId) => throw No();
        public override DbGeometry GeometryPointFromBinary(byte[] pointWellKnownBinary, int coordinateSystemId) => throw No();
        public override DbGeometry GeometryPolygonFromBinary(byte[] polygonWellKnownBinary, int coordinateSystemId) => throw No();
        public override DbGeometry GeometryMultiLineFromBinary(byte[] multiLineWellKnownBinary, int coordinateSystemId) => throw No();
        public override DbGeometry GeometryMultiPointFromBinary(byte[] multiPointWellKnownBinary, int coordinateSystemId) => throw No();
        public override DbGeometry GeometryMultiPolygonFromBinary(byte[] multiPolygonWellKnownBinary, int coordinateSystemId) => throw No();
        public override DbGeometry GeometryCollectionFromBinary(byte[] geometryCollectionWellKnownBinary, int coordinateSystemId) => throw No();
        public override DbGeometry GeometryFromText(string wellKnownText) => FromText(wellKnownText, DbGeometry.DefaultCoordinateSystemId);
        public override DbGeometry GeometryFromText(string wellKnownText, int coordinateSystemId) => FromText(wellKnownText, coordinateSystemId);
        public override DbGeometry GeometryLineFromText(string lineWellKnownText, int coordinateSystemId) => FromText(lineWellKnownText, coordinateSystemId);
        public override DbGeometry GeometryPointFromText(string pointWellKnownText, int coordinateSystemId) => FromText(pointWellKnownText, coordinateSystemId);
        public override DbGeometry GeometryPolygonFromText(string polygonWellKnownText, int coordinateSystemId) => FromText(polygonWellKnownText, coordinateSystemId);
        public override DbGeometry GeometryMultiLineFromText(string multiLineWellKnownText, int coordinateSystemId) => FromText(multiLineWellKnownText, coordinateSystemId);
        public override DbGeometry GeometryMultiPointFromText(string multiPointWellKnownText, int coordinateSystemId) => FromText(multiPointWellKnownText, coordinateSystemId);
        public override DbGeometry GeometryMultiPolygonFromText(string multiPolygonKnownText, int coordinateSystemId) => FromText(multiPolygonKnownText, coordinateSystemId);
        public override DbGeometry GeometryCollectionFromText(string geometryCollectionWellKnownText, int coordinateSystemId) => FromText(geometryCollectionWellKnownText, coordinateSystemId);
        public override DbGeometry GeometryFromGml(string geometryMarkup) => throw No();
        public override DbGeometry GeometryFromGml(string geometryMarkup, int coordinateSystemId) => throw No();
        public override int GetCoordinateSystemId(DbGeometry geometryValue) => Value(geometryValue).Srid;
        public override DbGeometry GetBoundary(DbGeometry geometryValue) => throw No();
        public override int GetDimension(DbGeometry geometryValue) => throw No();
        public override DbGeometry GetEnvelope(DbGeometry geometryValue) => throw No();
        public override string GetSpatialTypeName(DbGeometry geometryValue) => throw No();
        public override bool GetIsEmpty(DbGeometry geometryValue) => throw No();
        public override bool GetIsSimple(DbGeometry geometryValue) => throw No();
        public override bool GetIsValid(DbGeometry geometryValue) => throw No();
        public override string AsText(DbGeometry geometryValue) => Value(geometryValue).Text;
        public override byte[] AsBinary(DbGeometry geometryValue) => throw No();
        public override string AsGml(DbGeometry geometryValue) => throw No();
        public override bool SpatialEquals(DbGeometry geometryValue, DbGeometry otherGeometry) => throw No();
        public override bool Disjoint(DbGeometry geometryValue, DbGeometry otherGeometry) => throw No();
        public override bool Intersects(DbGeometry geometryValue, DbGeometry otherGeometry) => throw No();
        public override bool Touches(DbGeometry geometryValue, DbGeometry otherGeometry) => throw No();
        public override bool Crosses(DbGeometry geometryValue, DbGeometry otherGeometry) => throw No();
        public override bool Within(DbGeometry geometryValue, DbGeometry otherGeometry) => throw No();
        public override bool Contains(DbGeometry geometryValue, DbGeometry otherGeometry) => throw No();
        public override bool Overlaps(DbGeometry geometryValue, DbGeometry otherGeometry) => throw No();
        public override bool Relate(DbGeometry geometryValue, DbGeometry otherGeometry, string matrix) => throw No();
        public override DbGeometry Buffer(DbGeometry geometryValue, double distance) => throw No();
        public override double Distance(DbGeometry geometryValue, DbGeometry otherGeometry) => throw No();
        public override DbGeometry GetConvexHull(DbGeometry geometryValue) => throw No();
        public override DbGeometry Intersection(DbGeometry geometryValue, DbGeometry otherGeometry) => throw No();
        public override DbGeometry Union(DbGeometry geometryValue, DbGeometry otherGeometry) => throw No();
        public override DbGeometry Difference(DbGeometry geometryValue, DbGeometry otherGeometry) => throw No();
        public override DbGeometry SymmetricDifference(DbGeometry geometryValue, DbGeometry otherGeometry) => throw No();
        public override int? GetElementCount(DbGeometry geometryValue) => throw No();
        public override DbGeometry ElementAt(DbGeometry geometryValue, int index) => throw No();
        public override double? GetXCoordinate(DbGeometry geometryValue) => throw No();
        public override double? GetYCoordinate(DbGeometry geometryValue) => throw No();
        public override double? GetElevation(DbGeometry geometryValue) => throw No();
        public override double? GetMeasure(DbGeometry geometryValue) => throw No();
        public override double? GetLength(DbGeometry geometryValue) => throw No();
        public override DbGeometry GetStartPoint(DbGeometry geometryValue) => throw No();
        public override DbGeometry GetEndPoint(DbGeometry geometryValue) => throw No();
        public override bool? GetIsClosed(DbGeometry geometryValue) => throw No();
        public override bool? GetIsRing(DbGeometry geometryValue) => throw No();
        public override int? GetPointCount(DbGeometry geometryValue) => throw No();
        public override DbGeometry PointAt(DbGeometry geometryValue, int index) => throw No();
        public override double? GetArea(DbGeometry geometryValue) => throw No();
        public override DbGeometry GetCentroid(DbGeometry geometryValue) => throw No();
        public override DbGeometry GetPointOnSurface(DbGeometry geometryValue) => throw No();
        public override DbGeometry GetExteriorRing(DbGeometry geometryValue) => throw No();
        public override int? GetInteriorRingCount(DbGeometry geometryValue) => throw No();
        public override DbGeometry InteriorRingAt(DbGeometry geometryValue, int index) => throw No();
    }
}
