// Stand-in for the GeoAPI/SharpMap extension methods that NetTopologySuite 2.6 and ProjNET 2.0
// no longer have: MathTransform.Transform(Coordinate) and Envelope.Min()/Max().
// In NetTopologySuite.Geometries, which every caller imports for Coordinate and Envelope.
using ProjNet.CoordinateSystems.Transformations;

namespace NetTopologySuite.Geometries
{
    public static class GeoExtensions
    {
        /// <summary>Transforms the X and Y of one coordinate (Z is not carried).</summary>
        public static Coordinate Transform(this MathTransform transform, Coordinate coordinate)
        {
            // The ref overload: ProjNET's ValueTuple one fails where netstandard's ValueTuple is not mscorlib's (the test host).
            double x = coordinate.X, y = coordinate.Y;
            transform.Transform(ref x, ref y);
            return new Coordinate(x, y);
        }

        /// <summary>The lower left corner.</summary>
        public static Coordinate Min(this Envelope envelope) => new Coordinate(envelope.MinX, envelope.MinY);

        /// <summary>The upper right corner.</summary>
        public static Coordinate Max(this Envelope envelope) => new Coordinate(envelope.MaxX, envelope.MaxY);
    }
}
