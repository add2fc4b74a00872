#if KTIMA
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using KtimaStatement;
using Tests.Data;
using Tests.Helpers;
using Xunit;
using static Tests.Statement.StatementKit;

namespace Tests.Statement
{
    public class FrmSecondaryTests
    {
        [Fact]
        public void PlaceStartsAtTheDefaultUnitAndFollowsRegionUnitMunicipalitiesAndCommunity()
        {
            var file = TestDb.Create();
            using (var db = TestDb.Open(file))
            {
                var form = Open(db, NewStatement(db));
                var dimoi = F<ListView>(form, "lsvDimoi");
                var kinotites = F<ComboBox>(form, "cmbKinotites");
                Assert.Equal(("ΑΤΤΙΚΗΣ", "ΑΝΑΤΟΛΙΚΗΣ ΑΤΤΙΚΗΣ"), (F<ComboBox>(form, "cmbPeriferia").Text, F<ComboBox>(form, "cmbPerEnot").Text));
                Assert.Equal(new[] { "ΜΑΡΑΘΩΝΟΣ" }, dimoi.CheckedItems.Cast<ListViewItem>().Select(i => i.Text));

                dimoi.Items[1].Checked = true; // ΣΠΑΤΩΝ - ΑΡΤΕΜΙΔΟΣ as well: the communities of both
                Assert.Equal(5, kinotites.Items.Count);
                kinotites.SelectedIndex = kinotites.Items.Cast<LUT_KINOTITA>().ToList().FindIndex(k => k.name == "ΣΠΑΤΩΝ");
                Dialogs.Invoke(form, "SelectKinotitaEvent", kinotites, EventArgs.Empty);

                // None checked: the community list empties and the statement keeps its place.
                foreach (ListViewItem item in dimoi.Items) item.Checked = false;
                Assert.Empty(kinotites.Items);
                Assert.Equal(("ΣΠΑΤΩΝ - ΑΡΤΕΜΙΔΟΣ", "ΣΠΑΤΩΝ", "ΣΠΑΤΩΝ"), (form.Statement.dimos, form.Statement.dim_en, form.Statement.kinotita));
                form.Close();
            }
            using (var db = TestDb.Open(file))
            {
                var statement = db.STATEMENT.Single();
                Assert.Equal(("0101", "ΣΠΑΤΩΝ - ΑΡΤΕΜΙΔΟΣ", "ΣΠΑΤΩΝ"), (statement.per_en_code, statement.dimos, statement.kinotita));
                var form = Open(db, statement);
                var periferia = F<ComboBox>(form, "cmbPeriferia");
                periferia.SelectedIndex = periferia.FindStringExact("ΚΕΝΤΡΙΚΗΣ ΜΑΚΕΔΟΝΙΑΣ");
                Dialogs.Invoke(form, "SelectPeriferiaEvent", periferia, EventArgs.Empty);
                form.Close();
                Assert.Equal(("0201", "ΘΕΣΣΑΛΟΝΙΚΗΣ", "ΘΕΣΣΑΛΟΝΙΚΗΣ"), (statement.per_en_code, statement.dimos, statement.kinotita));
            }
        }
    }
}
#endif
