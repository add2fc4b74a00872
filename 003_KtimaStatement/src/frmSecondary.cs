/*
 * Drives the property-statement form: it binds one STATEMENT and its related entities from a
 * shared KtimaStatementEntities context to tabs, grids and combo boxes, and writes user edits back
 * into that same context. The first two tabs (area selection and scanned documents, then contact
 * details and delegates) are fixed, and every PROP of the statement gets its own tab holding a
 * RightControl. Area selection cascades from periferia to periferiaki enotita to the dimoi
 * checklist to kinotites, and the kinotita finally chosen fills the statement's location fields.
 * Saving, printing to PDF and keeping the layout settings across sessions all work from the same
 * context and statement.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using KtimaStatement.ControllerExtensions;
using KtimaStatement.Classes;
using KtimaStatement.Documents;
using KtimaStatement.Properties;

namespace KtimaStatement
{
    /// <summary>
    ///     <para>Κύρια (δεύτερη) φόρμα υποβολής αίτησης.</para>
    ///     Formclass <see cref="KtimaStatement.frmSecondary" />
    /// </summary>
    public partial class frmSecondary : Form
    {
        /// <summary>
        /// Shared with every RightControl and with Utils.SaveContext, so every add, remove and save
        /// in this form acts on one unit of work.
        /// </summary>
        private readonly KtimaStatementEntities _context;
        private readonly BEN _ben;

        /// <summary>
        /// Set only by the data constructor; the parameterless constructor leaves it null and does
        /// only the designer setup.
        /// </summary>
        private readonly STATEMENT _statement;
        /// <summary>
        ///     <para>Statement of frmSecondary.</para>
        /// </summary>
        public STATEMENT Statement
        {
            get
            {
                return _statement;
            }
        }

        // collection of right controls in each tab page
        public List<RightControl> RightControlList = new List<RightControl>();
        /// <summary>
        /// Controls whose state must not go into SecondaryFormSettings: the per-PROP controls and
        /// the area selectors, whose contents depend on the statement. A new list is built on each
        /// read.
        /// </summary>
        private List<Control> ExcludedFromSettingsControls
        {
            get
            {
                List<Control> cntrls = new List<Control>();
                cntrls.AddRange(RightControlList);
                cntrls.Add(cmbKinotites);
                cntrls.Add(cmbPerEnot);
                cntrls.Add(cmbPeriferia);
                cntrls.Add(lsvDimoi);

                return cntrls;
            }
        }


        public frmSecondary()
        {
            InitializeComponent();
        }

        /**
      * fill the secondary form
      */
        public frmSecondary(STATEMENT statement, KtimaStatementEntities context)
            : this()
        {

            // These fields must be set before any Setup method runs, because every one of them
            // reads _statement or _context.
            _context = context;
            _statement = statement;
            _ben = _statement.BEN;
            // Some logic for remembering app settings
            LoadSettings();
            //---------------------------------------------
            var sw = new Stopwatch();
            sw.Start();
            SetupFirstTab();
            sw.Stop();
            sw.Restart();
            SetupSecondTab();

            sw.Stop();
            // Makes sure at least one PROP exists, so at least one property tab and RightControl
            // are always created. FormClosing relies on this when it reads
            // RightControlList.First().
            if (_statement.PROP.Count == 0)
            {
                PROP prop = new PROP(_statement);
                _context.PROP.Add(prop);
                Utils.SaveContext(_context);
            }
            foreach (PROP p in _statement.PROP)
            {
                sw.Restart();
                addTab(p);
                sw.Stop();
            }

            // addTab selects each tab as it is added, so the form would open on the last property;
            // this line moves it back to the first fixed tab.
            tabHeadControl.SelectedTab = tbpOTA;

            //------------------------

            gridDelegate.EditingControlShowing += new Utils(_context).grid_EditingControlShowing;
        }
        /// <summary>
        /// Setup the controls
        /// </summary>
        private void SetupFirstTab()
        {
            // Setup the controls that can't be easily bind from the appication data
            // context
            // Scanned Documents
            //
            // --------------------
            // setup the decentrilized admin and dimos controls
            var perif =
                _context.LUT_PERIFERIA.AsNoTracking().OrderBy(p => p.name).ToList();
            // Periferies are read with AsNoTracking, so these lookup rows never become pending
            // changes in the shared context.
            Utils.SetComboDataSource(cmbPeriferia, perif, "name", "per_code");
            //-----------
            // setup default per_en_dim_kin. Override the entity in DB

            if (_statement.LUT_PERIF_EN == null)
            {
// ReSharper disable once StringLiteralTypo
                _statement.LUT_PERIF_EN = _context.LUT_PERIF_EN.FirstOrDefault(x =>
                    x.name == Settings.Default.DefaultPerif_Enotita);
                // reset for default rest of entities
                _statement.periferia_en = _statement.LUT_PERIF_EN.name;
                // The fallback fills the text fields down the chain. For example, the default
                // enotita gives its name and code, the dimos is that enotita's first LUT_DIMOS,
                // dim_en is the first LUT_DIM_EN whose dimos has that name, and kinotita is the
                // first kinotita under that dim_en.
                _statement.per_en_code = _statement.LUT_PERIF_EN.per_en_code;
                _statement.dimos = _statement.LUT_PERIF_EN.LUT_DIMOS.First().name;
                _statement.dim_en =
                    _context.LUT_DIM_EN.Include(x =>x.LUT_DIMOS).FirstOrDefault(dim_en => dim_en.LUT_DIMOS.name.Equals(_statement.dimos)).name;
                _statement.kinotita =
                    _context.LUT_KINOTITA.Include(x => x.LUT_DIM_EN)
                        .FirstOrDefault(k => k.LUT_DIM_EN.name.Equals(_statement.dim_en)).name;
            }
            // peripheria enotita
            var perEnot =
                _statement.LUT_PERIF_EN.LUT_PERIFERIA.LUT_PERIF_EN.OrderBy(
                    p => p.name).ToList();
            // Only the enotites of the statement's own periferia are offered, which keeps the
            // second combo consistent with the first.
            Utils.SetComboDataSource(cmbPerEnot, perEnot, "name", "per_en_code");
            // Load districts (Δήμοι)
            _statement.LUT_PERIF_EN.LUT_DIMOS.OrderBy(d => d.name).ToList()
                .ForEach(d =>
                    lsvDimoi.Items.Add(new
                        ListViewItem(new[] { d.name, d.dimos_code })));
            // load kinotites

            var kinotites =
                _context.LUT_KINOTITA.Include(x => x.LUT_DIM_EN).Where(k => k.LUT_DIM_EN.name == _statement.dim_en)
                    .OrderBy(k => k.name).ToList();
            // The kinotita list is narrowed to the statement's dim_en. The same list is used at
            // 1133, so its index matches the combo's index.
            Utils.SetComboDataSource(cmbKinotites, kinotites, "DisplayName", "kinotita_code");
            Utils.SetComboAutocomplete(cmbKinotites,kinotites.Select(k => k.DisplayName).ToArray());

            //----------
            // set combozes
            cmbPeriferia.SelectedIndex =
                cmbPeriferia.FindStringExact(_statement.LUT_PERIF_EN.LUT_PERIFERIA.name);
            cmbPerEnot.SelectedIndex =
                cmbPerEnot.FindStringExact(_statement.LUT_PERIF_EN.name);
            // FindIndex gives -1 when the stored kinotita is not in the list, which leaves the
            // combo with no selection.
            cmbKinotites.SelectedIndex = kinotites.FindIndex(k => k.name == _statement.kinotita);
            // This matches the stored dimos without regard to case and falls back to the first
            // dimos in the list. It throws if the enotita has no dimoi.
            var dim = lsvDimoi.Items.OfType<ListViewItem>()
                .FirstOrDefault(x => x.Text.Equals(_statement.dimos, StringComparison.InvariantCultureIgnoreCase)) ??
                      lsvDimoi.Items.OfType<ListViewItem>().First();
            // It is checked before the handlers below are attached, so this initial check does not
            // fire lsvDimoi_ItemChecked and does not rebuild the kinotites or overwrite the
            // statement.
            dim.Checked = true;
            // set handlers
            cmbPeriferia.SelectionChangeCommitted += SelectPeriferiaEvent;
            cmbPerEnot.SelectionChangeCommitted += selectPerifEnotEvent;
            lsvDimoi.ItemChecked += lsvDimoi_ItemChecked;
            cmbKinotites.SelectionChangeCommitted += SelectKinotitaEvent;
            //-----------------------------------------

            // Scanned Documents------------------------
            bsScannedDocFilePath.DataSource =
                _context.SCANNED_DOC.Where(d => d.statement_id == _statement.statement_id).ToList();
            // Only documents with this statement_id are loaded, into a plain list. Adding and
            // deleting rows therefore also has to update _context.SCANNED_DOC directly.
            gridScannedDoc.DataSource = bsScannedDocFilePath;
            // This keeps just the two designer columns. The path column gets its DataPropertyName
            // here because the designer did not bind it.
            gridScannedDoc.AutoGenerateColumns = false;
            colScannedDocFilepath.DataPropertyName = "FilePath";
            var types = _context.LUT_SCANNED_DOC.OrderBy(x => x.scanned_doc_desc).ToList();
            Utils.SetComboDataSource(colScannedDocType, types, "scanned_doc_desc", "scanned_doc_desc_id", "ScannedDocTypeId");
            navigatorScannedDocFilePath.BindingSource = bsScannedDocFilePath;
        }

        /// <summary>
        /// Setup the controls on the second tabPage.
        /// </summary>
        private void SetupSecondTab()
        {
            // Setup the controls that can't be easily bind from the appication data
            // context
            // Delegates
            bsDelegate.DataSource = _statement.DELEGATE.ToList();
            // bsDelegate holds a ToList copy, so adding to or removing from it does not change
            // _statement.DELEGATE. The add and delete handlers update _context.DELEGATE
            // themselves.
            navigatorDelegate.BindingSource = bsDelegate;
            bsDelegate.AllowNew = true;
            //--------------------
            // ekdoths etc
            bsStatement.DataSource = _statement;
            //---------------------
            setupContactInfoFields();
        }

        //---------setup perif-------
        private void SelectPeriferiaEvent(object sender, EventArgs e)
        {
            // The combo holds LUT_PERIFERIA entities bound by SetComboDataSource, so SelectedItem
            // is the entity itself and not its display text.
            var perif = cmbPeriferia.SelectedItem as LUT_PERIFERIA;

            // The dependent selectors are emptied first so no stale enotita, dimos or kinotita
            // stays visible while the new lists load.
            cmbPerEnot.Text = string.Empty;
            lsvDimoi.Clear();
            cmbKinotites.Text = string.Empty;

            // Setup Per Enotita
            var perEnot = perif.LUT_PERIF_EN.OrderBy(p => p.name).ToList();
            Utils.SetComboDataSource(cmbPerEnot, perEnot, "name", "per_en_code");
            // This is called directly to run the next level of the cascade: it loads the dimoi of
            // the newly selected enotita and checks the first one.
            selectPerifEnotEvent(null, EventArgs.Empty);

            //-----------
        }

        private void selectPerifEnotEvent(object sender, EventArgs e)
        {
            // περιφερειακή ενότητα
            var perifEnot = cmbPerEnot.SelectedItem as LUT_PERIF_EN;

            // Clear also removes the list columns. In List view only the item text is shown, and
            // SubItems[1] still keeps dimos_code for the lookup in lsvDimoi_ItemChecked.
            lsvDimoi.Clear();
            cmbKinotites.Text = string.Empty;
            // Setup domoi
            perifEnot.LUT_DIMOS.OrderBy(d => d.name).ToList()
                .ForEach(d =>
                    lsvDimoi.Items.Add(
                        new ListViewItem(new[] { d.name, d.dimos_code })));
            //// setup kinotita : default the first

            lsvDimoi.Items.OfType<ListViewItem>().First().Checked = true;

            //---------
        }
        /// <summary>
        /// The kinotita list is rebuilt from every checked dimos, not just the one that changed.
        /// For example, two checked dimoi with 3 and 5 kinotites give 8 entries sorted by name.
        /// </summary>
        private void lsvDimoi_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            List<LUT_KINOTITA> allKinotites = new List<LUT_KINOTITA>();
            var checkedDimosItems = lsvDimoi.Items.OfType<ListViewItem>().Where(item => item.Checked);
            if (checkedDimosItems.Count() > 0)
            {
                foreach (var item in checkedDimosItems)
                {
                    // The dimos_code is the second element of the array used to build each item,
                    // so it lives in SubItems[1].
                    string dimCode = item.SubItems[1].Text;
                    var kinotites =
                        _context.LUT_KINOTITA.Where(k => k.LUT_DIM_EN.LUT_DIMOS.dimos_code == dimCode)
                            .ToList();
                    allKinotites.AddRange(kinotites);
                }
            }

            allKinotites = allKinotites.OrderBy(k => k.name).ToList();
            // The combo and its autocomplete list are rebound together, so typed suggestions
            // always match the entries that can be chosen.
            Utils.SetComboDataSource(cmbKinotites, allKinotites, "DisplayName", "kinotita_code");
            Utils.SetComboAutocomplete(cmbKinotites,allKinotites.Select(k=> k.DisplayName).ToArray());
            //-----------
            // data source

            if (allKinotites.Count == 0)
            {
                // If no dimos is checked the list is empty, so the text is blanked and the
                // statement's location is left unchanged.
                cmbKinotites.Text = string.Empty;
                return;
            }
            // The stored kinotita is kept when it belongs to the new list. Otherwise the first
            // entry is shown.
            if (!string.IsNullOrEmpty(_statement.kinotita))
            {
                var kinotita = allKinotites.FirstOrDefault(x => x.name.Equals(_statement.kinotita));
                cmbKinotites.Text = kinotita != null ? kinotita.DisplayName : allKinotites.First().DisplayName;

                // This writes back at once, so the statement follows the cascade without the user
                // committing a choice in the combo.
                SelectKinotitaEvent(cmbKinotites,null);
            }
        }


        // store the selected kinotita and its parent entities in the statement
        private void SelectKinotitaEvent(object sender, EventArgs args)
        {
            // Nothing is written unless SelectedItem is a LUT_KINOTITA, for example when the typed
            // text matches no entry.
            var kin = cmbKinotites.SelectedItem as LUT_KINOTITA;
            if (kin != null)
            {
                // The statement's location fields are taken by walking up from the kinotita
                // through dim_en and dimos to the enotita, so all four levels stay consistent with
                // each other.
                _statement.kinotita = kin.name;
                _statement.dim_en = kin.LUT_DIM_EN.name;
                //-------
                _statement.dimos = kin.LUT_DIM_EN.LUT_DIMOS.name;
                _statement.LUT_PERIF_EN = kin.LUT_DIM_EN.LUT_DIMOS.LUT_PERIF_EN;
                _statement.periferia_en = kin.LUT_DIM_EN.LUT_DIMOS.LUT_PERIF_EN.name;
            }
            //-----------------
        }

       
        // ----- Scanned Document grid
        private void gridScannedDoc_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only link-column clicks on data rows go further. A RowIndex of -1 is the header row.
            var grid = sender as DataGridView;
            if (grid.Columns[e.ColumnIndex] is DataGridViewLinkColumn && e.RowIndex >= 0)
            {
                if (grid.Columns["colScannedDocFilepath"].Index != -1)
                {
                    DataGridViewCell cell = grid.Rows[e.RowIndex].Cells[e.ColumnIndex];

                    // A null cell value becomes an empty string, and File.Exists returns false for
                    // that, so the cell is marked as not found.
                    var path = cell.Value?.ToString() ?? string.Empty;
                    if (File.Exists(path))
                    {
                        // The cell is marked as found before the open is tried, so an open failure
                        // shows a message but keeps that mark.
                        cell.Mark(CellFilePathType.FileFound);
                        try
                        {
                            DesktopFile.Open(path);
                        }
                        catch
                        {
                            Messages.ErrorOpeningScannedImage();
                        }
                    }
                    else{
                        cell.Mark(CellFilePathType.FileNotFound);
                    }
                }
            }
        }

        /// <summary>
        /// Errors from the type combo column, such as a value not in its list, go to the shared
        /// handler instead of the grid's default error dialog.
        /// </summary>
        private void gridScannedDoc_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            Utils.Grid_DataError(sender, e);
        }

        private void gridScannedDoc_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // After each rebind, rows whose FilePath does not exist on disk are marked so missing
            // scans are visible without clicking them.
            Utils.MarkFileNotExistGridColumn(gridScannedDoc, "FilePath");
        }

        //------------------------Financail && contant info
        /// <summary>
        /// Ανάμνηση παρεχόμενων στοιχείων επικοινωνίας
        /// </summary>
        private void setupContactInfoFields()
        {
            // An existing CONTACT_INFO selects the "down" radio. Otherwise a placeholder that is
            // never added to the context is bound, only so the bound text boxes have something to
            // show.
            var contactInfo = _statement.CONTACT_INFO;
            if (contactInfo != null)
            {
                rdbContactDown.Checked = true;
                contactInfo.UseInfo = true;
            }
            else
            {
                // default  useinfo for entity
                contactInfo = new CONTACT_INFO { UseInfo = false };
                rdbContactUp.Checked = true;
            }
            // This comes before attaching CheckedChanged, so setting the radios above does not
            // create or remove any entity.
            bsContact.DataSource = contactInfo;

            //----------------------
            rdbContactDown.CheckedChanged += rdbContact_CheckedChanged;
            // Both radios share one handler, and a switch fires it twice (one radio unchecks, the
            // other checks). Each run reads the current state, so doing the work twice has no
            // further effect.
            rdbContactUp.CheckedChanged += rdbContact_CheckedChanged;
        }

        //-----------------------handlers of contacts

        private void ItemDeleteDelegate_Click(object sender, EventArgs e)
        {
            // EndEdit commits any cell still being edited before the current row is read and
            // removed.
            gridDelegate.EndEdit();
            var selectedDelegate = bsDelegate.Current as DELEGATE;
            if (selectedDelegate == null) return;
            if (Messages.DeleteWarning("Επιβεβαίωση διαγραφής") != DialogResult.Yes) return;
            // Only an entity the context is tracking is removed from the context. The binding-list
            // row is removed either way.
            if (_context.DELEGATE.Local.Contains(selectedDelegate))
                _context.DELEGATE.Remove(selectedDelegate);
            bsDelegate.RemoveCurrent();
        }

        private void ItemAddDelegate_Click(object sender, EventArgs e)
        {
            // This only runs for the toolbar button, not for any other sender wired to the same
            // handler.
            if (sender != itemAddDelegate) return;

            var newDel = new DELEGATE(_statement);
            // The entity goes into both the grid's list and the context, since bsDelegate is a
            // detached copy. ResetBindings then redraws the grid and MoveLast selects the new row.
            bsDelegate.List.Add(newDel);
            _context.DELEGATE.Add(newDel);
            bsDelegate.ResetBindings(false);

            bsDelegate.MoveLast();
        }
        /// <summary>
        /// User may give contact info
        /// </summary>
        private void rdbContact_CheckedChanged(object sender, EventArgs e)
        {
            var contactInfo = _statement.CONTACT_INFO;
            if (rdbContactDown.Checked)
            {
                // The entity is created and tracked only on the first switch to "down", and later
                // switches reuse it.
                if (contactInfo == null)
                {
                    contactInfo = new CONTACT_INFO(_statement);
                    _context.CONTACT_INFO.Add(contactInfo);
                }
                contactInfo.UseInfo = true;
                bsContact.DataSource = contactInfo;
                pnlContact.Enabled = true;
                txbEmailAlt.Enabled = true;
            }
            if (rdbContactUp.Checked)
            {
                // Switching to "up" deletes the stored contact info from the context, so saving
                // drops it. The fields are cleared through a new placeholder and then disabled.
                if (contactInfo != null)
                {
                    _context.CONTACT_INFO.Remove(contactInfo);
                    bsContact.Remove(contactInfo);
                }
                // reset bs for ui rendering
                bsContact.DataSource = new CONTACT_INFO { UseInfo = false };
                pnlContact.Enabled = false;
                txbEmailAlt.Enabled = false;
            }
        }

        #region "Scanned Document"
        //Scanned documents
        // --------------------
        private void itemAddScannedFilePath_Click(object sender, EventArgs e)
        {
            // EndEdit commits any pending type choice before the list changes.
            gridScannedDoc.EndEdit();
            using (var dial = MyDialog.GetOpenFileDialog(MyDialog.SCANNED_DOC_DIALOG_FILTER,
                MyDialog.SCANNED_DOC_DIALOG_TITLE, string.Empty))
            {
                if (dial.ShowDialog() == DialogResult.OK && !string.IsNullOrEmpty(dial.FileName))
                {
                    // Each new row starts with scanned_doc_desc_id set to 1. It is added to both
                    // the grid list and the context, because the grid's list was built with
                    // ToList.
                    var scannedDoc = new SCANNED_DOC(dial.FileName, _statement) { scanned_doc_desc_id = 1 };
                    bsScannedDocFilePath.List.Add(scannedDoc);
                    _context.SCANNED_DOC.Add(scannedDoc);
                    bsScannedDocFilePath.ResetBindings(false);
                    bsScannedDocFilePath.MoveLast();
                }
            }
        }

        private void itemDeleteScannedDocFilePath_Click(object sender, EventArgs e)
        {
            // As with delegates, the entity is removed from the context only when it is tracked
            // there, and the row is always removed from the grid.
            gridScannedDoc.EndEdit();
            var selectedScannedDoc = bsScannedDocFilePath.Current as SCANNED_DOC;
            if (selectedScannedDoc == null) return;
            if (Messages.DeleteWarning("Επιβεβαίωση διαγραφής") != DialogResult.Yes) return;
       
            if (_context.SCANNED_DOC.Local.Contains(selectedScannedDoc))
                _context.SCANNED_DOC.Remove(selectedScannedDoc);
            bsScannedDocFilePath.RemoveCurrent();
        }
        #endregion

        //-------------------
        private void btnSuggest_Click(object sender, EventArgs e)
        {
            // Fills the document-count box with the total that the statement computes from its
            // document grids.
            txbNumberOfDocs.Text = _statement.DocGridsTotal;
        }


        /// <summary>
        /// Only digits and control keys such as Backspace are accepted. Together with MaxLength 3,
        /// typed counts stay between 0 and 999.
        /// </summary>
        private void txbNumberOfDocs_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !(Char.IsControl(e.KeyChar) || Char.IsDigit(e.KeyChar));
        }

        /// <summary>
        /// Each property tab keeps its PROP in Tag. Its RightControl is appended to
        /// RightControlList in the same order as the tabs, so tab index i maps to list index i - 2.
        /// </summary>
        private TabPage addTab(PROP prop)
        {
            
            var tabPage = new TabPage
            {
                Name = "propTab",
                Tag = prop,
                Text = prop.ShortPropTitle,
                ToolTipText = prop.GetFullPropTitle()
            };
            tabHeadControl.TabPages.Add(tabPage);
            // Adding a tab also selects it, which raises SelectedIndexChanged for the new page.
            tabHeadControl.SelectedTab = tabPage;

            var rightC = new RightControl(_context, _statement, prop);
            // keep the control in right contrrols list
            RightControlList.Add(rightC);
            // rename the control to default
            rightC.Name = "RightControl";
            tabPage.Controls.Add(rightC);
            rightC.Parent = tabPage;
            rightC.Dock = DockStyle.Fill;

            // Saves after every tab is built, so keys or data created while the RightControl was
            // built are stored right away.
            Utils.SaveContext(_context);
            return tabPage;
        }

        private void tabHeadControl_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                for (int i = 0; i < tabHeadControl.TabPages.Count; i++)
                {
                    TabPage tabPage = tabHeadControl.TabPages[i];

                    // The menu opens only for a right-click on the header of the property tab that
                    // is already selected. The two fixed tabs have no PROP tag and never show it.
                    if (tabHeadControl.GetTabRect(i).Contains(e.X, e.Y) && tabPage.Tag is PROP && tabHeadControl.SelectedTab == tabPage)
                    {
                        cmsPropTabPage.Show(Cursor.Position);
                    }

                }
            }
        }
        private void itemCopyProp_Click(object sender, EventArgs e)
        {
            // Copies the identity text of the property in the selected tab to the clipboard.
            // Nothing happens on a fixed tab.
            PROP selectedProp = tabHeadControl.SelectedTab.Tag as PROP;
            if (selectedProp != null)
            {
                Clipboard.Clear();
                Clipboard.SetText(selectedProp.GetPropIdentity());
            }
        }

        private void btnAddCopyProp_Click(object sender, EventArgs e)
        {
            // add new PROP or copy selected
            PROP newProp = null;
            if (sender.Equals(btnCopyProp))
            {
                var idx = tabHeadControl.SelectedIndex;
                // Index 0 and 1 are the fixed tabs. On one of those, "copy" gives a blank PROP
                // instead of a clone. For example, with the third tab (index 2) selected, its PROP
                // is cloned.
                newProp = idx > 1 ? (tabHeadControl.TabPages[idx].Tag as PROP).GetClone() : new PROP(_statement);
            }
            else if (sender.Equals(btnAddNewProp))
            {
                newProp = new PROP(_statement);
            }
            if (newProp != null)
            {
                // The new property is attached to both the statement and the context before
                // SetChildrenKeys and the save, and only then does it get a tab and a
                // RightControl.
                _statement.PROP.Add(newProp);
                _context.PROP.Add(newProp);
                newProp.SetChildrenKeys(null);
                Utils.SaveContext(_context);
                addTab(newProp);
            }
        }

        /// <summary>
        /// Only an explicit No cancels, so any other dialog result goes on with the delete.
        /// </summary>
        private void btnDeleteProp_Click(object sender, EventArgs e)
        {
            if (Messages.DeleteWarning("Επιβεβαίωση διαγραφής") == DialogResult.No) return;
            int selectTabIndex = -1;
            // At least four tabs means two fixed tabs plus at least two properties, so the last
            // remaining property can never be deleted.
            if (tabHeadControl.TabPages.Count >= 4)
            {
                for (var i = 0; i < tabHeadControl.TabPages.Count; i++)
                {
                    if (tabHeadControl.TabPages[i] == tabHeadControl.SelectedTab)
                    {
                        if (i >= 2)
                        {
                            var tab = tabHeadControl.TabPages[i];
                            var prop = tab.Tag as PROP;
                            if (prop != null)
                            {
                                _context.PROP.Remove(prop);
                            }
                            // The list index is found by subtracting the two fixed tabs. For
                            // example, removing tab 3 removes RightControlList[1].
                            RightControlList.RemoveAt(i - 2);
                            Utils.SaveContext(_context);
                            tabHeadControl.TabPages.Remove(tab);
                            selectTabIndex = i;
                            break;
                        }
                    }
                }
            }
            // The tab that moved into the deleted tab's index is selected. When the last tab was
            // deleted the index is out of range, and the TabControl's own selection stays.
            if (selectTabIndex != -1 && selectTabIndex < tabHeadControl.TabPages.Count)
            {
                tabHeadControl.SelectedTab = tabHeadControl.TabPages[selectTabIndex];
            }

        }

        private void btnSave_Click(object sender, EventArgs e)
        {

            // Moving focus to the empty label makes the focused bound control give up focus, so
            // its pending value reaches the entity before the context is saved.
            this.ActiveControl = lbl1;
            Utils.SaveContext(_context);
            for (var i = 0; i < tabHeadControl.TabPages.Count; i++)
            {
                TabPage tab = tabHeadControl.TabPages[i];
                PROP prop = tab.Tag as PROP;
                if (prop != null)
                {
                    // Tab titles are refreshed after saving because editing a property can change
                    // its short title.
                    tab.Text = prop.ShortPropTitle;
                }
            }
        }

        /*
	  * reading user-made format of the form with controls positions
	  */

        private void LoadSettings()
        {
            // Stored layout that is missing or unreadable is ignored, and the form keeps its
            // designer layout.
            try
            {
                UISaver.SetControlValues(this, Settings.Default.SecondaryFormSettings);
            }
            catch (Exception)
            {
                // ignored
            }
        }


        /*
        * Write to a config field info about the sizes and positions of the form
        */
        private void frmSecondary_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing always saves the context first, even when closed with Escape.
            btnSave_Click(sender, EventArgs.Empty);
            try
            {
                // The form's layout is stored without the excluded controls. A single
                // RightControl's layout is then stored for all property tabs; the constructor
                // always creates at least one.
                var s = UISaver.GetControlValues(this,ExcludedFromSettingsControls.ToArray());
                if (!string.IsNullOrEmpty(s))
                {
                    Settings.Default.SecondaryFormSettings = s;
                    Settings.Default.Save();
                }
                s = RightControlList.First().RightControlUISettings;
                if (!string.IsNullOrEmpty(s))
                {
                    Settings.Default.RightControlSettings = s;
                    Settings.Default.Save();
                }
            }
            catch (Exception)
            {
                // ignored
            }
        }
        
        /// <summary>
        /// Scanned images and document assets are looked up in a "data" folder next to the running
        /// assembly.
        /// </summary>
        private void btnPrintStatement_Click(object sender, EventArgs e)
        {
            var imageOriginPath = Path.Combine(
                // ReSharper disable once AssignNullToNotNullAttribute
                Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location),
                "data");
            //---------
            bool saveToDisk = MessageBox.Show("Πατήστε YES αν θέλετε να σώσετε το έγγραφο στο δίσκο." +
                                            "\n" + "Πατήστε ΝΟ αν θέλετε να δείτε το έγγραφο σε προεπισκόπηση.",
                       "title", MessageBoxButtons.YesNo) ==
                             DialogResult.Yes;

            // An open-file dialog is used as the save dialog: CheckFileExists is turned off, and
            // the file name defaults to the beneficiary's DocFileName with a .pdf extension.
            var sf = MyDialog.GetOpenFileDialog("PDF|*.pdf|Shortcut |*.ink",
                "Επιλέξτε φάκελο για τα έγγραφα της δήλωσης",
                Settings.Default.DocumentFolder);

                    sf.FileName = _ben.DocFileName;
                    sf.CheckFileExists = false;
                    sf.DefaultExt = ".pdf";
                    sf.AddExtension = true;
          
            if (saveToDisk && sf.ShowDialog() == DialogResult.OK)
            {

                // A name picked under the ".ink" filter is changed to PDF. For example,
                // C:\out\report.ink becomes C:\out\report.pdf.
                if (Path.GetExtension(sf.FileName).Equals(".ink"))
                {
                    sf.FileName = Path.Combine(Path.GetDirectoryName(sf.FileName),
                         Path.GetFileNameWithoutExtension(sf.FileName) + ".pdf");
                }
                var dir = Path.GetDirectoryName(sf.FileName);
                // Scanned documents are copied into the same folder as the PDF, and that folder is
                // remembered as the next default.
                SaveDocument(sf.FileName, imageOriginPath);
                CopyDocuments(dir);
                Settings.Default.DocumentFolder = dir;
                Settings.Default.Save();
            }
            else if (saveToDisk){
                // dialog cancelled: no document is written
                return;
            }
            else if (!saveToDisk) {
                   // For preview, the document is written into the user's temporary folder under
                   // the beneficiary's file name.
                   SaveDocument(Path.Combine(Path.GetTempPath(), _ben.DocFileName + ".pdf"), imageOriginPath);
            }
        }
        /// <summary>
        /// Derives the document and saves it to the output directory
        /// </summary>
        /// <param name="filepath">The string</param>
        /// <param name="imageOriginPath">Where are the images of the document</param>
        private void SaveDocument(String filepath, String imageOriginPath)
        {
            // Nothing is written, and no message is shown, when the target directory does not
            // exist.
            if (Directory.Exists(Path.GetDirectoryName(filepath)))
            {
                Cursor.Current = Cursors.WaitCursor;
                try
                {
                    // IsD1Type picks which of the two document layouts renders the statement.
                    var doc = _statement.IsD1Type
                        ? (IKtimaDocument)new D1(imageOriginPath, _statement)
                        : new D2(imageOriginPath, _statement);
                    doc.GetDocument(filepath);
                }
                catch (Exception e)
                {
                    // An IOException is reported as the target PDF already being open. All other
                    // errors show their exception message.
                    if (e is IOException)
                    {
                        MessageBox.Show("PDF με το ίδιο όνομα είναι ήδη ανοικτό. +Κλείστε το προηγούμενο έγγραφο και ξαναπροσπαθήστε.");
                    }
                    else
                    {
                        Messages.DocumentSaveError(e.Message);
                    }
                }
                // The wait cursor is reset after both success and error, since the catch handles
                // every exception.
                Cursor.Current = Cursors.Default;
            }
        }

        private void CopyDocuments(string directory)
        {
            if (Directory.Exists(directory))
            {
                // Distinct stops the same path from being copied twice. Paths that no longer exist
                // are skipped without a message.
                var scannedDocs = _statement.DocList.Distinct().ToList();
                foreach (string doc in scannedDocs)
                {
                    if (File.Exists(doc))
                    {
                        try
                        {
                            // Files are copied by file name only and without overwrite, so a name
                            // already in the folder raises an error. It is shown, and the loop
                            // carries on with the next file.
                            File.Copy(doc, Path.Combine(directory,Path.GetFileName(doc)));
                        }
                        catch (Exception exc)
                        {
                            MessageBox.Show(exc.Message);
                        }
                    }
                }
            }
        }

       private void frmSecondary_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set on the form, so Escape reaches this handler even when a child
            // control has focus. The form closes only after a Yes.
            if (e.KeyCode == Keys.Escape && MessageBox.Show("Η φόρμα των δηλώσεων θα κλείσει.", "Κλείσιμο", MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.Yes)
            {
                this.Close();
            }
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            Utils.ShowManual();
        }

        private void tabHeadControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only property tabs (index 2 and up) carry a RightControl as their first control. It
            // reloads the shared layout whenever it is shown.
            if (tabHeadControl.SelectedIndex > 1 && tabHeadControl.SelectedTab.Controls.Count > 0)
            {
                ((RightControl)tabHeadControl.SelectedTab.Controls[0]).LoadSettings();
            }
            // The bsStatement bindings are refreshed so the computed rights and document-count
            // labels show changes made on other tabs.
            bsStatement.ResetBindings(false);
        }

        private void tabHeadControl_Deselecting(object sender, TabControlCancelEventArgs e)
        {
            // The layout of the property tab being left is stored in memory, so the next tab loads
            // the same layout. It is written to disk only when the form closes.
            if (tabHeadControl.SelectedIndex > 1)
            {
                var right = (RightControl)tabHeadControl.SelectedTab.Controls[0];
                Settings.Default.RightControlSettings = right.RightControlUISettings;
            }
        }
    }
}
