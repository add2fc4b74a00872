/*
 * Reprojects single coordinates between spatial reference systems with ProjNet. The constructor
 * reads a resource of text lines, parses the WKT in the second ';'-separated field of each
 * non-blank line and files the system under its authority code. Transform then looks up both codes
 * and builds a fresh transformation on each call.
 */
using System.Collections.Generic;
using NetTopologySuite.Geometries;
using ProjNet.CoordinateSystems;
using ProjNet.CoordinateSystems.Transformations;

namespace KtimaStatement.Classes
{
    /// <summary>
    /// Class encapsulating methods for transforming spatial reference system using ProjNet
    /// </summary>
    public class CoordConverter
    {
        SortedList<string, CoordinateSystem> ReferenceSystems = new SortedList<string, CoordinateSystem>();
        CoordinateTransformationFactory ctFactory = new CoordinateTransformationFactory();
        readonly string[] SRIDs = Properties.Resources.SRID.Split('\r');

        public CoordConverter()
        {
            CoordinateSystemFactory cFac = new CoordinateSystemFactory();

            foreach (string line in SRIDs)
            {
                if (string.IsNullOrEmpty(line.Trim()) == false)
                {
                    CoordinateSystem sys = cFac.CreateFromWkt(line.Split(';')[1]);
                    // A resource holding two lines with the same authority code makes
                    // SortedList.Add throw ArgumentException.
                    ReferenceSystems.Add(sys.AuthorityCode.ToString(), sys);
                }
            }
        }

        public Point Transform(Coordinate c, string fromEPSG, string toEPSG)
        {
            // An unknown code throws KeyNotFoundException. The result point is tagged with the
            // toEPSG code.
            var transformed = ctFactory.CreateFromCoordinateSystems(ReferenceSystems[fromEPSG], ReferenceSystems[toEPSG]).MathTransform.Transform(c);

            // Keys are authority codes, so a toEPSG that was found in the lookup is numeric and
            // parses.
            return new GeometryFactory(new PrecisionModel(), int.Parse(toEPSG)).CreatePoint(transformed);
        }
    }
}
