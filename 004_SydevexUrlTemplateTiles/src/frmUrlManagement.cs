/*
 * Dialog for keeping a list of named URL templates and choosing one to build a tile layer. The
 * constructor reads the list from a text file in the temp folder and wraps it in a BindingSource
 * bound to the grid, so adding, editing and deleting all act on that one list. The list is written
 * back only when loading a layer succeeds; Cancel closes without saving. Callers check
 * DialogResult and then read SelectedLayer.
 */
namespace Sydevex.UrlTemplateTiles
{
    using SharpMap;
    using SharpMap.Layers;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Windows.Forms;

    public partial class frmUrlManagement : Form
    {
        private BindingSource _bs;
        private const String SAVEFILE_NAME = "urlSaveFile.txt";
        /// <summary>
        /// Each saved line is name, this separator, then template; LoadUriEntriesFromFile keeps
        /// only lines that split into exactly two parts.
        /// </summary>
        private const Char SAVEFILE_LINE_SEPARATOR = '#';

        /// <summary>
        /// Copy taken when a cell edit starts, so CellEndEdit can restore a rejected value.
        /// </summary>
        private UrlEntry _entryBeforeEditing;

        public frmUrlManagement()
        {
            InitializeComponent();

            // The BindingSource wraps the loaded List, so _bs.Add and _bs.Remove change the same
            // list that UrlEntries returns.
            _bs = new BindingSource() { DataSource = LoadUriEntriesFromFile() };
            // Without this the grid would add its own columns; only the two designer columns,
            // mapped just below, are shown.
            gridUrlTemplate.AutoGenerateColumns = false;
            gridUrlTemplate.DataSource = _bs;

            colUrlName.DataPropertyName = "Name";
            colUrlTemplate.DataPropertyName = "Template";
        }

        /// <summary>
        /// Returns the live bound list, not a copy; an empty new list if the data source is not a
        /// List&lt;UrlEntry&gt;.
        /// </summary>
        public List<UrlEntry> UrlEntries
        {
            get
            {
                var entries = _bs.DataSource as List<UrlEntry>;
                if (entries != null)
                {
                    return entries;
                }
                return new List<UrlEntry>();
            }
        }

        /// <summary>
        /// Stays null until btnLoadMapTile_Click builds a layer without an exception.
        /// </summary>
        public TileLayer SelectedLayer { get; private set; }

        /// <summary>
        /// Fixed name in the user's temp folder, so every instance of the form reads and overwrites
        /// the same file.
        /// </summary>
        private String DefaultSaveFile
        {
            get
            {
                return Path.Combine(Path.GetTempPath(), SAVEFILE_NAME);
            }
        }

        /// <summary>
        /// Checks run in order: name, template, then URI form; a template that fails
        /// IsUriTemplateOk can still be added if the user confirms. The text boxes are cleared only
        /// after an add, so rejected input stays for correction.
        /// </summary>
        private void btnAddUrlTemplate_Click(Object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(txbName.Text))
            {
                GetWarningMessageBox("To πεδίο ονόματος δεν μπορεί να είναι κενό.", "Προσθήκη προτύπου");
                return;
            }
            if (String.IsNullOrEmpty(txbUrlTemplate.Text))
            {
                GetWarningMessageBox("Το πεδίο προτύπου δεν μπορεί να είναι κενό.", "Προσθήκη προτύπου");
                return;
            }
            if (!IsUriTemplateOk(txbUrlTemplate.Text))
            {
                if (GetConfirmationMessageBox("To πρώτυπο uri φαίνεται να μην είναι έγκυρο. Θέλετε να το καταχωρήσετε;", "Προσθήκη προτύπου") != DialogResult.OK)
                {
                    return;
                }
            }
            _bs.Add(new UrlEntry(txbName.Text.Trim(), txbUrlTemplate.Text.Trim()));
            txbName.Text = String.Empty;
            txbUrlTemplate.Text = String.Empty;

        }

        private void btnDeleteUrlEntry_Click(Object sender, EventArgs e)
        {
            if (gridUrlTemplate.Rows.Count == 0)
            {
                GetWarningMessageBox("Δεν βρέθηκαν πρότυπα προς διαγραφή.", "Διαγραφή προτύπου");
                return;
            }
            if (gridUrlTemplate.SelectedRows.Count == 0)
            {
                GetWarningMessageBox("Δεν έχουν επιλεγεί εγγραφές προς διαγραφή.", "Διαγραφή προτύπου");
                return;
            }
            // The grid does not allow multi-select, so the first selected row is the one named in
            // the prompt.
            var selected = gridUrlTemplate.SelectedRows[0].DataBoundItem as UrlEntry;
            if (GetConfirmationMessageBox("Θέλετε σίγουρα να διαγράψετε το πρότυπο " + (selected?.Name ?? String.Empty) + ";",
                "Επιβεβαίωση διαγραφής") == DialogResult.OK)
            {
                foreach (DataGridViewRow item in gridUrlTemplate.SelectedRows)
                {
                    // Through the binding source: Mono's Rows.Remove leaves a bound list unchanged.
                    _bs.Remove(item.DataBoundItem);
                }
            }
        }

        /// <summary>
        /// The list is saved only after AlaCarteTileFactory.Create returns; an exception from it or
        /// from saving is shown and the dialog stays open.
        /// </summary>
        private void btnLoadMapTile_Click(Object sender, EventArgs e)
        {
            if (gridUrlTemplate.Rows.Count == 0)
            {
                GetWarningMessageBox("Δεν βρέθηκαν εγγραφές", "Φόρτωση προτύπου");
                return;
            }
            if (gridUrlTemplate.SelectedRows.Count == 0)
            {
                GetWarningMessageBox("Δεν έχετε επιλέξει πρότυπο προς φόρτωση", "Φόρτωση προτύπου");
                return;
            }
            var selected = gridUrlTemplate.SelectedRows[0].DataBoundItem as UrlEntry;

            if (selected != null)
            {
                try
                {
                    SelectedLayer = AlaCarteTileFactory.Create(selected);
                    SaveToFile();
                    DialogResult = DialogResult.OK;
                    Close();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        private void btnCancel_Click(Object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void gridUrlTemplate_CellBeginEdit(Object sender, DataGridViewCellCancelEventArgs e)
        {
            var entry = gridUrlTemplate.Rows[e.RowIndex].DataBoundItem as UrlEntry;
            // A new object is needed because the grid writes edits into the bound entry itself.
            _entryBeforeEditing = new UrlEntry(entry.Name, entry.Template);
        }

        private void gridUrlTemplate_CellEndEdit(Object sender, DataGridViewCellEventArgs e)
        {
            // An invalid template is kept if the user confirms, otherwise the value from before
            // the edit comes back, or an empty string if there is no snapshot.
            if (gridUrlTemplate.Columns[e.ColumnIndex].DataPropertyName.Equals(nameof(UrlEntry.Template)))
            {
                var entry = gridUrlTemplate.Rows[e.RowIndex].DataBoundItem as UrlEntry;
                if (!IsUriTemplateOk((entry.Template ?? String.Empty).Trim()))
                {
                    if (GetConfirmationMessageBox("To πρότυπο " + entry.Name +
                   " φαίνεται να μην έχει σωστά διαμορφωμένο uri.", String.Empty) != DialogResult.OK)
                    {
                        entry.Template = _entryBeforeEditing != null ? _entryBeforeEditing.Template : String.Empty;
                    }
                }
            }

            // An empty name is never kept: it reverts to the previous name, or to the literal text
            // Name if no snapshot exists.
            if (gridUrlTemplate.Columns[e.ColumnIndex].DataPropertyName.Equals(nameof(UrlEntry.Name)))
            {
                var entry = gridUrlTemplate.Rows[e.RowIndex].DataBoundItem as UrlEntry;
                if (String.IsNullOrEmpty(entry.Name))
                {
                    GetWarningMessageBox("To όνομα του προτύπου δεν μπορεί να είναι κενό", "Κενό πεδίο");
                    entry.Name = _entryBeforeEditing != null ? _entryBeforeEditing.Name : nameof(UrlEntry.Name);
                }
            }
        }

        /// <summary>
        /// True only for absolute http or https URIs; for example, a relative path like tiles/1.png
        /// fails TryCreate, and an ftp address parses but fails the scheme check.
        /// </summary>
        private Boolean IsUriTemplateOk(String uriTemplate)
        {
            Uri url;

            if (!Uri.TryCreate(uriTemplate, UriKind.Absolute, out url))
            {
                return false;
            }

            return (url.Scheme == Uri.UriSchemeHttp || url.Scheme == Uri.UriSchemeHttps);
        }

        /// <summary>
        /// Lines with a separator count other than one, or an invalid template, are skipped
        /// silently. If nothing valid remains, or the file is missing, one default OSM entry is
        /// returned so the grid is never empty at start.
        /// </summary>
        private List<UrlEntry> LoadUriEntriesFromFile()
        {
            var result = new List<UrlEntry>();
            if (File.Exists(DefaultSaveFile))
            {
                foreach (String line in File.ReadAllLines(DefaultSaveFile))
                {
                    var columns = line.Split(SAVEFILE_LINE_SEPARATOR);
                    if (columns != null && columns.Length == 2 && IsUriTemplateOk(columns[1]))
                    {
                        result.Add(new UrlEntry(columns[0], columns[1]));
                    }
                }
            }
            if (result.Count == 0)
            {
                result.Add(new UrlEntry("OSM", "http://a.tile.openstreetmap.org/{z}/{x}/{y}.png"));
            }
            return result;
        }

        private void SaveToFile()
        {
            // CreateText replaces the whole file, so entries deleted in the grid are gone from it
            // after saving.
            using (var sw = File.CreateText(DefaultSaveFile))
            {
                foreach (var item in GetUrlEntriesAsStringList())
                {
                    sw.WriteLine(item);
                }
            }
        }

        private List<String> GetUrlEntriesAsStringList()
        {
            List<String> result = new List<String>();

            foreach (var item in UrlEntries)
            {
                // Produces name, separator, template, the same shape LoadUriEntriesFromFile
                // splits.
                result.Add(String.Join(SAVEFILE_LINE_SEPARATOR.ToString(), item.Name, item.Template));
            }
            return result;
        }

        private DialogResult GetConfirmationMessageBox(String text, String caption)
        {
            // The default button is Cancel, so pressing Enter declines; callers go ahead only on
            // OK.
            return MessageBox.Show(
                 text,
                 caption,
                 MessageBoxButtons.OKCancel,
                 MessageBoxIcon.Question,
                 MessageBoxDefaultButton.Button2,
                 MessageBoxOptions.DefaultDesktopOnly,
                 false);
        }

        private DialogResult GetWarningMessageBox(String text, String caption)
        {
            return MessageBox.Show(
                text,
                caption,
                MessageBoxButtons.OK,
                MessageBoxIcon.Warning,
                MessageBoxDefaultButton.Button1,
                MessageBoxOptions.DefaultDesktopOnly,
                false);
        }
    }
}
