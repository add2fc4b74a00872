/*
 * Maps a coordinate between reference systems. The base returns it unchanged, so
 * DefaultTransformationType is the identity. WgsToEgsa instead sends each coordinate through the
 * math transform it takes from Transformations when it is constructed.
 */
using NetTopologySuite.Geometries;
using ProjNet.CoordinateSystems.Transformations;

namespace KtimaStatement.LayerClasses
{
    public abstract class TransformationType : ITransformationType
    {
        protected ICoordinateTransformation transformation;
        public virtual Coordinate ApplyTransform(Coordinate coord)
        {
            return coord;
        }
    }

    public class DefaultTransformationType: TransformationType
    {
    }


    public class WgsToEgsa : TransformationType
    {
        public WgsToEgsa()
        {
            this.transformation = Transformations.GetInstance.Wgs2Egsa;
        }
        public override Coordinate ApplyTransform(Coordinate coord)
        {
            return base.transformation.MathTransform.Transform(coord);
        }
    }
}
