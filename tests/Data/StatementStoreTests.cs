#if KTIMA
using System.Data.Entity;
using System.Data.Entity.Spatial;
using System.Linq;
using KtimaStatement;
using Xunit;

namespace Tests.Data
{
    public class StatementStoreTests
    {
        const string Polygon = "POLYGON ((480000 4200000, 480100 4200000, 480100 4200100, 480000 4200000))";

        /// <summary>
        /// Builds an owner's statement and property the way frmMain, frmSecondary and RightControl do: each entity
        /// made from its parent, added to its set, saved at the forms' save points.
        /// </summary>
        static void SaveOwnerWithStatement(string file)
        {
            using (var context = TestDb.Open(file))
            {
                var ben = new BEN(context.PERSON.First(x => x.person_id == 12 && x.group_id == 10)) { surname = "Παπαδόπουλος", name = "Γιώργος" };
                context.BEN.Add(ben);
                context.SaveChanges();
                var statement = new STATEMENT(ben) { per_en_code = "0101" };
                context.STATEMENT.Add(statement);
                context.SaveChanges();
                var prop = new PROP(statement) { area = 1234.56m, land_use_code = "AA" };
                context.PROP.Add(prop);
                context.SaveChanges();

                context.CONTACT_INFO.Add(new CONTACT_INFO(statement) { phone = "2100000000" });
                context.DELEGATE.Add(new DELEGATE(statement) { surname = "Νικολάου" });
                context.SCANNED_DOC.Add(new SCANNED_DOC("/tmp/title.pdf", statement) { scanned_doc_desc_id = 1 });
                context.BLD.Add(new BLD(prop) { year = "1990", area_floors = 120.5m, floors_use_code = "AA", floors_under_use_code = "1" });
                context.GPS.Add(new GPS(prop) { x = 480000.125m, y = 4200000.5m });
                context.NEIGHBOR.Add(new NEIGHBOR(prop) { neighbor_surname = "Γεωργίου" });
                context.COOWNER.Add(new COOWNER(prop) { coowner_surname = "Ιωάννου" });
                context.DOC.Add(new DOC(prop) { doc_num = "4521" });
                context.DOC_OTHER.Add(new DOC_OTHER(prop) { description = "Τοπογραφικό" });
                prop.TOPOGRAFIKO = new TOPOGRAFIKO(prop) { area = 1230m };
                context.TOPOGRAFIKO.Add(prop.TOPOGRAFIKO);
                var unit = new SUBPROP(prop) { area = 80.25m };
                prop.SUBPROP.Add(unit);
                context.SUBPROP.Add(unit);
                context.FOLLOWUP.Add(new FOLLOWUP(unit) { area = 6.5m });
                prop.shape = DbGeometry.PolygonFromText(Polygon, 2100);
                prop.zoomEnvelope = DbGeometry.PolygonFromText(Polygon, 900913);
                context.SaveChanges();
            }
        }

        [Fact]
        public void StatementWithPropertyAndItsChildrenComesBackInANewContext()
        {
            var file = TestDb.Create();
            SaveOwnerWithStatement(file);

            using (var context = TestDb.Open(file))
            {
                var ben = context.BEN.Include(b => b.STATEMENT.Select(s => s.PROP.Select(p => p.SUBPROP.Select(u => u.FOLLOWUP)))).Single();
                var statement = ben.STATEMENT.Single();
                var prop = statement.PROP.Single();
                Assert.Equal(Polygon, prop.shape.AsText());
                Assert.Equal(2100, prop.shape.CoordinateSystemId);
                Assert.Equal(900913, prop.zoomEnvelope.CoordinateSystemId);
                Assert.Equal(1234.56m, prop.area);
                Assert.Equal("ΑΝΑΤΟΛΙΚΗΣ ΑΤΤΙΚΗΣ", statement.LUT_PERIF_EN.name);
                Assert.Equal("2100000000", statement.CONTACT_INFO.phone);
                Assert.Single(statement.DELEGATE);
                Assert.Equal("Αστυνομική ταυτότητα", statement.SCANNED_DOC.Single().LUT_SCANNED_DOC.scanned_doc_desc);
                var bld = prop.BLD.Single();
                Assert.Equal(("Κατοικία", "Αποθήκη", 120.5m), (bld.LUT_LAND_USE.land_use_descr, bld.LUT_LAND_USE1.land_use_descr, bld.area_floors));
                Assert.Equal((480000.125m, 4200000.5m), (prop.GPS.Single().x, prop.GPS.Single().y));
                Assert.Single(prop.NEIGHBOR);
                Assert.Single(prop.COOWNER);
                Assert.Equal(("Συμβόλαιο", "Αγοραπωλησία"), (prop.DOC.Single().LUT_DOC_TYPE.doc_type_descr, prop.DOC.Single().LUT_WAYOWN.wayown_descr));
                Assert.Equal("Τοπογραφικό διάγραμμα", prop.DOC_OTHER.Single().LUT_DOC_TYPE.doc_type_descr);
                Assert.Equal(1230m, prop.TOPOGRAFIKO.area);
                Assert.Equal("Πλήρης κυριότητα", prop.LUT_RIGHT_TYPE.right_type_descr);
                var unit = prop.SUBPROP.Single();
                Assert.Equal(("Κατοικία", 80.25m), (unit.LUT_LAND_USE.land_use_descr, unit.area));
                // FOLLOWUP(SUBPROP) leaves prop_id unset: the composite key takes it from the divided unit.
                var followup = unit.FOLLOWUP.Single();
                Assert.Equal((prop.prop_id, statement.statement_id, ben.ben_id), (followup.prop_id, followup.statement_id, followup.ben_id));
                Assert.Equal("Άλλος χώρος", followup.LUT_LAND_USE.land_use_descr);
            }
        }

        [Fact]
        public void DeletingAStatementDeletesEverythingItHolds()
        {
            var file = TestDb.Create();
            SaveOwnerWithStatement(file);

            using (var context = TestDb.Open(file))
            {
                var statement = context.BEN.Single().STATEMENT.Single();
                Assert.Single(statement.PROP);
                context.STATEMENT.Remove(statement);
                context.SaveChanges();
            }
            using (var context = TestDb.Open(file))
            {
                Assert.Single(context.BEN);
                Assert.Equal(0, context.STATEMENT.Count() + context.CONTACT_INFO.Count() + context.DELEGATE.Count() + context.SCANNED_DOC.Count()
                    + context.PROP.Count() + context.BLD.Count() + context.GPS.Count() + context.NEIGHBOR.Count() + context.COOWNER.Count()
                    + context.DOC.Count() + context.DOC_OTHER.Count() + context.TOPOGRAFIKO.Count() + context.SUBPROP.Count() + context.FOLLOWUP.Count());
            }
        }

        [Fact]
        public void AStatementSetFromItsDatabaseRowKeepsItsEmptyColumnsEmpty()
        {
            var file = TestDb.Create();
            SaveOwnerWithStatement(file);

            using (var context = TestDb.Open(file))
            {
                context.Database.Connection.Open();
                var command = context.Database.Connection.CreateCommand();
                command.CommandText = "SELECT invoice_id, is_D1_type, place FROM STATEMENT";
                using (var row = command.ExecuteReader())
                {
                    row.Read();
                    var statement = new STATEMENT { invoice_id = 1, is_D1_type = true, place = "Αθήνα" };
                    for (var i = 0; i < row.FieldCount; i++)
                        statement.setPropertyValueByName(row.GetName(i), row.GetValue(i));
                    Assert.Equal(((int?)null, (bool?)null, (string)null), (statement.invoice_id, statement.is_D1_type, statement.place));
                }
            }
        }
    }
}
#endif
