/*
 * Loads a KML or KMZ file into a SharpMap VectorLayer styled white, named after
 * LayerNames.KML_KMZ_ELEMENT, whose KmlProvider receives a WgsToEgsa instance. The public entry
 * point chooses the reader from the file extension. The KML path throws on a missing, misnamed or
 * unreadable file, while the KMZ path shows any error in a message box and returns null.
 */
using System;
using System.IO;
using SharpMap.Layers;
using SharpKml.Engine;
using System.Windows.Forms;
namespace KtimaStatement.LayerClasses
{
    public class KmlManager
    {
        #region constructors
        public KmlManager()
        {
        }
        #endregion

        #region public methods
        /// <summary>
        /// Extension matching is case-sensitive, so "map.KML" or any other extension returns null.
        /// </summary>
        public static VectorLayer GetLayerFromKmlKmz(string filepath)
        {
            string fileExtension = Path.GetExtension(filepath);
            VectorLayer layer = null;

            if (fileExtension == ".kml")
            {
                layer = GetLayerFromKml(filepath);
            }
            if (fileExtension == ".kmz")
            {
                layer = GetLayerFromKmz(filepath);
            }

            return layer;
        }
        #endregion


        #region private methods
        private static VectorLayer GetLayerFromKml(string kmlFilepath)
        {
            if (!File.Exists(kmlFilepath))
            {
                throw new FileNotFoundException("file: " + kmlFilepath + " not found");
            }

            if (!Path.GetExtension(kmlFilepath).Equals(".kml"))
            {
                throw new ArgumentException("file: " + kmlFilepath + " not a kml file");
            }

            TextReader sr = null;

            try
            {
                sr = File.OpenText(kmlFilepath);
            }
            catch (Exception e)
            {
                throw new Exception("Σφάλμα στην ανάγνωση του αρχείου kml: " + e.Message);
            }

            KmlFile kml;
            // The reader is disposed once KmlFile.Load has consumed it, before the provider is
            // built.
            using (sr)
            {
                kml = KmlFile.Load(sr);
            }

            KmlProvider provider = new KmlProvider(
                kml,
                new WgsToEgsa());

            VectorLayer layer = new VectorLayer(LayerNames.KML_KMZ_ELEMENT.ToString(), provider)
            {
                Style = KmlProvider.WhiteVectorStyle(),

            };
           

            return layer;
        }

        private static VectorLayer GetLayerFromKmz(string kmzFilepath)
        {
            VectorLayer layer = null;
            try
            {
                // KmlProvider.FromKmz reads the archive itself; any exception it or the layer
                // construction throws is caught below.
                var provider = KmlProvider.FromKmz(kmzFilepath, new WgsToEgsa());

                layer = new VectorLayer(LayerNames.KML_KMZ_ELEMENT.ToString(), provider)
                {
                    Style = KmlProvider.WhiteVectorStyle(),

                };
            }
            catch (Exception e)
            {

                MessageBox.Show(e.Message);
            }

            return layer;
        }
        #endregion
    }
}
