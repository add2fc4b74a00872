/*
 * Drives the main window, the template dialog and the embedded manager control through their
 * buttons, text boxes and grid, then checks the map's background layer, the entry list and the
 * save file. Message boxes are answered through Dialogs, whose Texts hold each box's text in
 * order, so a test both picks the answer and checks which warnings appeared. Tests that preload
 * templates write the save file before building a form, because forms and the control read it when
 * built. The base class removes the file before each test, so a form built without it starts from
 * its single default entry.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SharpMap.Forms;
using Sydevex.UrlTemplateTiles;
using Tests.Helpers;
using Xunit;

namespace Tests.UrlTemplateTiles
{
    /// <summary>The user's jobs in 004: its main window, the template dialog and the embedded control.</summary>
    public class JobTests : SaveFileTest
    {
        /// <summary>
        /// The entry a form starts with when there is no usable save file, in the name#template
        /// form the file uses; tests compare file lines against it.
        /// </summary>
        private const string Osm = "OSM#http://a.tile.openstreetmap.org/{z}/{x}/{y}.png";

        /// <summary>
        /// Reaches the map through the form's private _mapBox field by name, so renaming that field
        /// breaks every test that uses this.
        /// </summary>
        private static SharpMap.Map MapOf(frmMain form) => Dialogs.Field<MapBox>(form, "_mapBox").Map;

        [Fact]
        public void MainWindowOpensWithBingTilesDrawn()
        {
            // The tiles come from the tile stand-in server through http_proxy (test.sh).
            using (var form = new frmMain())
            {
                form.Show();
                var map = MapOf(form);
                // The window starts with exactly one background layer, named Bing.
                Assert.Equal("Bing", Assert.Single(map.BackgroundLayer).LayerName);
                using (var image = (Bitmap)map.GetMap())
                {
                    // Samples every seventh pixel both ways; all counts samples because it is
                    // bumped in the inner loop's step. For a 700 × 700 image that is 100 × 100 =
                    // 10000 samples, and fewer than 2500 may be white.
                    int white = 0, all = 0;
                    for (int x = 0; x < image.Width; x += 7)
                        for (int y = 0; y < image.Height; y += 7, all++)
                            if (image.GetPixel(x, y).ToArgb() == Color.White.ToArgb()) white++;
                    // Pixels are compared by ARGB value because Color equality also compares
                    // names, so a pixel read back would never equal Color.White.
                    Assert.True(white < all / 4, "tiles missing: " + white + " of " + all + " samples white");
                }
            }
        }

        [Fact]
        public void Button1LoadsTheChosenTemplateAsBackground()
        {
            // Written before the form is built, so the dialog opened from it lists this one
            // template at row 0.
            File.WriteAllLines(SaveFile, new[] { "Mine#http://tiles.example.org/{z}/{x}/{y}.png" });
            using (var form = new frmMain())
            using (new Dialogs(dialog =>
            {
                // This callback drives the dialog the button opens: it picks row 0, presses load
                // and returns the result the load button set.
                SelectRow(dialog, 0);
                Click(dialog, "btnLoadMapTile");
                return dialog.DialogResult;
            }))
            {
                form.Show();
                Click(form, "btnUrlManagement");
                // Loading replaces the background with a single TemplateTileLayer named after the
                // chosen entry.
                var layer = Assert.IsType<TemplateTileLayer>(Assert.Single(MapOf(form).BackgroundLayer));
                Assert.Equal("Mine", layer.LayerName);
            }
        }

        [Fact]
        public void DialogAddWarnsOnEmptyFieldsAndAsksAboutOddAddresses()
        {
            using (var form = new frmUrlManagement())
            {
                form.Show();
                // Every box is answered Cancel and its text recorded.
                using (var boxes = new Dialogs(DialogResult.Cancel))
                {
                    // Three presses, each after filling one more field. With both fields empty
                    // only the name warning shows, so the name is checked first and stops the add.
                    // With the name alone the template warning shows, and the ftp template brings
                    // the question, which Cancel refuses.
                    Click(form, "btnAddUrlEntry");
                    Type(form, "txbName", "Odd");
                    Click(form, "btnAddUrlEntry");
                    Type(form, "txbUrlTemplate", "ftp://odd/{z}/{x}/{y}");
                    Click(form, "btnAddUrlEntry");
                    Assert.Equal(new[] { "To πεδίο ονόματος δεν μπορεί να είναι κενό.", "Το πεδίο προτύπου δεν μπορεί να είναι κενό.",
                        "To πρώτυπο uri φαίνεται να μην είναι έγκυρο. Θέλετε να το καταχωρήσετε;" }, boxes.Texts);
                }
                // Nothing was added: the list still holds only the entry the form started with.
                Assert.Single(form.UrlEntries);
                // Answering OK to the same question adds the entry and empties the name box.
                using (new Dialogs(DialogResult.OK))
                    Click(form, "btnAddUrlEntry");
                Assert.Equal("ftp://odd/{z}/{x}/{y}", form.UrlEntries.Last().Template);
                Assert.Equal("", Find<TextBox>(form, "txbName").Text);
            }
        }

        [Fact]
        public void DialogDeletesTheSelectedTemplateOnlyWhenConfirmed()
        {
            File.WriteAllLines(SaveFile, new[] { Osm, "B#http://b.org/{z}/{x}/{y}.png" });
            using (var form = new frmUrlManagement())
            {
                form.Show();
                // Row 1 is B, and the confirmation names the selected template.
                SelectRow(form, 1);
                // Cancel to the confirmation leaves both entries in place.
                using (new Dialogs(DialogResult.Cancel))
                    Click(form, "btnDeleteUrlEntry");
                Assert.Equal(2, form.UrlEntries.Count);
                using (var boxes = new Dialogs(DialogResult.OK))
                {
                    Click(form, "btnDeleteUrlEntry");
                    Assert.Equal("Θέλετε σίγουρα να διαγράψετε το πρότυπο B;", Assert.Single(boxes.Texts));
                }
                Assert.Equal("OSM", Assert.Single(form.UrlEntries).Name);
                // The grid shows the list, so one entry gives one row.
                Assert.Equal(1, Find<DataGridView>(form, "gridUrlTemplate").Rows.Count);
            }
        }

        [Fact]
        public void DialogLoadSavesTheListForNextTime()
        {
            using (var form = new frmUrlManagement())
            {
                form.Show();
                // With no save file the list starts with the default OSM entry, so the new one
                // lands at row 1.
                Type(form, "txbName", "New");
                Type(form, "txbUrlTemplate", "http://new.org/{z}/{x}/{y}.png");
                Click(form, "btnAddUrlEntry");
                SelectRow(form, 1);
                Click(form, "btnLoadMapTile");
                // Load closes the dialog with OK and exposes the chosen entry as SelectedLayer.
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal("New", form.SelectedLayer.LayerName);
            }
            // Once the dialog is gone the save file holds the whole list, default first, one
            // name#template line each, and a fresh dialog reads it back in the same order.
            Assert.Equal(new[] { Osm, "New#http://new.org/{z}/{x}/{y}.png" }, File.ReadAllLines(SaveFile));
            using (var again = new frmUrlManagement())
                Assert.Equal(new[] { "OSM", "New" }, again.UrlEntries.Select(e => e.Name));
        }

        [Fact]
        public void DialogCancelDropsTheSession()
        {
            using (var form = new frmUrlManagement())
            {
                form.Show();
                Type(form, "txbName", "New");
                Type(form, "txbUrlTemplate", "http://new.org/{z}/{x}/{y}.png");
                Click(form, "btnAddUrlEntry");
                // Cancel drops the session: although an entry was added, no save file is written,
                // unlike the control, which writes on add.
                Click(form, "btnCancel");
                Assert.Equal(DialogResult.Cancel, form.DialogResult);
            }
            Assert.False(File.Exists(SaveFile));
        }

        [Fact]
        public void ControlAddsAndItsLoadReplacesTheBackground()
        {
            using (var form = new frmMain())
            {
                form.Show();
                // The control sits in the main window as its private urlManager field.
                var control = Dialogs.Field<UrlManagerControl>(form, "urlManager");
                Type(control, "txbName", "Ctl");
                Type(control, "txbUrlTemplate", "http://ctl.example.org/{z}/{x}/{y}.png");
                Click(control, "btnAddUrlEntry");
                // The control saves as soon as an entry is added, before any load, writing the
                // default entry and the new one.
                Assert.Equal(new[] { Osm, "Ctl#http://ctl.example.org/{z}/{x}/{y}.png" }, File.ReadAllLines(SaveFile));
                SelectRow(control, 1);
                Click(control, "btnLoadMapTile");
                Assert.Equal("Ctl", Assert.Single(MapOf(form).BackgroundLayer).LayerName);
                // The layer drawn is the very object the control reports as SelectedTemplate.
                Assert.Same(control.SelectedTemplate, MapOf(form).BackgroundLayer[0]);
            }
        }

        [Fact]
        public void ControlDeleteHonoursTheHostsVetoAndReturnRaisesCancel()
        {
            File.WriteAllLines(SaveFile, new[] { Osm, "B#http://b.org/{z}/{x}/{y}.png" });
            using (var form = new Form())
            {
                var control = new UrlManagerControl();
                form.Controls.Add(control);
                form.Show();
                // veto steers the host's answer; cancelled records the cancel event.
                bool veto = true, cancelled = false;
                // The handler returns whether the delete may go on, and false stops it.
                control.UrlDeleted += (s, a) => !veto;
                control.CancelButtonClick += (s, a) => cancelled = true;
                SelectRow(control, 1);
                using (var boxes = new Dialogs(DialogResult.OK))
                {
                    // While vetoed no box is shown, so the host is asked before the user, and both
                    // entries stay.
                    Click(control, "btnDeleteUrlEntry");
                    Assert.Empty(boxes.Texts);
                    Assert.Equal(2, control.UrlEntries.Count);
                    // With the veto lifted the user is asked and answers OK, B goes, and the
                    // control rewrites the save file with what is left.
                    veto = false;
                    Click(control, "btnDeleteUrlEntry");
                    Assert.Equal("Θέλετε σίγουρα να διαγράψετε το πρότυπο B;", Assert.Single(boxes.Texts));
                }
                Assert.Equal("OSM", Assert.Single(control.UrlEntries).Name);
                Assert.Equal(new[] { Osm }, File.ReadAllLines(SaveFile));
                // Cancel raises CancelButtonClick so the host can act on it.
                Click(control, "btnCancel");
                Assert.True(cancelled);
            }
        }

        /// <summary>Types a value into a grid cell as a user would (edit, then leave the cell).</summary>
        private static void EditCell(Control owner, int row, string column, string value)
        {
            var grid = Find<DataGridView>(owner, "gridUrlTemplate");
            // Making the cell current lets BeginEdit open its editor. EndEdit then commits the
            // text, which runs the grid's validation as leaving the cell would.
            grid.CurrentCell = grid[column, row];
            grid.BeginEdit(true);
            grid.EditingControl.Text = value;
            grid.EndEdit();
        }

        [Fact]
        public void DialogGridAsksAboutOddTemplatesAndRefusesEmptyNames()
        {
            File.WriteAllLines(SaveFile, new[] { Osm });
            using (var form = new frmUrlManagement())
            {
                form.Show();
                // Holds the bound entry itself, so later asserts see whatever the grid wrote into
                // it.
                var entry = form.UrlEntries[0];
                string template = entry.Template;
                // Cancel to the question about the malformed template restores the old value, and
                // the empty name is refused with a plain warning.
                using (var boxes = new Dialogs(DialogResult.Cancel))
                {
                    EditCell(form, 0, "colUrlTemplate", "not a uri");
                    EditCell(form, 0, "colUrlName", "");
                    Assert.Equal(new[] { "To πρότυπο OSM φαίνεται να μην έχει σωστά διαμορφωμένο uri.", "To όνομα του προτύπου δεν μπορεί να είναι κενό" }, boxes.Texts);
                }
                Assert.Equal(template, entry.Template);
                Assert.Equal("OSM", entry.Name);
                // In the dialog, OK to the same question keeps the malformed template.
                using (new Dialogs(DialogResult.OK))
                    EditCell(form, 0, "colUrlTemplate", "not a uri");
                Assert.Equal("not a uri", entry.Template);
            }
        }

        [Fact]
        public void ControlGridWarnsAndRestoresBadEdits()
        {
            File.WriteAllLines(SaveFile, new[] { Osm });
            using (var form = new Form())
            {
                var control = new UrlManagerControl();
                form.Controls.Add(control);
                form.Show();
                var entry = control.UrlEntries[0];
                string template = entry.Template;
                // Unlike the dialog, the control only warns. Even with every box answered OK, the
                // malformed template, the empty template and the empty name are each reported and
                // undone.
                using (var boxes = new Dialogs(DialogResult.OK))
                {
                    EditCell(control, 0, "colUrlTemplate", "not a uri");
                    EditCell(control, 0, "colUrlTemplate", "");
                    EditCell(control, 0, "colUrlName", "");
                    Assert.Equal(new[] { "Το πρότυπο OSM φαίνεται να μην έχει σωστά διαμορφωμένο uri.",
                        "Το πεδίο προτύπου δεν μπορεί να είναι κενό.", "Το πεδίο ονόματος δεν μπορεί να είναι κενό." }, boxes.Texts);
                }
                // Both fields still hold their values from before the edits.
                Assert.Equal(template, entry.Template);
                Assert.Equal("OSM", entry.Name);
            }
        }
    }
}
