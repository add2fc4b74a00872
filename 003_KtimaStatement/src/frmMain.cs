/*
 * Drives the main form that lists the current user's beneficiaries (BEN) and the statements of the
 * selected one. Every BEN list is filtered to the user's group and to either legal entities or
 * physical persons, as chosen by ckbLegalEntity. bsBen feeds gridBen, the detail text boxes and
 * the navigator, and each change of its current item, like each Activated event, rebuilds
 * bsStatement from that BEN's STATEMENT collection. Searches are delayed by timerSearchFilter, and
 * each finished search replaces bsBen's list and calls RebindBenGrid. Edits, additions and
 * removals sit in the shared _context until a Utils.SaveContext call writes them. Context menus
 * keep the clicked row in their Tag, and a statement copied from one grid waits in
 * selectedStatement until it is pasted onto a BEN row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using KtimaStatement.Documents;
using KtimaStatement.Classes;
using KtimaStatement.PartialEntitiesClasses;
using Sydevex.LiveLockerClient.LockerService;
using KtimaStatement.UIForms;

namespace KtimaStatement
{
    /// <summary>
    /// Main Windows form διαχείρισης δικαιούχων και δηλώσεων.
    /// </summary>
    public partial class frmMain : Form
    {
        /// <summary>
        /// The one EF context for this form; it is also passed to frmSecondary, frmStatistics,
        /// frmInvoice, the license view and the updater, so changes made there land in the same
        /// tracked set.
        /// </summary>
        private readonly KtimaStatementEntities _context;
        /// <summary>
        /// Set by the copy menu item and cleared after a paste; grid_CellMouseDown opens the BEN
        /// menu only while it is non-null, so paste is offered only after a copy.
        /// </summary>
        private STATEMENT selectedStatement;
        /// <summary>
        /// Set only by the paste branch of contextMenuStrip_ItemClicked; several methods declare a
        /// local of the same name that hides this field.
        /// </summary>
        private BEN selectedBen;
        /// <summary>
        /// Static so that the predicate field initializers can use it. The lambdas read it when
        /// they run, not when they are built, so they are valid only after the constructor has
        /// assigned it. Being static, it is shared by every frmMain instance.
        /// </summary>
        private static PERSON _user;
        private readonly KtimaStatement.PartialEntitiesClasses.EntityListLoader _entityLoader;
        /// <summary>
        /// Only LicenseOff is tested, and only for the first load in the constructor.
        /// </summary>
        private TrialLicenseStatus _trialStatus;

        /// <summary>
        /// true selects the legal-entity predicate, false the physical-person one.
        /// </summary>
        private System.Predicate<BEN> GetBenFilter(bool withLegalEntityFilter)
        {
            if (withLegalEntityFilter)
                return filterByLegalEntityStatus;
            else return filterByNonLegalEntityStatus;
        }

        /// <summary>
        /// A BEN counts as a legal entity exactly when legal_entity_id is set.
        /// </summary>
        private readonly System.Predicate<BEN> filterByLegalEntityStatus = new System.Predicate<BEN>(
            b => b.group_id == _user.group_id && b.legal_entity_id != null );

        /// <summary>
        /// The complement of the predicate above within the same group, so every BEN of the group
        /// passes exactly one of the two.
        /// </summary>
        private readonly System.Predicate<BEN> filterByNonLegalEntityStatus = new System.Predicate<BEN>(
            b => b.group_id == _user.group_id && b.legal_entity_id == null);

        /// <summary>
        /// With LicenseOff the grid, the search fields and the autocomplete all start from an empty
        /// list. Only the constructor uses this overload; the later reloads in SearchMethod and
        /// LoadUnLoadLegalEntityBen call the one-argument overload.
        /// </summary>
        private List<BEN> GetBenDataSource( TrialLicenseStatus trialStatus, bool withLegalEntityStatus )
        {
            if (trialStatus == TrialLicenseStatus.LicenseOff)
                return new List<BEN>();
            else
                return GetBenDataSource(withLegalEntityStatus);
        }

        /// <summary>
        /// Loads every BEN row with ToList and filters in memory. Each call returns a new
        /// List&lt;BEN&gt;, which the later "as List&lt;BEN&gt;" casts on bsBen.DataSource depend
        /// on.
        /// </summary>
        protected List<BEN> GetBenDataSource(bool withLegalEntityStatus)
        {
            return _context.BEN.ToList().FindAll(GetBenFilter(withLegalEntityStatus));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="frmMain"/> class.
        /// </summary>
        /// <param name="context">Entity framework database context.</param>
        /// <param name="user">The current application user.</param>

        public frmMain(KtimaStatementEntities context, PERSON user, TrialLicenseStatus trialStatus )
        {
            // Must run first: it creates bsBen and the controls and wires designer handlers such
            // as bsBen.CurrentChanged and gridBen.DataBindingComplete, which fire during the
            // binding steps below.
            InitializeComponent();

            _context = context;

            // Assigned before GetBenDataSource runs the predicates, which read this static field.
            _user = user;

            gridBen.AutoGenerateColumns = false;

            _trialStatus = trialStatus;

            // Obtained from EntityListLoader.GetInstance for this same context.
            _entityLoader = EntityListLoader.GetInstance(_context);

            // The box is not checked in the designer, so this raises no CheckedChanged; the form
            // keeps the designer layout, with the physical-person panel shown and the legal-entity
            // panel hidden.
            ckbLegalEntity.Checked = false;

            // Setting the data source raises CurrentChanged, which fills the statements grid for
            // the first BEN, or empties it when the list is empty.
            bsBen.DataSource = GetBenDataSource( _trialStatus, ckbLegalEntity.Checked );

            gridBen.DataSource = bsBen;
            
            // The designer nulls the navigator's move, position, count, add and delete items, so
            // only the three buttons remain, and each runs its own Click handler.
            navigatorBen.BindingSource = bsBen;

            // Starts in physical-person mode, because the box was just set to false.
            SetSearchAndAutocomplete(bsBen.DataSource as List<BEN>, ckbLegalEntity.Checked);

            // The button and every keystroke go to the same handler, which only starts the timer;
            // the search itself runs in TimerSearchFilter_Tick.
            btnSearch.Click += searchFieldTextChanged;
            txbSearchText.TextChanged += searchFieldTextChanged;
            // Activated fires again when a modal child such as frmSecondary closes, so statements
            // changed there show up in the grid.
            Activated += frmMain_Activated;
            FormClosing += frmMain_FormClosing;

            // Combo items come from the legal entity lookup table: legal_entity_desc is shown and
            // legal_entity_id is the value.
            Utils.SetComboDataSource(cmbLegalEntity, _context.LUT_LEGAL_ENTITY.ToList<LUT_LEGAL_ENTITY>(), "legal_entity_desc", "legal_entity_id");

            // With OnValidation the combo writes to the current BEN's legal_entity_id only when
            // the combo validates; cmbLegalEntity_SelectedIndexChanged writes at once for
            // legal-entity BENs.
            cmbLegalEntity.DataBindings.Add(new Binding("SelectedValue", bsBen, "legal_entity_id", true,
                DataSourceUpdateMode.OnValidation));

            cmbLegalEntity.SelectedIndexChanged +=
            cmbLegalEntity_SelectedIndexChanged;

            KtimaStatement.Classes.Utils.CreateApplicationDataFolder();

            try
            {
                // Restores the values written by frmMain_FormClosing. The empty catch means
                // missing or unreadable settings leave the designer values. If the restore changes
                // ckbLegalEntity, its CheckedChanged handler reloads the list and moves the
                // panels.
                UISaver.SetControlValues(this, KtimaStatement.Properties.Settings.Default.MainFormSettings);
            }
            catch { }
        }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Errors are swallowed so that a settings failure never blocks closing the form.
            try
            {
                //Save the user settings.

                string sett = UISaver.GetControlValues(this, new Control[] { txbSearchText,
                pnlA1PhysicalEntity, pnlA2LegalEntity, pnlA2Address, ckbLegalEntity });

                // An empty result leaves the previously saved settings untouched; Save persists
                // the user-scoped setting.
                if (!string.IsNullOrEmpty(sett))
                {
                    KtimaStatement.Properties.Settings.Default.MainFormSettings = sett;
                    KtimaStatement.Properties.Settings.Default.Save();
                }
            }
            catch { }
        }

        private void frmMain_Activated(object sender, EventArgs e)
        {
            refreshStatementGrid();
        }

        /// <summary>
        /// Each call rebuilds the search-field list and all autocomplete sources from the given
        /// list.
        /// </summary>
        private void SetSearchAndAutocomplete(List<BEN> benSearchList, bool bensAreLegalEntities)
        {
            SetComboBoxSearch(bensAreLegalEntities);
            SetNamesSurnamesAutocomplete(benSearchList);
            SetBenInformationAutocomplete(benSearchList);
        }

        private void SetComboBoxSearch(bool bensAreLegalEntities)
        {
            // The combo's value is each column's DataPropertyName, which SearchMethod passes to
            // getPropertyValueByName. In legal mode it lists the columns exclusive to legal
            // entities plus the common ones; otherwise it lists every column that is not exclusive
            // to legal entities. A column in ExclusiveFieldsOfLegalEntity is therefore searchable
            // only while the box is checked.
            List<DataGridViewColumn> fields = new List<DataGridViewColumn>() ;

            if (bensAreLegalEntities)
            {
                fields = gridBen.Columns.ToList()
                    .Where(col =>
                    {
                        return BEN.ExclusiveFieldsOfLegalEntity.Contains(col.DataPropertyName)
                            || BEN.CommonFieldsOfLegalEntityAndPhysical.Contains(col.DataPropertyName);
                    }).ToList();
            }
            else
            {
                fields = gridBen.Columns.ToList()
                    .Where(col =>
                    {
                        return BEN.ExclusiveFieldsOfLegalEntity.Contains(col.DataPropertyName) == false;
                    }).ToList();
            }

            // Labels are the columns' current HeaderText, which gridBen_DataBindingComplete may
            // already have rewritten for the common fields.
            Utils.SetComboDataSource(cmbSearchField, fields, "HeaderText", "DataPropertyName");
        }

        private void SetBenInformationAutocomplete(List<BEN> benSearchList)
        {
            // Each array holds the distinct values of one field and may contain null.
            var birthPlaceNames = benSearchList.Select(b => b.birth_place).Distinct().ToArray();

            var issuersNames = benSearchList.Select(b => b.id_issuer).Distinct().ToArray();

            var streets = benSearchList.Select(s => s.street).Distinct().ToArray();

            var kinotites = benSearchList.Select(k => k.kinotita).Distinct().ToArray();

            var dimoi = benSearchList.Select(d => d.dimos).Distinct().ToArray();

            var countries = benSearchList.Select(c => c.country).Distinct().ToArray();

            txbBenBirthplace.SetAutocomplete(birthPlaceNames, AutoCompleteMode.SuggestAppend);

            // ToArray never returns null, so the effective test is the length. With an empty list,
            // for example legal mode with no legal-entity BENs, the street box keeps the
            // suggestions from the previous list.
            if ((streets != null) && (streets.Length > 0))
            {
                AutoCompleteStringCollection source = new AutoCompleteStringCollection();

                // Nulls are dropped only for streets; the other arrays are passed on as they are.
                var nonNullStreets =
                    from s in streets
                    where s != null
                    select s;

                var values = nonNullStreets.Select(s => s).ToArray();

                source.AddRange(values);

                txbBenStreet.AutoCompleteCustomSource = source;

                // The mode and source are set after the custom source is assigned.
                txbBenStreet.AutoCompleteMode = AutoCompleteMode.SuggestAppend;

                txbBenStreet.AutoCompleteSource = AutoCompleteSource.CustomSource;
            }

            txbBenKinotita.SetAutocomplete(kinotites, AutoCompleteMode.SuggestAppend);

            txbBenDimos.SetAutocomplete(dimoi, AutoCompleteMode.SuggestAppend);

            txbBenCountry.SetAutocomplete(countries, AutoCompleteMode.SuggestAppend);

            // The issuer box is a plain TextBox, so it goes through the Utils helper instead of
            // the SetAutocomplete extension used on the other boxes.
            Utils.SetTextBoxAutocomplete(txbBenIdIssuer, issuersNames, AutoCompleteMode.SuggestAppend);
        }

        private void SetNamesSurnamesAutocomplete(List<BEN> benSearchList)
        {
            // One pool of given names serves the BEN, father, mother and spouse name boxes, and
            // one pool of surnames serves the matching surname boxes. txbBenSurname_Seat draws
            // from the surnames in both modes.
            var names = Utils.GetAllNames(benSearchList).ToArray();

            var surnames = Utils.GetAllSurnames(benSearchList).ToArray();

            txbBenSurname_Seat.SetAutocomplete(surnames, AutoCompleteMode.SuggestAppend);
            txbBenName.SetAutocomplete(names, AutoCompleteMode.SuggestAppend);
            txbBen_Fname.SetAutocomplete(names, AutoCompleteMode.SuggestAppend);
            txbBen_Fsurname.SetAutocomplete(surnames, AutoCompleteMode.SuggestAppend);
            txbBen_Mname.SetAutocomplete(names, AutoCompleteMode.SuggestAppend);
            txbBen_Msurname.SetAutocomplete(surnames, AutoCompleteMode.SuggestAppend);
            txbBen_Sname.SetAutocomplete(names, AutoCompleteMode.SuggestAppend);
            txbBen_Ssurname.SetAutocomplete(surnames, AutoCompleteMode.SuggestAppend);
        }

        #region Search methods

        /// <summary>
        /// Starts the delayed search of beneficiaries.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>

        protected void searchFieldTextChanged(object sender, EventArgs e)
        {
            // Starting an already running timer leaves it running, so a burst of keystrokes leads
            // to one Tick after the 2700 ms interval set in the designer.
            timerSearchFilter.Start();
        }

        private void TimerSearchFilter_Tick(object sender, EventArgs e)
        {
            // Stopping first makes each Start produce a single search.
            timerSearchFilter.Stop();
            // Detaching during the search keeps any change to txbSearchText made while
            // SearchMethod runs from starting another round; the handler is reattached afterwards.
            txbSearchText.TextChanged -= searchFieldTextChanged;
            SearchMethod();
            txbSearchText.TextChanged += searchFieldTextChanged;

        }

        private void SearchMethod()
        {
            // Requires a selected search field; its value is the chosen column's DataPropertyName.
            var dataPropertyName = cmbSearchField.SelectedValue.ToString().Trim();
            // Text made only of whitespace returns at once and leaves the grid as it is. For
            // example "   " returns here, while "" goes on and reloads the full list in the else
            // branch.
            if (!string.IsNullOrEmpty(txbSearchText.Text) && txbSearchText.Text.All(Char.IsWhiteSpace)) return;

            // The search text and each property value get the same trim, upper-case and
            // ReplacePunctuatedCapital treatment, and Contains also ignores case, so both sides
            // are compared in the same form.
            var searchText = txbSearchText.Text.Trim().ToUpper().ReplacePunctuatedCapital();

            // Both a field and text are needed for a filtered search; otherwise, for example after
            // the box is cleared, the whole list for the current mode is reloaded.
            if (!string.IsNullOrEmpty(dataPropertyName) && !string.IsNullOrEmpty(searchText))
            {
                // Loads every BEN and keeps those whose chosen property contains the text and that
                // also pass the current legal-entity filter.
                var result = _context.BEN
                    .ToList().FindAll(
                        b => b.getPropertyValueByName(dataPropertyName).ToUpper().ReplacePunctuatedCapital().Contains(searchText, StringComparison.OrdinalIgnoreCase)
                        && GetBenFilter(ckbLegalEntity.Checked).Invoke(b));
                if (result != null)
                {
                    bsBen.Position = 0; // Mono's grid would place its cursor at the old position in the new, shorter list
                    bsBen.DataSource = result;
                    RebindBenGrid();
                    return;
                }
            }
            else { bsBen.DataSource = GetBenDataSource(ckbLegalEntity.Checked); RebindBenGrid(); }
        }

        /// <summary>
        /// After the owner list is swapped. Mono's grid reads its columns by the properties of the type of the first
        /// owner it was bound with (an EF proxy or a plain BEN), and for an empty list Mono raises no CurrentChanged
        /// and its bindings keep the last owner's fields. So the grid is bound anew, an empty list empties the fields
        /// as .NET does, and the statements follow the current owner, or none.
        /// </summary>
        private void RebindBenGrid()
        {
            gridBen.DataSource = null;
            gridBen.DataSource = bsBen; // raises DataBindingComplete
            // Only bindings on the Text property are cleared; Checked bindings such as
            // ckbBenIsMinor and the combo's SelectedValue keep the last BEN's values. A search
            // with no match therefore blanks every text box.
            if (bsBen.Count == 0)
                foreach (Binding field in bsBen.CurrencyManager.Bindings)
                    if (field.PropertyName == "Text") field.Control.Text = "";
            // With an empty list Current is null, so the statements grid is emptied.
            refreshStatementGrid();
        }

        #endregion

        /// <summary>
        /// Saves the changes in the entity framework database context.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>

        protected void itemSaveBen_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            // Commits the cell being edited into its BEN before the save.
            gridBen.EndEdit();

            Utils.SaveContext( _context, gridBen);

            // Only the name and surname suggestions are rebuilt, so newly saved names show up; the
            // other autocomplete sources change on the next mode switch.
            SetNamesSurnamesAutocomplete(bsBen.DataSource as List<BEN>);

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Fires on navigation, on row selection and on each list swap, keeping the statements grid
        /// in step with the current BEN.
        /// </summary>
        private void bsBen_CurrentChanged(object sender, EventArgs e)
        {
            refreshStatementGrid();
        }

        private void txbBenAfm_Validating(object sender, CancelEventArgs e)
        {
            // An empty AFM is accepted; a non-empty one must pass Utils.AfmIsValid. Cancelling
            // keeps focus in the box and, since the Text binding updates on validation, leaves the
            // bad value out of the BEN; selecting all the text makes retyping easy.
            var textbox = sender as TextBox;
            if (textbox != null && !string.IsNullOrEmpty(textbox.Text) && !Utils.AfmIsValid(textbox.Text))
            {
                MessageBox.Show("Ο Α.Φ.Μ δεν είναι έγκυρος", "Α.Φ.Μ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
                txbBenAfm.SelectionStart = 0;
                txbBenAfm.SelectionLength = txbBenAfm.Text.Length;
            }
        }
        /// <summary>
        /// Creates a new instance of the <see cref="BEN"/> class in the binding source
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>

        protected void itemAddBen_Click(object sender, EventArgs e)
        {
            // The BEN is built from the current user.
            BEN newBen = new BEN( _user );

            // It goes into the grid's list so it shows now and into the context so the next save
            // inserts it; ResetBindings redraws the grid, and MoveLast makes the new row current,
            // which refreshes the statements grid.
            bsBen.List.Add(newBen);
            _context.BEN.Add(newBen);
            bsBen.ResetBindings(false);
            bsBen.MoveLast();
            txbBenSurname_Seat.Focus();

            // In legal mode the first lookup entry is preselected and written to the BEN, so it
            // passes the legal-entity filter on the next reload; this needs at least one
            // LUT_LEGAL_ENTITY row. In physical mode legal_entity_id stays as the constructor left
            // it.
            if (ckbLegalEntity.Checked)
            {
                cmbLegalEntity.SelectedItem = cmbLegalEntity.Items[0];
                newBen.legal_entity_id = (int)cmbLegalEntity.SelectedValue;
            }
        }

        /// <summary>
        /// Runs after every rebinding, including each RebindBenGrid call, and reads the box's
        /// current state. Legal mode shows only the exclusive and common columns; physical mode
        /// hides the exclusive ones. The common columns get the header text for the active mode
        /// from GetGridBenHeaderText.
        /// </summary>
        private void gridBen_DataBindingComplete(object sender,
            DataGridViewBindingCompleteEventArgs e)
        {
            bool isLegalEntity = ckbLegalEntity.Checked;

            foreach (DataGridViewColumn col in gridBen.Columns)
            {
                if (isLegalEntity)
                {
                    col.Visible = BEN.ExclusiveFieldsOfLegalEntity.Contains(col.DataPropertyName)
                        || BEN.CommonFieldsOfLegalEntityAndPhysical.Contains(col.DataPropertyName);

                    if (col.Visible)
                    {
                        col.HeaderText = BEN.GetGridBenHeaderText(col.DataPropertyName, true);
                    }
                }
                else
                {
                    col.Visible = BEN.ExclusiveFieldsOfLegalEntity.Contains(col.DataPropertyName) == false;

                    if (BEN.CommonFieldsOfLegalEntityAndPhysical.Contains(col.DataPropertyName))
                    {
                        col.HeaderText = BEN.GetGridBenHeaderText(col.DataPropertyName, false);
                    }
                }
            }
        }

        private void ckbLegalEntity_CheckedChanged(object sender, EventArgs e)
        {
            // The list is reloaded first, so the DataBindingComplete raised inside it already sees
            // the new box state; then the panels move, and the search list and autocomplete are
            // rebuilt from the new list.
            LoadUnLoadLegalEntityBen(ckbLegalEntity.Checked);

            AdjustPanelsVisibilityAndLocation(ckbLegalEntity.Checked);

            SetSearchAndAutocomplete(bsBen.DataSource as List<BEN>, ckbLegalEntity.Checked);
        }

        private void LoadUnLoadLegalEntityBen(bool loadLegalEntity)
        {
            //The number of loaded Bens is not going to be large, so we load all data 
            bsBen.Position = 0; // as in SearchMethod
            bsBen.DataSource = GetBenDataSource(loadLegalEntity);
            RebindBenGrid();
        }

        private void AdjustPanelsVisibilityAndLocation(bool legalEntityPanelVisible)
        {
            // The designer places the legal-entity panel off to the right at x=877, so it is moved
            // onto the physical-person panel's spot when shown.
            pnlA2LegalEntity.Visible = legalEntityPanelVisible;
            pnlA1PhysicalEntity.Visible = !legalEntityPanelVisible;

            // The address panel moves relative to where it is now. With fixed heights of 322 and
            // 98 the difference is 224, so y=580 becomes 356 in legal mode and returns to 580 in
            // physical mode. This holds only because CheckedChanged fires on real changes, which
            // alternate.
            if (pnlA2LegalEntity.Visible) pnlA2LegalEntity.Location = pnlA1PhysicalEntity.Location;

            //Calculate the height difference between the physical entity panel and the legal entity panel
            var heightDifference = pnlA1PhysicalEntity.Size.Height - pnlA2LegalEntity.Size.Height;

            //Calculate the new vertical position of the address panel
            var yLocationOfAddress = pnlA2LegalEntity.Visible ? pnlA2Address.Location.Y - heightDifference
                : pnlA2Address.Location.Y + heightDifference;

            //Be sure that the panel with the address will be in the right place
            pnlA2Address.Location = new System.Drawing.Point(pnlA2Address.Location.X, yLocationOfAddress);

            // Uses the box state rather than the parameter; in the only caller the two are equal.
            PlaceTextBoxesInCorrectPosition(ckbLegalEntity.Checked);
        }

        private void PlaceTextBoxesInCorrectPosition(bool isLegalEntity)
        {
            // One set of bound boxes (surname/seat, AFM and birth date) serves both layouts and is
            // reparented into the placeholder panels of the visible one; Dock Left then fits each
            // box to its placeholder.
            txbBenSurname_Seat.Parent = isLegalEntity ? pnlPlaceHolder1_LegalEntity : pnlPlaceHolder1_PhysicalEntity;
            txbBenAfm.Parent = isLegalEntity ? pnlPlaceHolder2_LegalEntity : pnlPlaceHolder2_PhysicalEntity;
            txbBenBirthDate.Parent = isLegalEntity ? pnlPlaceHolder3_LegalEntity : pnlPlaceHolder3_PhysicalEntity;

            txbBenSurname_Seat.Dock = DockStyle.Left;
            txbBenAfm.Dock = DockStyle.Left;
            txbBenBirthDate.Dock = DockStyle.Left;
        }

        #region Del_Methods

        /// <summary>
        /// Deletes the selected Ben in the dataGridBen.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>

        protected void deleteItem_Click(object sender, EventArgs e)
        {
            // Commits a pending cell edit before the current BEN is taken.
            gridBen.EndEdit();
            var selectedBen = bsBen.Current as BEN;
            if (selectedBen != null && Messages.DeleteWarning("Επιβεβαίωση διαγραφής") == DialogResult.Yes)
            {
                // The BEN leaves the grid at once. It is removed from the context only if the
                // context tracks it, which includes a BEN added with itemAddBen and not yet saved.
                // The deletion reaches the database only at the next SaveContext.
                bsBen.Remove(selectedBen);
                if (_context.BEN.Local.Contains(selectedBen))
                    _context.BEN.Remove(selectedBen);
            }
        }

        /// <summary>
        /// If no Ben is selected, shows a warning. Else, creates a new STATEMENT
        /// and opens it in the secondary form.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>

        private void btnCreateNewStatement_Click(object sender, EventArgs e)
        {
            // A current BEN is required; without one a warning is shown.
            var ben = bsBen.Current as BEN;

            if (ben != null)
            {
                var newStatement = new STATEMENT(ben);

                // A legal-entity BEN always gets IsD1Type false without a prompt; a physical
                // person picks the format in frmSelectDocumentFormat, and Cancel returns before
                // anything is added to the context.
                if (ben.IsLegalEntity)
                {
                    newStatement.IsD1Type = false;
                }
                else
                {
                    var form = new frmSelectDocumentFormat(newStatement);

                    var dialogResult = form.ShowDialog();

                    if (dialogResult == DialogResult.Cancel) return;
                }

                // "Last" follows the collection's enumeration order; when there is a previous
                // statement its region, municipality and community are copied so the user need not
                // retype them.
                var previousStatement = ben.STATEMENT.Any() ? ben.STATEMENT.Last() : null;

                if (previousStatement != null)
                {
                    //Assign location of last statement

                    newStatement.LUT_PERIF_EN = previousStatement.LUT_PERIF_EN;
                    newStatement.periferia_en = previousStatement.periferia_en;
                    newStatement.per_en_code = previousStatement.per_en_code;
                    newStatement.dimos = previousStatement.dimos;
                    newStatement.dim_en = previousStatement.dim_en;
                    newStatement.kinotita = previousStatement.kinotita;


                }



                // The statement is saved on its own before its first PROP is created from it,
                // added and saved in a second call.
                _context.STATEMENT.Add(newStatement);

                //# Save new statement

                Utils.SaveContext(_context);
                PROP prop = new PROP(newStatement);
                _context.PROP.Add(prop);
                //# Save new prop
                Utils.SaveContext(_context);



                // Reloads the grid so the new statement appears before the modal form opens;
                // closing that form reactivates this one and refreshes the grid again.
                bsStatement.DataSource = ben.STATEMENT.ToList<STATEMENT>();

                //Open Statements form
                var secForm = new frmSecondary(newStatement, _context);

                secForm.ShowDialog(this);
            }

            else
                MessageBox.Show("Δεν έχει επιλεγεί δικαιούχος", "Σφάλμα", MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Opens the secondary form (frmSecondary) of the clicked statement.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DataGridViewCellEventArgs"/> instance containing the event data.</param>

        private void gridStatement_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            var grid = sender as DataGridView;

            // Only data cells of the link column colNbrOfRights open a statement; header cells
            // have index -1.
            if ((e.RowIndex > -1) && e.ColumnIndex > -1 && grid.Columns[e.ColumnIndex].Name.Equals("colNbrOfRights"))
            {

                this.Cursor = Cursors.WaitCursor;

                var selectedBen = bsBen.Current as BEN;

                if (selectedBen != null)
                {
                    // The row index is used as a position in the BEN's STATEMENT collection, which
                    // matches the grid because refreshStatementGrid builds the list from that same
                    // collection.
                    var statement = selectedBen.STATEMENT.ToArray()[e.RowIndex];
                    // Pending changes in the shared context are saved before the statement form
                    // opens.
                    Utils.SaveContext(_context);
                    // At most one frmSecondary per statement_id: a new one opens without a modal
                    // dialog; an existing one is only restored if it is minimized.
                    var formInstance = Application.OpenForms.OfType<frmSecondary>()
                            .Where(x => x.Statement.statement_id == statement.statement_id).FirstOrDefault();

                    if (formInstance == null)
                    {
                        frmSecondary secForm = new frmSecondary(statement, _context);

                        secForm.Show();
                    }
                    else if (formInstance.WindowState == FormWindowState.Minimized)
                        formInstance.WindowState = FormWindowState.Normal;



                }

                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Deletes the selected statement
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>

        private void btnDeleteStatement_Click(object sender, EventArgs e)
        {
            // Commits a pending edit, then works on the current statement; with none it returns
            // silently.
            gridStatement.EndEdit();

            var selectedStatement = bsStatement.Current as STATEMENT;

            if (selectedStatement == null)
                return;

            if (Messages.DeleteWarning("Επιβεβαίωση διαγραφής") == DialogResult.Yes)
            {
                // The context's Remove runs only when a statement with this id is found in the
                // store; the row always leaves the list, and SaveContext then writes the deletion.
                var st = _context.STATEMENT.FirstOrDefault(s =>
                s.statement_id == selectedStatement.statement_id);

                if (st != null)
                {
                    _context.STATEMENT.Remove(selectedStatement);
                }

                bsStatement.RemoveCurrent();

                Utils.SaveContext(_context);
            }
        }

        private void refreshStatementGrid()
        {
            // Called on CurrentChanged, on Activated and after rebinding; a null current BEN
            // empties the statements grid by setting its data source to null.
            var selectedBen = bsBen.Current as BEN;
            if (selectedBen != null)
            {
                bsStatement.Position = 0; // as in SearchMethod
                bsStatement.DataSource = selectedBen.STATEMENT.ToList<STATEMENT>();
            }
            else
            {
                bsStatement.DataSource = null;
            };
        }


        #endregion

        private void cmbLegalEntity_SelectedIndexChanged(object sender, EventArgs e)
        {
            // For a legal-entity BEN the choice is written at once, without waiting for the
            // combo's validation binding; for other BENs or a null value nothing is written here.
            var selectedBen = bsBen.Current as BEN;
            if (selectedBen != null && selectedBen.IsLegalEntity && cmbLegalEntity.SelectedValue != null)
            {
                selectedBen.legal_entity_id = (int)cmbLegalEntity.SelectedValue;
            }
        }

        private void grid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Both grids route their data errors to the shared Utils handler.
            Utils.Grid_DataError(sender, e);
        }

        private void grid_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Acts only on right-clicks on data cells.
            if (!(sender is DataGridView))
                return;
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
            if (e.Button != MouseButtons.Right)
                return;

            if (sender == gridStatement)
            {
                // The menu opens at the cursor, and the (row, column) pair is kept in Tag for
                // contextMenuStrip_ItemClicked, which runs later when an item is chosen.
                cmsStatement.Show(Cursor.Position);
                cmsStatement.Tag = new Tuple<int, int>(e.RowIndex, e.ColumnIndex);
            }

            if (sender == gridBen)
            {
                // The BEN menu, whose only item is paste, appears only after a statement has been
                // copied.
                if (selectedStatement == null)
                    return;

                cmsBen.Show(Cursor.Position);
                cmsBen.Tag = new Tuple<int, int>(e.RowIndex, e.ColumnIndex);
            }
        }

        private void contextMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ContextMenuStrip menuStrip = sender as ContextMenuStrip;

            //Copy statement

            if (e.ClickedItem == itemCopyStatement)
            {
                // Copy only remembers the statement at the clicked row; nothing is cloned until
                // the paste.
                Tuple<int, int> rowAndColIndex = menuStrip.Tag as Tuple<int, int>;
                List<STATEMENT> gridStatements = bsStatement.DataSource as List<STATEMENT>;
                selectedStatement = gridStatements.ElementAt(rowAndColIndex.Item1);
            }

            //Paste statement
            if (e.ClickedItem == itemPasteStatement)
            {
                Tuple<int, int> rowAndColIndex = menuStrip.Tag as Tuple<int, int>;
                List<BEN> gridBens = bsBen.DataSource as List<BEN>;
                // The target is the BEN at the clicked row, which need not be the current row.
                selectedBen = gridBens.ElementAt(rowAndColIndex.Item1);

                // The BEN must already be stored; an unsaved BEN gets an error message and the
                // copied statement stays available.
                var dbBen = _context.BEN.FirstOrDefault(b => b.ben_id == selectedBen.ben_id);

                if (dbBen == null)
                {
                    Messages.BenNotInDataBaseError("");
                    return;
                }
                // The clone is given the target BEN and the current time and then saved. The grid
                // then shows the current BEN's statements, and both fields are cleared, so each
                // paste needs a new copy.
                var statement = selectedStatement.GetClone();
                //Assign new ben to current statement
                statement.SetNewBen(selectedBen).date = DateTime.Now;
                Utils.SaveContext(_context);
                refreshStatementGrid();
                selectedStatement = null;
                selectedBen = null;
            }

            //Change doc format type
            if (e.ClickedItem == itemChangeDocType)
            {
                Tuple<int, int> rowAndColIndex = menuStrip.Tag as Tuple<int, int>;
                List<STATEMENT> gridStatements = bsStatement.DataSource as List<STATEMENT>;
                STATEMENT statement = gridStatements.ElementAt(rowAndColIndex.Item1);

                // Only physical-person statements switch between the two formats. The flip is not
                // saved here; it is written by the next SaveContext, and ResetBindings refreshes
                // the format label.
                if (statement.BEN.legal_entity_id == null)
                {
                    statement.IsD1Type = !statement.IsD1Type;
                    bsStatement.ResetBindings(false);
                }
                else
                {
                    MessageBox.Show("O τύπος εγγράφου νομικού προσώπου δεν μπορεί να αλλάξει.");
                }
            }

           
        }

        private void itemPasteProp_Click(object sender, EventArgs e)
        {
            // TextIsPropIdentity parses the clipboard text into two ids: ids[0] is the PROP and
            // ids[1] is its statement.
            if (Clipboard.ContainsText() && PROP.TextIsPropIdentity(Clipboard.GetText(), out long[] ids))
            {
                long originPropId = ids[0];
                long originStatementId = ids[1];
                PROP prop = _context.PROP.FirstOrDefault(x => x.prop_id == originPropId && x.statement_id == originStatementId);
                if (prop != null)
                {
                    // The clone joins the current statement. SetChildrenKeys is given that
                    // statement after the PROP is attached, and the clone is then added to the
                    // context and saved.
                    STATEMENT currentStatement = bsStatement.Current as STATEMENT;
                    if(currentStatement != null)
                    {
                        PROP newProp = prop.GetClone();
                        currentStatement.PROP.Add(newProp);
                        newProp.SetChildrenKeys(currentStatement);
                        _context.PROP.Add(newProp);
                        Utils.SaveContext(_context);

                        bsStatement.ResetBindings(false);
                    }
                }
                // The clipboard is cleared whenever its text parsed, even when no PROP or current
                // statement was found, so each copied PROP can be pasted only once.
                Clipboard.Clear();
            }
        }

        private void cmsStatement_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Uses the same test as itemPasteProp_Click, so the item is visible exactly when a
            // paste could go ahead.
            if (Clipboard.ContainsText() && PROP.TextIsPropIdentity(Clipboard.GetText(), out long[] ids))
            {
                itemPasteProp.Visible = true;
            }
            else itemPasteProp.Visible = false;
        }

        private void ShowStatisticsForm()
        {
            KtimaStatement.UIForms.frmStatistics frmStatistics = new KtimaStatement.UIForms.frmStatistics(_user, _context);
            // The wait cursor is set only after the statistics form is built and remains while
            // that dialog is open.
            Cursor.Current = Cursors.WaitCursor;
            frmStatistics.ShowDialog();
            Cursor.Current = Cursors.Default;
        }

        private void ShowInvoiceForm()
        {
            var ben = bsBen.Current as BEN;

            // Without a current BEN nothing happens and no message is shown; the same holds for
            // the authorization form.
            if (ben != null)
            {
                var form = new KtimaStatement.UIForms.frmInvoice(_context, ben, _user.GROUPS);
                form.ShowDialog();
            }
        }

        private void ShowPersonalDataForm()
        {
            var statement = bsStatement.Current as STATEMENT;
            // Needs a current statement that has a BEN, and then a non-empty BEN name, BEN surname
            // and group name. For example, an empty name and an empty group name produce a
            // two-line list of missing fields.
            if (statement != null && statement.BEN != null)
            {
                string errorMessage = string.Empty;

                List<string> emptyFields = new List<string>();

                if (string.IsNullOrEmpty(statement.BEN.name)) emptyFields.Add("Κενό όνομα δικαιούχου");

                if (string.IsNullOrEmpty(statement.BEN.surname)) emptyFields.Add("Επώνυμο δικαιούχου");

                if (string.IsNullOrEmpty(_user.GROUPS.group_name)) emptyFields.Add("Όνομα εταιρίας");

                if (string.IsNullOrEmpty(errorMessage) && !emptyFields.Any())
                {
                    
                    var saveFileDialog = new SaveFileDialog
                    {
                        Filter = "PDF |*.pdf",
                        Title = "Αποθήκευση βεβαίωσης παραλαβής προσωπικών στοιχείων",
                        DefaultExt = "pdf",
                        AddExtension = true,
                        InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal)
                    };

                    // PersonalData writes the PDF to the chosen path; cancelling the dialog writes
                    // nothing.
                    if (saveFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        var pData = new PersonalData( _user.GROUPS, statement);
                        pData.GetDocument(saveFileDialog.FileName);
                    }

                    
                }
                else
                {
                    string errors = string.Join("\n", emptyFields.ToArray());
                    MessageBox.Show("Τα παρακάτω πεδία βρέθηκαν κενά: \n" + errors,
                            "Εκτύπωση βεβαίωσης", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                MessageBox.Show("Επιλέξτε δικαιούχο και δήλωση.",
                        "Εκτύπωση βεβαίωσης", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }

        private void ShowAuthorizationForm()
        {
            var ben = bsBen.Current as BEN;

            if (ben != null)
            {
                var form = new KtimaStatement.UIForms.frmAuthorization(ben);
                form.ShowDialog();
            }
        }

        private void dropDownItem_Click(object sender, EventArgs e)
        {
            var item = sender as ToolStripMenuItem;
            // Every menu item is matched by reference; an item wired to this handler without its
            // own branch throws NotSupportedException.
            if (item != null)
            {
                if (item == itemInvoice)
                {
                    ShowInvoiceForm();
                }
                else if (item == itemPersonalData) { ShowPersonalDataForm(); }
                else if (item == itemAuthorization) { ShowAuthorizationForm(); }
                else if (item == itemStatistics) ShowStatisticsForm();
                else if (item == itemManual) KtimaStatement.Classes.Utils.ShowManual();
                else if (item == itemLicense) KtimaStatement.Classes.Utils.ShowLicense(_context);
                else if ( item == itemCheckForUpdates )
                {
                    CheckForUpdates(true);
                }
                else if (item == itemAboutBox)
                {
                    ShowAboutBox();
                }
                else
                    throw new NotSupportedException("Drop down item clicked not supported");
            }

        }

        private void ShowAboutBox()
        {
            new KtimaStatement.UIForms.AboutBox().ShowDialog();
        }

        private void frmMain_Shown(object sender, EventArgs e)
        {
            // Startup passes false for useNotFoundMessage, while the menu item passes true.
            CheckForUpdates(false);
        }

        private void CheckForUpdates(bool useNotFoundMessage)
        {
            // Each check creates a new updater on the shared context.
            KtimaLogUpdater updater = new KtimaLogUpdater(_context);
            updater.CheckAndUpdate(useNotFoundMessage);
        }
    }
}
