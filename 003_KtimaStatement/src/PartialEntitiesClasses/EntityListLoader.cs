/*
 * Reads lookup tables and property columns from the entity context into static lists for the rest
 * of the program. The first GetInstance call creates the single instance and fills every list.
 * Later calls return that instance and ignore the context they pass, so the lists are never
 * reloaded.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using System.Diagnostics;

namespace KtimaStatement.PartialEntitiesClasses
{
    public sealed class EntityListLoader
    {

        private KtimaStatementEntities _context;

        public static List<LUT_LAND_USE> LutLandUseList { get; private set; }
        public static List<LUT_RIGHT_TYPE> LutRightTypeList { get; private set; }
        public static List<LUT_WAYOWN> LutWayOwnList { get; private set; }
        public static List<string> StreetList { get; private set; }
        public static List<string> TksList { get; private set; }
        public static List<string> LocationsList { get; private set; }
        public static List<LUT_LAND_USE> AstikaLutLandUseList { get; private set; }
        public static List<LUT_DOC_TYPE> LegalDocTypeList { get; private set; }
        public static List<LUT_DOC_TYPE> NonLegalDocTypeList { get; private set; }
        public static List<LUT_LAND_USE> OtherLutLandUseList { get; private set; }

        /// <summary>
        /// Singleton pattern
        /// </summary>
        private static EntityListLoader _instance;
        public static EntityListLoader GetInstance(KtimaStatementEntities context)
        {
            if (_instance == null)
            {
                _instance = new EntityListLoader(context);
            }
            return _instance;
        }

        /// <summary>
        /// Loading runs in the constructor, so the static lists stay null until GetInstance has
        /// been called once.
        /// </summary>
        private EntityListLoader(KtimaStatementEntities context)
        {
            _context = context;
            LoadLists();
        }

        private void LoadLists()
        {
            Stopwatch stopWatch = new Stopwatch();

            stopWatch.Start();
            LutLandUseList = _context.LUT_LAND_USE.OrderBy(x => x.land_use_type).ThenBy(x => x.land_use_descr).ToList();
            LutRightTypeList = _context.LUT_RIGHT_TYPE.ToList();
            LutWayOwnList = _context.LUT_WAYOWN.ToList();
            // These three lists hold one entry per PROP row, without Distinct, so repeated values
            // are kept.
            StreetList = _context.PROP.Select(p => p.street).ToList();
            TksList = _context.PROP.Select(p => p.tk).ToList();
            LocationsList = _context.PROP.Select(p => p.location).ToList();
            // Urban land uses are every land use except type "HH", in no set order.
            AstikaLutLandUseList = _context.LUT_LAND_USE.Where(l => !l.land_use_type.Equals("HH")).ToList();
            // Rows whose is_legal is null match neither this filter nor the next one, so they
            // appear in neither document-type list.
            LegalDocTypeList = _context.LUT_DOC_TYPE.Where(d => d.is_legal.Value == true).OrderBy(d => d.doc_type_descr).ToList();
            NonLegalDocTypeList = _context.LUT_DOC_TYPE.Where(d => d.is_legal == false).OrderBy(d => d.doc_type_descr).ToList();
            // Keeps only the land uses whose description equals one of these three names, ignoring
            // case.
            OtherLutLandUseList = _context.LUT_LAND_USE.Where(l => l.land_use_descr.Equals("Αποθήκη", StringComparison.OrdinalIgnoreCase) || l.land_use_descr.Equals("Θέση Στάθμευσης", StringComparison.OrdinalIgnoreCase) || l.land_use_descr.Equals("Άλλος χώρος", StringComparison.OrdinalIgnoreCase))
                .ToList();
            stopWatch.Stop();
        }

    }
}
