/*
 * Holds one lazily created set of ProjNet coordinate transformations between three systems: the
 * Greek Grid parsed from the WKT below, WGS84 geographic and Web Mercator. GetInstance builds the
 * object on first access and returns that same instance afterwards. The private constructor
 * creates all six directions at once, naming each property source2target. Every property is
 * assigned only in the constructor, so all callers share fixed transformation objects.
 */
using ProjNet.CoordinateSystems;
using ProjNet.CoordinateSystems.Transformations;

namespace KtimaStatement.LayerClasses
{
    public sealed class Transformations
    {
        #region Fields

        /// <summary>
        /// Null until the first read of GetInstance.
        /// </summary>
        private static Transformations mInstance;

        /// <summary>
        /// The Greek Grid (GGRS87) coordinate system.
        /// </summary>
        private CoordinateSystem cggrs;

        /// <summary>
        /// The WKT definition of the Greek Grid (EPSG:2100).
        /// </summary>
        private const string GREEK_GRID = "PROJCS[\"GGRS87 / Greek Grid\",GEOGCS[\"GGRS87\",DATUM[\"Greek_Geodetic_Reference_System_1987\",SPHEROID[\"GRS 1980\",6378137,298.257222101,AUTHORITY[\"EPSG\",\"7019\"]],TOWGS84[-199.87,74.79,246.62,0,0,0,0],AUTHORITY[\"EPSG\",\"6121\"]],PRIMEM[\"Greenwich\",0,AUTHORITY[\"EPSG\",\"8901\"]],UNIT[\"degree\",0.0174532925199433,AUTHORITY[\"EPSG\",\"9122\"]],AUTHORITY[\"EPSG\",\"4121\"]],PROJECTION[\"Transverse_Mercator\"],PARAMETER[\"latitude_of_origin\",0],PARAMETER[\"central_meridian\",24],PARAMETER[\"scale_factor\",0.9996],PARAMETER[\"false_easting\",500000],PARAMETER[\"false_northing\",0],UNIT[\"metre\",1,AUTHORITY[\"EPSG\",\"9001\"]],AXIS[\"Easting\",EAST],AXIS[\"Northing\",NORTH],AUTHORITY[\"EPSG\",\"2100\"]]";

        #endregion Fields

        public static Transformations GetInstance
        {
            get
            {
                // The first access pays for parsing the WKT and building every transformation;
                // later accesses return the stored instance.
                if (mInstance == null)
                {
                    mInstance = new Transformations();
                }
                return mInstance;
            }
        }

        public ICoordinateTransformation Egsa2Wgs { get; private set; }

        public ICoordinateTransformation Egsa2GoogleMercator { get; private set; }

        public ICoordinateTransformation Wgs2Egsa { get; private set; }

        public ICoordinateTransformation Wgs2GoogleMercator { get; private set; }

        public ICoordinateTransformation GoogleMercator2Egsa { get; private set; }

        public ICoordinateTransformation GoogleMercator2Wgs { get; private set; }

        private Transformations()
        {
            CoordinateTransformationFactory transformationFactory = new CoordinateTransformationFactory();
            CoordinateSystemFactory coordinateSystemFactory = new CoordinateSystemFactory();
            // cggrs has to be parsed before the transformations below, since every one except the
            // two between WGS84 and Web Mercator uses it.
            cggrs = coordinateSystemFactory.CreateFromWkt(GREEK_GRID);

            // The first system passed is the source and the second the target, matching the order
            // in the property names.
            Egsa2Wgs = transformationFactory.CreateFromCoordinateSystems(cggrs, GeographicCoordinateSystem.WGS84);
            Egsa2GoogleMercator = transformationFactory.CreateFromCoordinateSystems(cggrs, ProjectedCoordinateSystem.WebMercator);
            Wgs2Egsa = transformationFactory.CreateFromCoordinateSystems(GeographicCoordinateSystem.WGS84, cggrs);
            Wgs2GoogleMercator = transformationFactory.CreateFromCoordinateSystems(GeographicCoordinateSystem.WGS84, ProjectedCoordinateSystem.WebMercator);
            GoogleMercator2Egsa = transformationFactory.CreateFromCoordinateSystems(ProjectedCoordinateSystem.WebMercator, cggrs);
            GoogleMercator2Wgs = transformationFactory.CreateFromCoordinateSystems(ProjectedCoordinateSystem.WebMercator, GeographicCoordinateSystem.WGS84);
        }
    }
}
