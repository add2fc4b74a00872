/*
 * Defines the background layer kinds, each tied by attribute to its layer class, along with file
 * extension constants and a coordinate transform contract.
 */
using NetTopologySuite.Geometries;

namespace KtimaStatement.LayerClasses
{
    #region accepted formats 
    public enum BackgroundLayers
    {
        [LayerTypeMetadata(typeof(CustomGdalLayer))]
        CUSTOM = 1,

        [LayerTypeMetadata(typeof(Sydevex.UrlTemplateTiles.TemplateTileLayer))]
        XYZ = 3,

        /// <summary>
        /// NONE carries no layer type and stands for having no background.
        /// </summary>
        [LayerTypeMetadata(null)]
        NONE = 5,
    }

    public struct Extensions
    {
        public const string SHAPE = ".shp";
        public const string DXF = ".dxf";
        public const string PNG = ".png";
        public const string KML = ".kml";
        public const string KMZ = ".kmz";
    }
    #endregion

    public interface ITransformationType
    {
        #region methods
        Coordinate ApplyTransform(Coordinate coord);
        #endregion
    }    
}
