/*
 * Keeps a list of named tile URL templates in a grid bound through a BindingSource, lets the user
 * add, edit, delete and pick entries, and turns a picked entry into a tile layer through
 * AlaCarteTileFactory. In file mode the list is read at construction from a '#'-separated text
 * file in the temp folder, and it is rewritten after load and delete; the add button always
 * rewrites it. With parentResponsibleForSaving set, the host supplies and stores the list instead.
 * Grid edits are checked in CellEndEdit against a copy taken in CellBeginEdit. Results reach the
 * host through public delegate fields, and the UrlDeleted event lets the host veto a delete.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using Sydevex.WinForm.LanguageManager;

namespace Sydevex.UrlTemplateTiles
{
    public partial class UrlManagerControl : UserControl
    {
        #region Declarations
        /// <summary>
        /// Wraps the List&lt;UrlEntry&gt; shown in the grid. Adds and removes go through it so the
        /// grid and the list stay in step, and UrlEntries reads its DataSource back.
        /// </summary>
        private BindingSource _bs;
        // Keep a clone of the item that we're editing
        private UrlEntry _entryBeforeEditing;
        /// <summary>
        /// Gives the host direct access to the inner buttons, text boxes and grid, for example to
        /// restyle or move them. It is set once in the constructor.
        /// </summary>
        public ExposedControls Components;
        /// <summary>
        /// When true the constructor starts with an empty list instead of reading the file, and the
        /// load and delete buttons do not write the file; the host fills and saves the list through
        /// PopulateBindingSource and GetUrlEntriesAsStringList. The add button writes the file
        /// either way.
        /// </summary>
        private bool _parentResponsibleForSaving;
        /// <summary>
        /// These are public delegate fields rather than events, so a host can assign handlers as
        /// well as add them. Each is invoked only when it is not null.
        /// </summary>
        public EventHandler<UrlTemplateEventArgs> LoadButtonClick;
        public EventHandler<UrlTemplateEventArgs> TileLayerCreated;
        public EventHandler CancelButtonClick;
        public EventHandler<UrlTemplateEventArgs> GridSelectionChanged;

        private readonly string _languageVersion;
        private LanguageResourceManager _rm;
        /// <summary>
        /// Shared fallback entry. LoadUriEntriesFromFile adds this same instance when the file
        /// yields no valid line.
        /// </summary>
        public static readonly UrlEntry DefaultOsmUrl = new UrlEntry("OSM", "http://a.tile.openstreetmap.org/{z}/{x}/{y}.png");
        private const string SAVEFILE_NAME = "urlSaveFile.txt";
        private const char SAVEFILE_LINE_SEPARATOR = '#';
        /// <summary>
        /// Recomputed on each access from Path.GetTempPath, so reading and writing always use the
        /// same temp-folder file.
        /// </summary>
        private string DefaultSaveFile => Path.Combine(Path.GetTempPath(), SAVEFILE_NAME);
        private const string DEFAULT_LANGUAGE_VERSION = "el-GR";
        private const string MANIFEST_RESOURCE_NAME = "Sydevex.UrlTemplateTiles.LanguageResources.frmTranslation";

        /// <summary>
        /// Returns the bound list itself, so changes to it reach the grid. If DataSource is not a
        /// List&lt;UrlEntry&gt;, a new empty list is returned that is not connected to anything.
        /// </summary>
        public List<UrlEntry> UrlEntries => _bs.DataSource as List<UrlEntry> ?? new List<UrlEntry>();
        public TemplateTileLayer SelectedTemplate { get; private set; }
        #endregion

        #region EventRaiser
        public void OnLoadButtonClick(TemplateTileLayer layer, UrlEntry entry)
        {
            LoadButtonClick?.Invoke(this, new UrlTemplateEventArgs(layer, entry));
        }

        public void OnTileLayerCreated(UrlEntry entry)
        {
            // The layer is built before raising, so subscribers get both the entry and its layer.
            // An exception from the factory propagates to the caller and no handler runs.
            TemplateTileLayer layer = AlaCarteTileFactory.Create(entry);
            TileLayerCreated?.Invoke(this, new UrlTemplateEventArgs(layer, entry));
        }

        public  delegate bool UrlDeleteCheckDelegate(object sender, UrlEntryArgs args);
        public event UrlDeleteCheckDelegate UrlDeleted;

        public bool OnUrlDeletedCheck(UrlEntry entry)
        {
            // With no subscriber the delete is allowed. With several subscribers, the multicast
            // delegate returns only the last handler's result.
            return UrlDeleted?.Invoke(this, new UrlEntryArgs(entry)) ?? true;
        }
        public void OnCancelButtonClick()
        {
            CancelButtonClick?.Invoke(this, EventArgs.Empty);
        }
        public void OnSelectionChanged(TemplateTileLayer layer, UrlEntry entry)
        {
            // The sender passed to handlers is the grid, not this control.
            GridSelectionChanged?.Invoke(this.gridUrlTemplate, new UrlTemplateEventArgs(layer, entry));
        }
        #endregion

        /// <summary>
        /// Read-only references to the inner controls. Its constructor is internal, so only this
        /// assembly can create one.
        /// </summary>
        public sealed class ExposedControls
        {
            public readonly Button ButtonCancel;
            public readonly Button ButtonLoadMap;
            public readonly Button ButtonDeleteTemplate;
            public readonly Button ButtonAddTemplate;
            public readonly TextBox TextBoxName;
            public readonly TextBox TextBoxTemplate;
            public readonly DataGridView Grid;

            internal ExposedControls(Button cancel,
                Button load,
                Button delete,
                Button add,
                TextBox name,
                TextBox template,
                DataGridView grid)
            {
                ButtonCancel = cancel;
                ButtonLoadMap = load;
                ButtonDeleteTemplate = delete;
                ButtonAddTemplate = add;
                TextBoxName = name;
                TextBoxTemplate = template;
                Grid = grid;
            }
        }

        public class UrlTemplateEventArgs : EventArgs
        {
            public readonly TemplateTileLayer Layer;
            public readonly UrlEntry UrlEntry;

            public UrlTemplateEventArgs(TemplateTileLayer layer, UrlEntry entry)
            {
                Layer = layer;
                UrlEntry = entry;
            }
        }

        public class UrlEntryArgs : EventArgs
        {
            public readonly UrlEntry UrlEntry;

            public UrlEntryArgs(UrlEntry entry)
            {
                UrlEntry = entry;
            }
        }

        #region Public
        /// <summary>
        /// Adds the entry only when the bound list is a List&lt;UrlEntry&gt; that does not already
        /// contain it, as judged by UrlEntry's Equals. ResetBindings refreshes the grid either way.
        /// Nothing is written to the save file here.
        /// </summary>
        public void AddUrlEntryToBindingSource(UrlEntry urlEntry)
        {
            // Add this selected url if it isn't already there
            if(_bs != null)
            {
                var entries = _bs.DataSource as List<UrlEntry>;
                if (entries != null && entries.IndexOf(urlEntry) == -1)
                    _bs.Add(urlEntry);
                _bs.ResetBindings(false);
            }
        }

        public void PopulateBindingSource(List<UrlEntry> entries)
        {
            // A null list becomes an empty one, so UrlEntries and the grid always have a list. The
            // grid then shows and edits the list it was given.
            if (entries == null)
                entries = new List<UrlEntry>();
            _bs.DataSource = entries;
        }
        #endregion

        #region Constructors
        public UrlManagerControl(bool parentResponsibleForSaving = false, string languageVersion = "")
        {
            // Must run first, because the grid, column and button fields are created there.
            InitializeComponent();

            _parentResponsibleForSaving = parentResponsibleForSaving;
            // In file mode the saved list is loaded here, so the grid starts with the file's
            // entries or with the default OSM entry.
            _bs = new BindingSource
            {
                DataSource = _parentResponsibleForSaving ? new List<UrlEntry>() : LoadUriEntriesFromFile()
            };

            // The columns come from the designer. Turning AutoGenerateColumns off stops the grid
            // from adding one column per UrlEntry property.
            gridUrlTemplate.AutoGenerateColumns = false;
            gridUrlTemplate.DataSource = _bs;
            // The column names must be the same as the text value of the data member
            colUrlName.DataPropertyName = "Name";
            colUrlTemplate.DataPropertyName = "Template";
            gridUrlTemplate.SelectionChanged += GridUrlTemplate_SelectionChanged;

            // Expose internal contols to let the parent design like
            Components = new ExposedControls(btnCancel,
                btnLoadMapTile,
                btnDeleteUrlEntry,
                btnAddUrlEntry,
                txbName,
                txbUrlTemplate,
                gridUrlTemplate);

            // A null or empty languageVersion falls back to "el-GR".
            _languageVersion = !string.IsNullOrEmpty(languageVersion) ? languageVersion : DEFAULT_LANGUAGE_VERSION;
            _rm = new LanguageResourceManager(MANIFEST_RESOURCE_NAME, System.Reflection.Assembly.GetExecutingAssembly(), _languageVersion);
            this.SetControlsText(_rm);
        }
        #endregion
        #region Events
        private void btnAddUrlTemplate_Click(object sender, EventArgs e)
        {
            // Checks run in the order name, template, URL form, and the first failure stops with a
            // warning. A template that is not an absolute http or https URL can still be added if
            // the user presses OK.
            if(string.IsNullOrEmpty(txbName.Text))
            {
                GetWarningMessageBox(_rm.GetString("WarNameEmpty"), _rm.GetString("CaptionWarNameEmpty"));
                return;
            }
            if (string.IsNullOrEmpty(txbUrlTemplate.Text))
            {
                GetWarningMessageBox(_rm.GetString("WarTemplateEmpty"), _rm.GetString("CaptionWarTemplateEmpty"));
                return;
            }
            if (!IsUriTemplateOk(txbUrlTemplate.Text))
            {
                DialogResult confResult = GetConfirmationMessageBox(_rm.GetString("ConfInvalidUrl"), _rm.GetString("CaptionInvalidUrl"));
                if (confResult != DialogResult.OK)
                    return;
            }
            // Values are trimmed only when stored. The text boxes are cleared only after a
            // successful add.
            _bs.Add(new UrlEntry(txbName.Text.Trim(), txbUrlTemplate.Text.Trim()));
            txbName.Text = string.Empty;
            txbUrlTemplate.Text = string.Empty;
            SaveToFile();
        }

        private void btnDeleteUrlEntry_Click(object sender, EventArgs e)
        {
            // Both guards show a warning and return before anything is removed.
            if (gridUrlTemplate.Rows.Count == 0)
            {
                GetWarningMessageBox(_rm.GetString("WarNoTemplateToDel"), _rm.GetString("CaptionWarNoTemplateToDel"));
                return;
            }

            if (gridUrlTemplate.SelectedRows.Count == 0)
            {
                GetWarningMessageBox(_rm.GetString("WarNoEntriesToDel"), _rm.GetString("CaptionWarNoTemplateToDel"));
                return;
            }
            // MultiSelect is off, so index 0 is the only selected row. A row without a bound
            // UrlEntry is ignored without a message.
            var selectedItem = gridUrlTemplate.SelectedRows[0].DataBoundItem as UrlEntry;
            if (selectedItem == null)
                return;
            // The host veto runs before the user's confirmation, so a vetoed delete shows no
            // question from this control.
            if (!OnUrlDeletedCheck(selectedItem))
                return;

            string question = string.Format(_rm.GetString("ConfTemplateDel"), selectedItem?.Name ?? string.Empty);
            DialogResult confResult = GetConfirmationMessageBox(question, _rm.GetString("ConfDelete"));
            if (confResult != DialogResult.OK)
                return;
            // With MultiSelect off this removes one row. Removal goes through the bound list, and
            // in file mode the file is rewritten, as the load button does.
            foreach (DataGridViewRow selectedRow in gridUrlTemplate.SelectedRows)
            {
                // Through the binding source: Mono's Rows.Remove leaves a bound list unchanged.
                _bs.Remove(selectedRow.DataBoundItem);
            }
            if (!_parentResponsibleForSaving)
                SaveToFile();
        }

        private void btnLoadMapTile_Click(object sender, EventArgs e)
        {
            // Uses the same guards as delete: first no rows, then no selection.
            if (gridUrlTemplate.Rows.Count == 0)
            {
                GetWarningMessageBox(_rm.GetString("WarNoEntriesToLoad"), _rm.GetString("CaptionLoadTile"));
                return;
            }

            if (gridUrlTemplate.SelectedRows.Count == 0)
            {
                GetWarningMessageBox(_rm.GetString("WarNoTemlateToLoad"), _rm.GetString("CaptionLoadTile"));
                return;
            }
            var selectedItem = gridUrlTemplate.SelectedRows[0].DataBoundItem as UrlEntry;
            if (selectedItem != null)
            {
                try
                {
                    // SelectedTemplate is set before the file is saved and the event raised, so
                    // LoadButtonClick handlers can read it. If Create throws, nothing is saved, no
                    // event is raised, and the message is shown instead.
                    SelectedTemplate = AlaCarteTileFactory.Create(selectedItem);
                    if (!_parentResponsibleForSaving)
                        SaveToFile();
                    OnLoadButtonClick(SelectedTemplate, selectedItem);
                }
                catch (Exception ee)
                {
                    MessageBox.Show(ee.Message);
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            OnCancelButtonClick();
        }

        //https://msdn.microsoft.com/en-us/library/system.windows.forms.datagridview.cellendedit(v=vs.110).aspx
        private void gridUrlTemplate_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Keeps a detached copy of the row's name and template so CellEndEdit can put them
            // back after an invalid edit. A row without a bound UrlEntry leaves null.
            var editedEntry = gridUrlTemplate.Rows[e.RowIndex].DataBoundItem as UrlEntry;
            _entryBeforeEditing = editedEntry != null ? new UrlEntry(editedEntry.Name, editedEntry.Template) : null;
        }
        // https://msdn.microsoft.com/en-us/library/system.windows.forms.datagridview.celleditingcontrolshowing(v=vs.110).aspx
        // https://msdn.microsoft.com/en-us/library/system.windows.forms.datagridview.cellbeginedit(v=vs.110).aspx
        private void gridUrlTemplate_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Columns are told apart by the DataPropertyName set in the constructor. An empty
            // template, or one that is not an absolute http/https URL, shows a warning. When that
            // box returns OK, the value reverts to the copy, or to empty when there is no copy. A
            // valid template leaves messgResult null and is kept.
            if (gridUrlTemplate.Columns[e.ColumnIndex].DataPropertyName.Equals("Template"))
            {
                var editedEntry = gridUrlTemplate.Rows[e.RowIndex].DataBoundItem as UrlEntry;
                if (editedEntry != null)
                {
                    DialogResult? messgResult = null;
                    if (string.IsNullOrEmpty(editedEntry.Template))
                    {
                        messgResult = GetWarningMessageBox(_rm.GetString("WarTemplateEmpty"), _rm.GetString("WarEmptyField"));
                    }
                    else
                    {
                        if (!IsUriTemplateOk(editedEntry.Template.Trim()))
                        {
                            string question = string.Format(_rm.GetString("WarWrongTemplate"), editedEntry.Name);
                            messgResult = GetWarningMessageBox(question, _rm.GetString("CaptWrongTemplate"));
                        }
                    }
                    if (messgResult == DialogResult.OK)
                        editedEntry.Template = _entryBeforeEditing != null ? _entryBeforeEditing.Template : string.Empty;
                }
            }

            // An empty name reverts to the copied name, or to "Name" when there is no copy. A
            // non-empty name is kept as typed.
            if (gridUrlTemplate.Columns[e.ColumnIndex].DataPropertyName.Equals("Name"))
            {
                var editedEntry = gridUrlTemplate.Rows[e.RowIndex].DataBoundItem as UrlEntry;
                if (editedEntry != null && string.IsNullOrEmpty(editedEntry.Name))
                {
                    GetWarningMessageBox(_rm.GetString("WarNameEmpty"), _rm.GetString("WarEmptyField"));
                    editedEntry.Name = _entryBeforeEditing != null ? _entryBeforeEditing.Name : "Name";
                }
            }
        }

        private void GridUrlTemplate_SelectionChanged(object sender, EventArgs e)
        {
            // When no row is selected, nothing is raised and SelectedTemplate keeps its last
            // value.
            var grid = sender as DataGridView;
            if (grid.SelectedRows.Count <= 0) return;
            var selectedEntry = grid.SelectedRows[0].DataBoundItem as UrlEntry;
            if (selectedEntry != null)
            {
                // A new layer is built on every selection change, before GridSelectionChanged
                // handlers run.
                SelectedTemplate = AlaCarteTileFactory.Create(selectedEntry);
                OnSelectionChanged(SelectedTemplate, selectedEntry);
            }
        }
        #endregion

        #region PrivateMethods
        private bool IsUriTemplateOk(string uriTemplate)
        {
            if (!Uri.TryCreate(uriTemplate, UriKind.Absolute, out Uri uriResult))
                return false;
            return uriResult.Scheme == Uri.UriSchemeHttp || uriResult.Scheme == Uri.UriSchemeHttps;
        }

        /// <summary>
        /// Loads urls from the save file in the temporary folder
        /// </summary>
        /// <returns></returns>
        private List<UrlEntry> LoadUriEntriesFromFile()
        {
            // Each line must split into exactly two parts with a valid template, so a line with no
            // '#' or with a second '#' is skipped; a missing file yields nothing. If nothing is
            // kept, the default OSM entry is returned, so the grid never starts empty in file
            // mode.
            var uriEntries = new List<UrlEntry>();
            if (File.Exists(DefaultSaveFile))
            {
                var savedEntries = File.ReadAllLines(DefaultSaveFile);
                foreach (var entryItem in savedEntries)
                {
                    var entryItemParts = entryItem.Split(SAVEFILE_LINE_SEPARATOR);
                    if (entryItemParts != null && entryItemParts.Length == 2 && IsUriTemplateOk(entryItemParts[1]))
                        uriEntries.Add(new UrlEntry(entryItemParts[0], entryItemParts[1]));
                }
            }
            if (uriEntries.Count == 0)
                uriEntries.Add(DefaultOsmUrl);
            return uriEntries;
        }

        private void SaveToFile()
        {
            // File.CreateText creates or truncates the file, so each save replaces the whole file
            // with the current list.
            using (StreamWriter sw = File.CreateText(DefaultSaveFile))
            {
                foreach (string entryItem in GetUrlEntriesAsStringList())
                    sw.WriteLine(entryItem);
            }
        }

        /// <summary>
        /// Used mainly by parent to save bindingsource to file through this control.
        /// </summary>
        /// <returns></returns>
        public List<string> GetUrlEntriesAsStringList()
        {
            // Produces the same Name#Template line format that LoadUriEntriesFromFile parses. It
            // reads UrlEntries, so it yields an empty list when the data source is not a
            // List<UrlEntry>.
            List<string> uriEntryParts = new List<string>();
            foreach (UrlEntry uriEntry in UrlEntries)
                uriEntryParts.Add(string.Join(SAVEFILE_LINE_SEPARATOR.ToString(), uriEntry.Name, uriEntry.Template));

            return uriEntryParts;
        }

        private DialogResult GetConfirmationMessageBox(string text, string caption) 
        {
            // The second button, Cancel, is the default, so pressing Enter declines. Callers go
            // ahead only on OK.
            return MessageBox.Show(text,
                        caption,
                        MessageBoxButtons.OKCancel,
                        MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button2,
                        MessageBoxOptions.DefaultDesktopOnly);
        }

        private DialogResult GetWarningMessageBox(string text, string caption) 
        {
            // Offers only an OK button. CellEndEdit relies on that OK result to revert an invalid
            // edit.
            return MessageBox.Show(text,
                caption,
                MessageBoxButtons.OK,
                MessageBoxIcon.Warning,
                MessageBoxDefaultButton.Button1,
                MessageBoxOptions.DefaultDesktopOnly);
        }
        #endregion
    }
}
