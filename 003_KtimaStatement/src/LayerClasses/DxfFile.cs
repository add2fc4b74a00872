/*
 * Reads a DXF drawing through the GDAL/OGR DXF driver and turns its features into NetTopologySuite
 * geometries and SharpMap layers. The constructor copies the file to a temporary path, rewriting
 * the header code page on the way. It then opens that copy with OGR and records the layer names,
 * and every later read walks those names again on the same open data source. Features whose second
 * field marks them as text become dxfTextEntity objects that feed a LabelLayer; all other features
 * become dxfEntity objects that feed a VectorLayer, the coordinate lists and the static helper.
 * Styling is applied per row by CustomTheme callbacks, and the label callback reads Map.MapScale
 * at draw time.
 */
using System;
using OSGeo.OGR;
using System.Collections.Generic;
using NetTopologySuite.Geometries;
using System.Drawing;
using SharpMap.Data;
using SharpMap.Data.Providers;
using SharpMap.Layers;
using System.Linq;
using System.Data;
using System.Globalization;
using System.Text.RegularExpressions;
using SharpMap.Rendering.Thematics;
using SharpMap.Styles;
using KtimaStatement.Classes;

namespace KtimaStatement.LayerClasses
{
    public class DxfFile
    {
        #region private members
        /// <summary>
        /// Open OGR handle on the temporary copy, kept for the object's lifetime because
        /// GetEntities and GetTextEntities query layers from it again on every call.
        /// </summary>
        private DataSource _dataSource;
        /// <summary>
        /// Layer names captured once in the constructor; both readers iterate this list and look
        /// each layer up by name.
        /// </summary>
        private List<string> _layers = new List<string>();
        #endregion
        /// <summary>
        /// Only LabelTheme reads this, for the current scale; the static coordinate helper passes
        /// null, which works as long as no label layer built from that object is drawn.
        /// </summary>
        public SharpMap.Map Map;
        /// <summary>
        /// Type of System.Drawing.Color, used as the DataType of every "Color" column added to the
        /// feature tables.
        /// </summary>
        public Type colorType = Color.White.GetType();
        
        #region constructor
        public DxfFile(string filename,SharpMap.Map map)
        {
            try
            {
                // OGR must be configured and its drivers registered before Ogr.Open below can find
                // the DXF driver.
                GdalConfiguration.ConfigureOgr();
                Ogr.RegisterAll();
            }
            catch (Exception e)
            {
                throw e;
            }
            string driverName = string.Empty;
            // GetTempFileName creates an empty file and returns its path; appending ".dxf" gives a
            // second, distinct path, which the writer below creates.
            string tmpFilename = System.IO.Path.GetTempFileName()+".dxf";
            // The source is read with the encoding that Utils.GetEncodingFromFile reports, while
            // the StreamWriter writes UTF-8 by default, so the copy's text is UTF-8 whatever the
            // input encoding was.
            using (System.IO.StreamReader sr = new System.IO.StreamReader(filename, Utils.GetEncodingFromFile(filename)))
            {
                using (System.IO.StreamWriter sw = new System.IO.StreamWriter(tmpFilename))
                {
                    // Lines are copied one at a time until the end of the stream; on an empty file
                    // the first ReadLine returns null and Trim then throws.
                    do
                    {
                        string line = sr.ReadLine();
                        // In the header, the two lines after "$DWGCODEPAGE" are its group code and
                        // value; both are skipped and replaced by group code 3 and "UTF-8", so the
                        // code page the copy declares matches the encoding it was written in.
                        if (line.Trim() == "$DWGCODEPAGE")
                        {
                            sw.WriteLine(line);
                            sr.ReadLine();
                            sr.ReadLine();
                            sw.WriteLine("  3");
                            sw.WriteLine("UTF-8");
                        }
                        else
                        {
                            sw.WriteLine(line);
                        }
                    }
                    while (!sr.EndOfStream);
                }
            }
            // The second argument 0 opens the copy read-only.
            _dataSource = Ogr.Open(tmpFilename, 0);
            if (_dataSource != null) driverName = _dataSource.GetDriver().GetName();
            // Any result other than a successful open by the DXF driver raises an exception, so a
            // constructed object always holds a DXF data source.
            if (_dataSource == null || driverName.CompareTo("DXF") != 0)
                throw new Exception("Unable to open DGN file");

            for (int iLayer = 0; iLayer < _dataSource.GetLayerCount(); iLayer++)
            {
                OSGeo.OGR.Layer osLayer = _dataSource.GetLayerByIndex(iLayer);
                // Null layers are skipped, so _layers can hold fewer names than GetLayerCount
                // reports.
                if (osLayer != null)
                {
                    FeatureDefn def = osLayer.GetLayerDefn();
                    _layers.Add(def.GetName());  
                }
            }
            Map = map;
        }
        #endregion
        /// <summary>
        /// Returns one dxfEntity for each non-text feature across all layers, in layer order and
        /// then in feature order.
        /// </summary>
        public List<dxfEntity> GetEntities()
        {
            List<dxfEntity> entitiesList = new List<dxfEntity>();

            for (int i = 0; i < _layers.Count; i++)
            {
                string layername = _layers[i];
                OSGeo.OGR.Layer osLayer = _dataSource.GetLayerByName(layername);
                FeatureDefn layerDef = osLayer.GetLayerDefn();

                // ResetReading restarts the cursor, so a second call returns the same features
                // instead of continuing from where the previous pass stopped.
                osLayer.ResetReading();
                Feature fea = null;
                while ((fea = osLayer.GetNextFeature()) != null)
                {
                    if (!IsTextEntity(fea))
                    {
                        dxfEntity e = new dxfEntity(fea);
                        entitiesList.Add(e);
                    }
                    // Each OGR feature is disposed as soon as it has been converted; the dxfEntity
                    // keeps only its own NTS geometry, parsed from WKB, and its Color.
                    fea.Dispose();
                }
                osLayer.Dispose();
            }
            return entitiesList;
        }

        /// <summary>
        /// Returns the vertices of every non-text entity in the file, or an empty list when the
        /// file does not exist or when opening or reading it throws.
        /// </summary>
        public static List<Coordinate> GetDxfCoordinates(string dxfFilePath)
        {
            List<Coordinate> coordinates = new List<Coordinate>();
            
            if (System.IO.File.Exists(dxfFilePath))
            {
                try
                {
                    DxfFile dxfFile = new DxfFile(dxfFilePath, null);
                    coordinates = dxfFile.GetDxfCoordinates();
                }
                catch 
                {
                    return new List<Coordinate>();              
                }
            }
            return coordinates;
        }


        /// <summary>
        /// Concatenates each entity's coordinates in entity order, so a line with 3 vertices
        /// followed by a point gives 4 coordinates; an entity without OGR geometry has a null Geom
        /// and makes this throw.
        /// </summary>
        public List<Coordinate> GetDxfCoordinates()
        {
            List<dxfEntity> dxfs = GetEntities();
            List<Coordinate> coords = new List<Coordinate>();
            foreach (dxfEntity dxf in dxfs)
            {
                coords.AddRange(dxf.Geom.Coordinates);
            }
            return coords;
        }
        /// <summary>
        /// Same walk as GetEntities, but it keeps only the features that IsTextEntity accepts.
        /// </summary>
        public List<dxfTextEntity> GetTextEntities()
        {
            List<dxfTextEntity> entitiesList = new List<dxfTextEntity>();

            for (int i = 0; i < _layers.Count; i++)
            {
                string layername = _layers[i];
                OSGeo.OGR.Layer osLayer = _dataSource.GetLayerByName(layername);
                osLayer.ResetReading();
                Feature fea = null;
                while ((fea = osLayer.GetNextFeature()) != null)
                {
                    if (IsTextEntity(fea))
                        entitiesList.Add(new dxfTextEntity(fea));
                    fea.Dispose();
                }
                osLayer.Dispose();
            }
            return entitiesList;
        }

        public VectorLayer GetGeometryLayer()
        {
            List<dxfEntity> entities = GetEntities();
            GeometryFeatureProvider dxfGeometryFeatureProvider = new GeometryFeatureProvider(entities.Select(x => x.Geom));
            VectorLayer dxfGeometryLayer = new VectorLayer("DxfLayer", dxfGeometryFeatureProvider);
            // The column is added after the provider has already created its rows from the
            // geometries, and the loop below fills it in.
            dxfGeometryFeatureProvider.Features.Columns.Add(new DataColumn("Color", colorType));

            for (int i = 0; i < dxfGeometryFeatureProvider.GetFeatureCount(); i++)
            {
                var fea = dxfGeometryFeatureProvider.GetFeature((uint)i);
                if (fea.Geometry != null)
                {
                    // Each row is matched back to its entity by reference equality of the geometry
                    // object, which works because the provider was built from these same Geom
                    // instances; the first entity holding that reference supplies the colour.
                    fea["Color"] = entities.FirstOrDefault(x => ReferenceEquals(x.Geom, dxfGeometryFeatureProvider.GetFeature((uint)i).Geometry)).Color;
                }
            }

            // The theme is evaluated for each row at render time and gives the feature a
            // VectorStyle whose line colour is that row's Color.
            dxfGeometryLayer.Theme = new CustomTheme(x => VectorTheme(x));
            dxfGeometryLayer.LayerName = LayerNames.DXF.ToString();
            return dxfGeometryLayer;
        }



        /// <summary>
        /// Builds a label layer of the text entities, each row holding colour, height, layer, text
        /// and rotation from its dxfTextEntity; the name argument becomes the LayerName.
        /// </summary>
        public LabelLayer GetLabelLayer(string name)
        {
            List<dxfTextEntity> labels = GetTextEntities();
            GeometryFeatureProvider dxfLabelProvider = new GeometryFeatureProvider(labels.Select(x => x.Geom));
            dxfLabelProvider.Features.Columns.Add(new DataColumn("Color", colorType));
            dxfLabelProvider.Features.Columns.Add(new DataColumn("Height", Type.GetType("System.Double")));
            dxfLabelProvider.Features.Columns.Add(new DataColumn("Layer", Type.GetType("System.String")));
            dxfLabelProvider.Features.Columns.Add(new DataColumn("TextString", Type.GetType("System.String")));
            dxfLabelProvider.Features.Columns.Add(new DataColumn("Rotation", Type.GetType("System.Double")));

            for (int i = 0; i < dxfLabelProvider.GetFeatureCount(); i++)
            {
                var fea = dxfLabelProvider.GetFeature((uint)i);
                if (fea.Geometry != null)
                {
                    // The five lookups below each find the same label by geometry reference and
                    // copy one property into its column.
                    fea["Color"] = labels.FirstOrDefault(x => ReferenceEquals(x.Geom, dxfLabelProvider.GetFeature((uint)i).Geometry)).Color;
                    fea["Height"] = labels.FirstOrDefault(x => ReferenceEquals(x.Geom, dxfLabelProvider.GetFeature((uint)i).Geometry)).Height;
                    fea["Layer"] = labels.FirstOrDefault(x => ReferenceEquals(x.Geom, dxfLabelProvider.GetFeature((uint)i).Geometry)).Layer;
                    fea["TextString"] = labels.FirstOrDefault(x => ReferenceEquals(x.Geom, dxfLabelProvider.GetFeature((uint)i).Geometry)).TextString;
                    fea["Rotation"] = labels.FirstOrDefault(x => ReferenceEquals(x.Geom, dxfLabelProvider.GetFeature((uint)i).Geometry)).Rotation;
                }
            }

            LabelLayer dxfLabelLayer = new LabelLayer("DxfTextLayer")
            {
                DataSource = dxfLabelProvider
            };

            dxfLabelLayer.LabelStringDelegate = delegate(FeatureDataRow x)
            {
                // The drawn text is the TextString value followed by a period, so an empty value
                // renders as a lone ".".
                return x["TextString"]?.ToString() + ".";
            };
            dxfLabelLayer.Theme = new CustomTheme(x => LabelTheme(x));

            dxfLabelLayer.LayerName = name;
            return dxfLabelLayer;
        }

        private bool IsTextEntity(Feature fea)
        {
            // A feature counts as text only when its second attribute field equals this subclass
            // string exactly.
            return fea.GetFieldAsString(1) == "AcDbEntity:AcDbText:AcDbText";
        }

        private VectorStyle VectorTheme(FeatureDataRow row)
        {
            VectorStyle style = new VectorStyle();
            style.Line.Color = (Color)row["Color"];
            return style;
        }

        private LabelStyle LabelTheme(FeatureDataRow row)
        {
            LabelStyle labelStyle = new LabelStyle();
            // Font size grows with text height and shrinks with map scale: Height 2 at MapScale
            // 1000 gives 10*2*750/1000 = 15, while at MapScale 5000 it gives 3.
            float height = 10f * (float)(double)row["Height"] * 750f / (float)Map.MapScale;
            // Sizes of 7 or less get a 0.01 font, which leaves the label effectively invisible
            // instead of drawing it tiny, so the MapScale 5000 example above shows nothing
            // legible.
            if (height > 7)
            {
                labelStyle.ForeColor = (Color)row["Color"];
                // The stored rotation is negated before SharpMap receives it.
                labelStyle.Rotation = -(float)(double)row["Rotation"];
                labelStyle.Halo = new Pen(Color.White, 4);
                labelStyle.Font = new Font(FontFamily.GenericSerif, height);
            }
            else
            {
                labelStyle.Font = new Font(FontFamily.GenericSerif, 0.01f);
            }
            return labelStyle;
        }
        #region nested class
        /// <summary>
        /// Wraps one OGR feature as a 2D NTS geometry plus the colour taken from its pen style.
        /// </summary>
        public class dxfEntity
        {
            #region constructor
            public dxfEntity(Feature fea)
            {
                string StyleString = fea.GetStyleString();

                GeometryFactory gf = new GeometryFactory();
                // For a style such as PEN(c:#FF0000,...), Substring(6, 7) skips "PEN(c:" and takes
                // the seven characters "#FF0000"; features without a PEN( style keep the default
                // empty Color.
                if (fea.GetFieldAsString(1) != "AcDbEntity:AcDbText" && StyleString.StartsWith("PEN("))
                    Color = ColorTranslator.FromHtml(StyleString.Substring(6, 7));
                OSGeo.OGR.Geometry geom = fea.GetGeometryRef();
                if (geom != null)
                {
                    wkbGeometryType wkbType = geom.GetGeometryType();
                    // FlattenTo2D drops any Z values before export, so the resulting NTS geometry
                    // is two-dimensional.
                    geom.FlattenTo2D();
                    // The buffer is sized to WkbSize so that ExportToWkb fills it exactly.
                    byte[] buffer = new byte[geom.WkbSize()];
                    try
                    {
                        geom.ExportToWkb(buffer);
                    }
                    catch (Exception e)
                    {
                        throw e;
                    }
                    // The geometry is parsed with a new GeometryFactory; when the feature has no
                    // OGR geometry, Geom stays null.
                    Geom = SharpMap.Converters.WellKnownBinary.GeometryFromWKB.Parse(buffer, gf);
                    geom.Dispose();
                }
            }
            #endregion
            #region properties
            public string Layer { get; set; }
            public Color Color { get; set; }
            public NetTopologySuite.Geometries.Geometry Geom { get; set; }
            #endregion

        } 
        /// <summary>
        /// Text feature: the base constructor fills Geom (and Color where a PEN( style applies),
        /// and this constructor then parses the LABEL( style for rotation, height, colour and text.
        /// </summary>
        public class dxfTextEntity : dxfEntity
        {
            #region constructor
            public dxfTextEntity(Feature fea) : base(fea)
            {
                string StyleString = fea.GetStyleString();

                // The label style is split on the commas outside quoted values, so a text value
                // that contains a comma stays whole, and the s:, c: and t: parts must all be
                // present or Find returns null and Substring throws.
                if (fea.GetFieldAsString(1) == "AcDbEntity:AcDbText:AcDbText" && StyleString.StartsWith("LABEL("))
                {
                    List<string> styleParts = Regex.Matches(StyleString, "(?:\"(?:\\\\.|[^\"\\\\])*\"|[^,\"])+").Cast<Match>().Select(m => m.Value).ToList();

                    if (styleParts.Exists(x => x.StartsWith("a:")))

                    {
                        // Rotation is optional and stays 0 when the style has no a: part.
                        Rotation = Convert.ToDouble(styleParts.Find(x => x.StartsWith("a:")).Substring(2), CultureInfo.InvariantCulture);
                    }
                    // OGR writes numbers with a decimal point and the size with its ground unit
                    // "g", and the colour last, before the closing parenthesis.
                    Height = Convert.ToDouble(styleParts.Find(x => x.StartsWith("s:")).Substring(2).TrimEnd('g'), CultureInfo.InvariantCulture);
                    Color = ColorTranslator.FromHtml(styleParts.Find(x => x.StartsWith("c:")).Substring(2).TrimEnd(')'));
                    TextString = styleParts.Find(x => x.StartsWith("t:")).Substring(2);
                    // Drops the first and last characters, the quotes around the t: value; a value
                    // shorter than two characters makes Substring throw.
                    TextString = TextString.Substring(1, TextString.Length - 2);


                    byte[] textBytes = System.Text.Encoding.Default.GetBytes(TextString);

                    // The loop below builds two bytes per output character: the first comes from
                    // textBytes and the second is 0 or 3.
                    List<byte> bytes = new List<byte>();
                    for (int i = 0; i < textBytes.Length; i++)
                    {
                        // The last byte can never start a 195 sequence; it is always passed
                        // through and paired with 0.
                        if (i <= textBytes.Length - 2)
                        {
                            // A 195 byte is consumed together with the bytes that follow it. When
                            // at least three bytes follow and they begin with 142, 194, the byte
                            // three ahead is paired with 3 and four bytes are consumed; otherwise
                            // the next byte is paired with 3 and two are consumed. For example,
                            // [65, 195, 142, 194, 177] gives [65, 0, 177, 3].
                            if (textBytes[i] == 195)
                            {
                                if (i <= textBytes.Length - 4)
                                {
                                    if (textBytes[i + 1] == 142 && textBytes[i + 2] == 194)
                                    {
                                        bytes.Add(textBytes[i + 3]);
                                        bytes.Add(3);
                                        i = i + 3;
                                    }
                                    else
                                    {
                                        bytes.Add(textBytes[i + 1]);
                                        bytes.Add(3);
                                        i = i + 1;
                                    }
                                }
                                else
                                {
                                    bytes.Add(textBytes[i + 1]);
                                    bytes.Add(3);
                                    i = i + 1;
                                }
                            }
                            else
                            {
                                bytes.Add(textBytes[i]);
                                bytes.Add(0);
                            }
                        }
                        else
                        {
                            bytes.Add(textBytes[i]);
                            bytes.Add(0);
                        }
                    }

                    // Encoding.Unicode is little-endian UTF-16, so each byte pair becomes one
                    // character whose low byte is the pair's first byte.
                    TextString = new string(System.Text.Encoding.Unicode.GetChars(bytes.ToArray()));
                }
            }
            #endregion
            #region properties
            public double Rotation { get; set; }
            public string TextString { get; set; }
            public double Height { get; set; }
            #endregion
        }
        #endregion
    }
}
