/*
 * Holds one property of a statement together with its buildings, documents, co-owners, neighbours,
 * GPS points and sub-properties, and the geometry, background and layer file paths used to map it.
 * Geometry comes in from a KML or polygon layer, which is stored in shape or as GPS points, or as
 * shapefile, DXF or KML paths. GetShapeCoordinates reads those sources back for CalculateArea.
 * GetClone copies the property and its children without keys, and SetChildrenKeys stamps ben_id
 * and statement_id onto every child. The background string packs a layer type and a name:
 * SetBackground writes it and the Get methods split it.
 */
using Geometry = NetTopologySuite.Geometries.Geometry;
using KtimaStatement.Classes;
using KtimaStatement.LayerClasses;
using KtimaStatement.Properties;
using NetTopologySuite.Geometries;
using SharpKml.Dom;
using SharpMap;
using SharpMap.Converters.WellKnownText;
using SharpMap.Data.Providers;
using SharpMap.Layers;
using System;
using System.Collections.Generic;
using System.Data.Entity.Spatial;
using System.IO;
using System.Linq;




namespace KtimaStatement
{
    public class PROP
    {
        /// <summary>
        /// Cached inverse of is_entos_sxediou, refreshed on each read of IsEktosSxediou and copied
        /// by GetClone.
        /// </summary>
        private bool is_ektos_sxediou;

        /// <summary>
        /// Starts every child collection empty, so callers can add, loop and clone without null
        /// checks.
        /// </summary>
        public PROP()
        {
            this.BLD = new HashSet<BLD>();
            this.COOWNER = new HashSet<COOWNER>();
            this.DOC_OTHER = new HashSet<DOC_OTHER>();
            this.GPS = new HashSet<GPS>();
            this.NEIGHBOR = new HashSet<NEIGHBOR>();
            this.PROP_BEN = new HashSet<PROP_BEN>();
            this.SUBPROP = new HashSet<SUBPROP>();
            this.DOC = new HashSet<DOC>();
        }

        public int prop_id { get; set; }
        public int statement_id { get; set; }
        public string street { get; set; }
        public string street_num { get; set; }
        public string tk { get; set; }
        public string location { get; set; }
        public decimal? area { get; set; }
        public string land_use_code { get; set; }
        public bool is_entos_sxediou { get; set; }
        public string right_type_id { get; set; }
        /// <summary>
        /// right_numer and right_denom hold the ownership share that Fraction reads and writes.
        /// </summary>
        public decimal? right_numer { get; set; }
        public decimal? right_denom { get; set; }
        public string text { get; set; }
        public bool? isAdversePossession { get; set; }
        public string comment { get; set; }
        public bool? wms { get; set; }
        public string shapefile { get; set; }
        public string dxf_file { get; set; }
        public int ben_id { get; set; }
        /// <summary>
        /// Polygon set by SaveLayerAsKmlShape or SaveLayerAsPolygonShape and read for
        /// LayerNames.POLYGON in GetShapeCoordinates.
        /// </summary>
        public DbGeometry shape { get; set; }
        public string background { get; set; }
        public DbGeometry zoomEnvelope { get; set; }
        public string kml_file { get; set; }
        public string amount_coinage { get; set; }
        public string insurance_demands { get; set; }
        public DateTime? date_expire_demand { get; set; }
        public DateTime? date_start_lease { get; set; }
        public string mine_duration { get; set; }
        public decimal? transferable_area { get; set; }


        public virtual ICollection<BLD> BLD { get; set; }
        public virtual ICollection<COOWNER> COOWNER { get; set; }
        public virtual ICollection<DOC_OTHER> DOC_OTHER { get; set; }
        public virtual ICollection<GPS> GPS { get; set; }
        public virtual LUT_LAND_USE LUT_LAND_USE { get; set; }
        public virtual LUT_RIGHT_TYPE LUT_RIGHT_TYPE { get; set; }
        public virtual ICollection<NEIGHBOR> NEIGHBOR { get; set; }
        public virtual ICollection<PROP_BEN> PROP_BEN { get; set; }
        public virtual STATEMENT STATEMENT { get; set; }
        public virtual ICollection<SUBPROP> SUBPROP { get; set; }
        public virtual TOPO_OTHER TOPO_OTHER { get; set; }
        public virtual TOPOGRAFIKO TOPOGRAFIKO { get; set; }
        public virtual ICollection<DOC> DOC { get; set; }
        /// <summary>
        /// Map and PrintPoligonCoord are not copied by GetClone.
        /// </summary>
        public Map Map { get; set; }
        public bool PrintPoligonCoord { get; set; }
        /// <summary>
        /// Binds a new property to its statement by copying statement_id and ben_id; right_type_id
        /// defaults to "0", and prop_id stays 0.
        /// </summary>
        public PROP(STATEMENT statement) : this()
        {
            STATEMENT = statement;
            statement_id = statement.statement_id;
            ben_id = statement.ben_id;
            right_type_id = "0";
        }

        /// <summary>
        /// Joins type and name with '_': type T with name "ortho" gives "T_ortho". A null or empty
        /// name forces NONE, which gives "NONE_".
        /// </summary>
        public void SetBackground(string backgroundName, BackgroundLayers type)
        {
            if (string.IsNullOrEmpty(backgroundName))
            {
                type = BackgroundLayers.NONE;
            }
            background = string.Join("_", type.ToString(), backgroundName);
        }

        /// <summary>
        /// Returns the first value in Enum.GetValues order whose name occurs anywhere in
        /// background. Because Contains is used, a value whose name is inside another name, or
        /// inside the stored background name, can match first. An empty background or no match
        /// gives NONE.
        /// </summary>
        public BackgroundLayers GetBackGroundType()
        {
            if (!string.IsNullOrEmpty(background))
            {
                foreach (BackgroundLayers item in Enum.GetValues(typeof(BackgroundLayers)))
                {
                    if (background.Contains(item.ToString()))
                    {
                        return item;
                    }
                }
            }
            return BackgroundLayers.NONE;
        }

        /// <summary>
        /// Returns the part after '_' only when there are exactly two parts. "T_ortho" gives
        /// "ortho", but "T_my_map" gives an empty string, as does an empty background.
        /// </summary>
        public string GetBackgroundTrueName()
        {
            string result = string.Empty;
            if (!string.IsNullOrEmpty(background))
            {
                string[] split = background.Split('_');
                if (split != null && split.Length == 2)
                {
                    result = split[1];
                }
            }
            return result;
        }
        /// <summary>
        /// For each placemark only the first geometry is used. A point adds a new GPS row for this
        /// property, a polygon is written to shape as WKT with the given SRID, and other types are
        /// ignored. With several polygon placemarks, the last one processed stays in shape.
        /// </summary>
        public void SaveLayerAsKmlShape(VectorLayer layer, int srid)
        {
            var dataSource = (layer.DataSource as KmlProvider);
            if (dataSource.Geometries.Count > 0)
            {
                foreach (KeyValuePair<Placemark, List<Geometry>> placemarkGeometries in dataSource.Geometries)
                {
                    Geometry firstGeometry = placemarkGeometries.Value.FirstOrDefault();
                    OgcGeometryType geoType;
                    if (Enum.TryParse(firstGeometry.GeometryType, out geoType))
                    {
                        switch (geoType)
                        {
                            case OgcGeometryType.Point:
                                GPS gps = new GPS(this, firstGeometry.Coordinate.X, firstGeometry.Coordinate.Y);
                                GPS.Add(gps);
                                break;
                            case OgcGeometryType.Polygon:
                                var geom = firstGeometry.AsText();
                                shape = DbGeometry.PolygonFromText(geom, srid);
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Takes the first geometry of a GeometryProvider layer as the polygon; a null layer clears
        /// shape instead.
        /// </summary>
        public void SaveLayerAsPolygonShape(VectorLayer layer, int srid)
        {
            if (layer != null)
            {
                var geom = (layer.DataSource as GeometryProvider).Geometries.First().AsText();
                shape = DbGeometry.PolygonFromText(geom, srid);
                return;
            }
            shape = null;
        }

        /// <summary>
        /// Copies statement_id and ben_id onto every child, including FOLLOWUP rows under each
        /// SUBPROP and TOPO_OTHER and TOPOGRAFIKO when present. The keys come from st if it is
        /// given, and from this property otherwise. This property's own keys and the children's
        /// prop_id are left unchanged. Returns this so it can be chained after GetClone.
        /// </summary>
        public PROP SetChildrenKeys(STATEMENT st)
        {
            int statement_id = st == null ? this.statement_id : st.statement_id;
            int ben_id = st == null ? this.ben_id : st.ben_id;
            // ToList is needed because ICollection has no ForEach.
            GPS.ToList().ForEach(gps =>
            {
                gps.ben_id = ben_id;
                gps.statement_id = statement_id;

            });
            NEIGHBOR.ToList().ForEach(n =>
            {
                n.ben_id = ben_id;
                n.statement_id = statement_id;
            });
            BLD.ToList().ForEach(b =>
            {
                b.ben_id = ben_id;
                b.statement_id = statement_id;
            });
            if (TOPO_OTHER != null)
            {
                TOPO_OTHER.ben_id = ben_id;
                TOPO_OTHER.statement_id = statement_id;
            }
            if (TOPOGRAFIKO != null)
            {
                TOPOGRAFIKO.ben_id = ben_id;
                TOPOGRAFIKO.statement_id = statement_id;
            }
            foreach (var sp in SUBPROP)
            {
                sp.ben_id = ben_id;
                sp.statement_id = statement_id;
                sp.FOLLOWUP.ToList().ForEach(f =>
                {
                    f.ben_id = ben_id;
                    f.statement_id = statement_id;
                });
            }

            DOC_OTHER.ToList().ForEach(doc =>
            {
                doc.ben_id = ben_id;
                doc.statement_id = statement_id;
            });

            DOC.ToList().ForEach(doc =>
            {
                doc.ben_id = ben_id;
                doc.statement_id = statement_id;
            });
            COOWNER.ToList().ForEach(c =>
            {
                c.ben_id = ben_id;
                c.statement_id = statement_id;
            });
            foreach (var item in PROP_BEN)
            {
                item.ben_id = ben_id;
                item.statement_id = statement_id;
            }
            return this;
        }

        /// <summary>
        /// Scalars, geometry and file paths are copied, lookup entities are shared, and each child
        /// is copied through its own GetClone into a List. prop_id, statement_id, ben_id and
        /// STATEMENT stay unset, so the copy has no keys until SetChildrenKeys or the caller sets
        /// them.
        /// </summary>
        public PROP GetClone()
        {
            return new PROP()
            {
                area = area,
                TOPOGRAFIKO = TOPOGRAFIKO?.GetClone(),
                TOPO_OTHER = TOPO_OTHER?.GetClone(),
                is_ektos_sxediou = is_ektos_sxediou,
                is_entos_sxediou = is_entos_sxediou,
                land_use_code = land_use_code,
                location = location,
                LUT_LAND_USE = LUT_LAND_USE,
                LUT_RIGHT_TYPE = LUT_RIGHT_TYPE,
                right_denom = right_denom,
                right_numer = right_numer,
                right_type_id = right_type_id,
                street = street,
                street_num = street_num,
                text = text,
                tk = tk,
                wms = wms,
                shape = shape,
                shapefile = shapefile,
                dxf_file = dxf_file,
                kml_file = kml_file,
                isAdversePossession = isAdversePossession,
                background = background,
                comment = comment,
                amount_coinage = amount_coinage,
                insurance_demands = insurance_demands,
                date_expire_demand = date_expire_demand,
                date_start_lease = date_start_lease,
                mine_duration = mine_duration,
                transferable_area = transferable_area,
                BLD = BLD.Select(b => b.GetClone()).ToList(),
                DOC = DOC.Select(d => d.GetClone()).ToList(),
                DOC_OTHER = DOC_OTHER.Select(d => d.GetClone()).ToList(),
                GPS = GPS.Select(g => g.GetClone()).ToList(),
                NEIGHBOR = NEIGHBOR.Select(n => n.GetClone()).ToList(),
                SUBPROP = SUBPROP.Select(s => s.GetClone()).ToList(),
                PROP_BEN = PROP_BEN.Select(pb => pb.GetClone()).ToList(),
                COOWNER = COOWNER.Select(co => co.GetClone()).ToList()
            };
        }

        /// <summary>
        /// Inverse view of is_entos_sxediou: setting true stores false there, and each read
        /// recomputes the inverse and caches it.
        /// </summary>
        public bool IsEktosSxediou
        {
            get
            {
                return is_ektos_sxediou = !is_entos_sxediou;
            }
            set
            {
                is_entos_sxediou = !value;
            }
        }

        /// <summary>
        /// Shared mutable default for Fraction and FormattedFraction; changing it affects every
        /// instance.
        /// </summary>
        public static decimal DefaultFractionDenominator = 100;

        /// <summary>
        /// Neither box checked gives null, ckb1 gives false, and ckb2 alone gives true; when both
        /// are checked ckb1 wins and the value is false.
        /// </summary>
        public void setAdversePosition(bool ckb1, bool ckb2)
        {
            if (ckb1 == false && ckb2 == false)
                isAdversePossession = null;
            else if (ckb1 == true)
                isAdversePossession = false;
            else if (ckb2 == true)
                isAdversePossession = true;
        }

        /// <summary>
        /// The getter renders right_numer and right_denom through FractionConverter; the setter
        /// parses the text and overwrites both fields.
        /// </summary>
        public string Fraction
        {
            get
            {
                FractionConverter fc = new FractionConverter(right_numer, right_denom, PROP.DefaultFractionDenominator);
                return fc.OwnershipDisplay;
            }
            set
            {
                FractionConverter fc = new FractionConverter(value, DefaultFractionDenominator);
                right_numer = fc.Numerator;
                right_denom = fc.Denominator;
            }
        }

        public string FormattedFraction
        {
            get
            {
                return Utils.GetFormattedFraction(right_denom, Fraction, DefaultFractionDenominator);
            }
        }

        /// <summary>
        /// Joins street, number, location, area and the first sub-property's apartment number and
        /// area, skips null parts, then trims trailing commas and spaces. Example: "Ermou", "5", no
        /// location, area 120.5 and no sub-property give "Ermou 5, 120.500τ.μ.", with the decimal
        /// separator taken from the current culture. If no part is set, the new-statement
        /// placeholder is returned.
        /// </summary>
        public string GetFullPropTitle()
        {
            string streetName = street != null ? street + " " : string.Empty;
            string streetNum = street_num != null ? street_num + ", " : string.Empty;
            string location_ = location != null ? location + ", " : string.Empty;
            string area_ = area.HasValue ? area.Value.ToString("F3") + "τ.μ. " : string.Empty;
            string aptNum = string.Empty, aptArea = string.Empty;
            if (SUBPROP.Count > 0)
            {
                // Uses whichever element the collection enumerates first.
                var sp = SUBPROP.First();
                aptNum = sp.apt_num != null ? sp.apt_num + ", " : string.Empty;
                aptArea = sp.area.HasValue ? sp.area.Value.ToString("F3") + "τ.μ. " : string.Empty;
            }

            string result = (streetName + streetNum + location_ + area_ + aptNum + aptArea).TrimEnd(new char[] { ',', ' ' });
            if (string.IsNullOrEmpty(result))
            {
                result = "<Νέα δήλωση>";
            }
            return result;
        }

        /// <summary>
        /// Cuts titles longer than 18 characters to 18 plus "...", so a 25-character title becomes
        /// 21 characters.
        /// </summary>
        public string ShortPropTitle
        {
            get
            {
                var propTitle = GetFullPropTitle();
                return propTitle.Length > 18 ? propTitle.Substring(0, 18) + "..." : propTitle;
            }
        }

        /// <summary>
        /// Matches the extension case-sensitively, so ".SHP" or any unknown extension changes
        /// nothing.
        /// </summary>
        public void StoreLayerFilename(string filename)
        {
            var selectedExtension = Path.GetExtension(filename);
            switch (selectedExtension)
            {
                case ".shp":
                    shapefile = filename;
                    break;
                case ".dxf":
                    dxf_file = filename;
                    break;
                case ".kmz":
                case ".kml":
                    kml_file = filename;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Works with a full path or a bare extension such as ".dxf", since Path.GetExtension
        /// returns ".dxf" for both; it blanks the field rather than setting it to null.
        /// </summary>
        public void ClearLayerFileName(string extension)
        {
            var selectedExtension = Path.GetExtension(extension);
            switch (selectedExtension)
            {
                case ".shp":
                    shapefile = string.Empty;
                    break;
                case ".dxf":
                    dxf_file = string.Empty;
                    break;
                case ".kmz":
                case ".kml":
                    kml_file = string.Empty;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Drops every geometry source at once: the three paths, the GPS points and shape.
        /// </summary>
        public void ResetLayerFiles()
        {
            dxf_file = string.Empty;
            shapefile = string.Empty;
            kml_file = string.Empty;
            GPS.Clear();
            shape = null;
        }

        /// <summary>
        /// True when any custom GDAL background's UserName equals the whole stored background
        /// string (case-sensitive); a null or empty list gives false.
        /// </summary>
        public bool BackgroundIsInUserSettings()
        {
            var gdalBgrs = Utils.UserSettingToBackgrounds<CustomGdalLayer>(Settings.Default.UserCustomBackgroundsFilePaths);
            if (gdalBgrs == null || gdalBgrs.Count == 0)
            {
                return false;
            }
            return !gdalBgrs.TrueForAll(bgr => string.Compare(background, bgr.UserName) != 0);
        }
        /// <summary>
        /// The settings list is parsed here and again inside BackgroundIsInUserSettings; with no
        /// match, the result is null.
        /// </summary>
        public CustomGdalLayer GetCustomBackground()
        {
            var gdalBgrs = Utils.UserSettingToBackgrounds<CustomGdalLayer>(Settings.Default.UserCustomBackgroundsFilePaths);
            if (BackgroundIsInUserSettings())
            {
                return gdalBgrs.Find(bgr => string.Compare(bgr.UserName, background) == 0);
            }
            return null;
        }

        /// <summary>
        /// Encodes the keys as "prop_id$statement_id", so 12 and 7 give "12$7", which
        /// TextIsPropIdentity splits back.
        /// </summary>
        public string GetPropIdentity()
        {
            return string.Format("{0}${1}", prop_id, statement_id);
        }

        /// <summary>
        /// Needs exactly one '$': "12$7" writes 12 and 7 into ids at the indexes named by
        /// LayerInfo.PropIdentity, while "12" or "1$2$3" return false. ids is always a new
        /// two-element array, and its entries are written only when both parts parse as longs.
        /// </summary>
        public static bool TextIsPropIdentity(string clipboardText, out long[] ids)
        {
            ids = new long[2];
            if (!string.IsNullOrEmpty(clipboardText))
            {
                string[] splits = clipboardText.Split('$');

                if (splits.Length == 2)
                {
                    long prop_id, statement_id;
                    if (long.TryParse(splits[0], out prop_id) && long.TryParse(splits[1], out statement_id))
                    {
                        ids[(short)LayerInfo.PropIdentity.PROP_ID] = prop_id;
                        ids[(short)LayerInfo.PropIdentity.STATEMENT_ID] = statement_id;
                    }
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Υπολογισμός της επιφάνειας του πολυγώνου στην περίπτωση ελεύθερης επιλογής
        /// </summary>
        /// <returns></returns>
        public double CalculateArea(LayerNames layerName)
        {
            Coordinate[] wktCoords = GetShapeCoordinates(layerName);
            double calcArea = 0;
            // Fewer than three points enclose no area, so the result stays 0.
            if (wktCoords.Count() >= 3)
            {
                // LinearRing needs a closed ring, so the first point is appended when the last one
                // differs. For example, (0,0),(10,0),(10,10),(0,10) becomes five points, and the
                // area is 100 in squared coordinate units.
                if (!(wktCoords[0].Equals2D(wktCoords[wktCoords.Length - 1])))
                {
                    Array.Resize(ref wktCoords, wktCoords.Length + 1);
                    wktCoords[wktCoords.Length - 1] = wktCoords[0];
                }
                calcArea = new NetTopologySuite.Geometries.Polygon(new NetTopologySuite.Geometries.LinearRing(wktCoords)).Area;
            }
            return calcArea;
        }

        /// <summary>
        /// Συντεταγμένες του πολυγώνου
        /// </summary>
        public Coordinate[] GetShapeCoordinates(LayerNames layerName)
        {
            Coordinate[] wktCoords = new Coordinate[0];
            switch (layerName)
            {
                case LayerNames.POLYGON:
                    if (shape != null)
                    {
                        wktCoords = GeometryFromWKT.Parse(shape.AsText()).Coordinates;
                    }
                    break;
                case LayerNames.DXF:
                    if (dxf_file != null && File.Exists(dxf_file))
                    {
                        wktCoords = DxfFile.GetDxfCoordinates(dxf_file)?.ToArray() ?? new Coordinate[0];
                    }
                    break;
                case LayerNames.KML_KMZ_ELEMENT:
                    if (kml_file != null && File.Exists(kml_file))
                    {
                        var featLayer = LayerClasses.KmlManager.GetLayerFromKmlKmz(kml_file);
                        if (featLayer != null)
                        {
                            // Disposes the data source once its first geometry has been read.
                            using (featLayer.DataSource)
                            {
                                featLayer.DataSource.Open();
                                wktCoords = featLayer.DataSource.GetGeometriesInView(featLayer.Envelope).FirstOrDefault()?.Coordinates ?? new Coordinate[0];
                            }
                        }
                    }
                    break;
                default:
                    wktCoords = new Coordinate[0];
                    break;
            }
            return wktCoords;
        }
    }
}
