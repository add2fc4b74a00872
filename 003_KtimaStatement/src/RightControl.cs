/*
 * A user control for editing one PROP record of a STATEMENT through a shared Entity Framework
 * context. The full constructor loads saved UI values and then wires three tabs. The property tab
 * holds buildings or a sub-property with its follow-ups, plus documents and rights. The location
 * tab holds survey entries, GPS points, neighbours and co-owners, and the map tab holds a MyMapBox
 * with its menus. Add and delete toolbar buttons share one handler each, which picks the grid,
 * binding source and entity type from the sender. Moving between the building and sub-property
 * tabs removes the data of the tab being left and saves the context, so a property keeps only one
 * of the two. Background menu items are built from user settings and can be rebuilt after the
 * manager dialogs close.
 */
namespace KtimaStatement
{
    using KtimaStatement.ControllerExtensions;
    using System;
    using System.Collections.Generic;
    using System.Data.Entity;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;

    public partial class RightControl : UserControl
    {
        /// <summary>
        /// Supplied by the caller and used for every add, remove and save in this control; nothing
        /// here creates or disposes it.
        /// </summary>
        private readonly KtimaStatementEntities _context;
        private readonly STATEMENT _statement;
        private readonly PROP _prop;
        /// <summary>
        /// Created only by the three-argument constructor, in setupMapTab. Every map menu handler
        /// and tbcProp_SelectedIndexChanged dereference it.
        /// </summary>
        private LayerClasses.MyMapBox _mapBox;
        /// <summary>
        /// Replaced on each ManageSubPropControl call and set to null when the sub-property tab is
        /// deselected.
        /// </summary>
        private UIForms.SubPropUserControls.ISubPropControl _subPropControl;
        /// <summary>
        /// Holds the TOPO_OTHER removed from the context when its check box was cleared, so that
        /// checking the box again reuses that entity instead of creating another.
        /// </summary>
        private TOPO_OTHER _removedTopoOther;
        /// <summary>
        /// Same role as _removedTopoOther, for the TOPOGRAFIKO entity and ckbPropTopo.
        /// </summary>
        private TOPOGRAFIKO _removedTopo;

        /// <summary>
        /// Builds only the designer layout; no entity is bound and _mapBox stays null.
        /// </summary>
        public RightControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Saved control values are applied first, and only then are the tabs bound to the entity.
        /// The map tab is set up last because setupMapTab assigns _prop.Map and activates a
        /// background, which needs the map box.
        /// </summary>
        public RightControl(KtimaStatementEntities context, STATEMENT statement, PROP prop) : this()
        {
            _context = context;
            _statement = statement;
            _prop = prop;
            LoadSettings();
            setupPropTab();
            setupLocationPropTab();
            setupMapTab();
            // Gives the item at position 10 of the map toolbar a fixed Name; the reason for that
            // index is not shown here.
            MapZoomNavigator.Items[10].Name = "mapZoomComboBox";
            // These three controls are left out of the string returned by RightControlUISettings.
            ExcludedControls.Add(MapZoomNavigator);
            ExcludedControls.Add(mapToolStrip);
            ExcludedControls.Add(lblError);
        }

        /// <summary>
        /// A null or empty settings string leaves every control at its designer value.
        /// </summary>
        public void LoadSettings()
        {
            string settings = Properties.Settings.Default.RightControlSettings;
            if (!string.IsNullOrEmpty(settings))
                Classes.UISaver.SetControlValues(this, settings);
        }

        /// <summary>
        /// The grids are bound to List copies made by ToList, not to the navigation collections
        /// themselves, so rows are added and removed through itemAdd_Click and itemDelete_Click.
        /// Those handlers touch both the list and the context. The method ends by choosing which of
        /// the building or sub-property tabs to show.
        /// </summary>
        private void setupPropTab()
        {
            // bsLandUse also feeds the designer's cmbFollowupLandUse column, but that column is
            // pointed at OtherLutLandUseList further down.
            bsLandUse.DataSource = PartialEntitiesClasses.EntityListLoader.LutLandUseList;
            bsRightType.DataSource = PartialEntitiesClasses.EntityListLoader.LutRightTypeList;
            Classes.Utils.SetComboDataSource(cmbLegalWayown, PartialEntitiesClasses.EntityListLoader.LutWayOwnList, "wayown_descr", "wayown_id", "wayown_id");
            bsProp.DataSource = _prop;
            cmbLandUse.DataBindings[0].DataSourceNullValue = null; // as .NET for a string: Mono's DBNull fails validation and the form won't close
            Classes.Utils.SetTextBoxAutocomplete(txbPropStreet, PartialEntitiesClasses.EntityListLoader.StreetList.ToArray(), AutoCompleteMode.SuggestAppend);
            Classes.Utils.SetTextBoxAutocomplete(txbPropTk, PartialEntitiesClasses.EntityListLoader.TksList.ToArray(), AutoCompleteMode.SuggestAppend);
            Classes.Utils.SetTextBoxAutocomplete(txbPropLocation, PartialEntitiesClasses.EntityListLoader.LocationsList.ToArray(), AutoCompleteMode.SuggestAppend);
            // Both building use columns take their values from AstikaLutLandUseList. The last
            // argument names the entity property each column stores.
            Classes.Utils.SetComboDataSource(dataGridViewTextBoxColumn6, PartialEntitiesClasses.EntityListLoader.AstikaLutLandUseList, "land_use_descr", "land_use_id", "floors_use_code");
            Classes.Utils.SetComboDataSource(dataGridViewTextBoxColumn9, PartialEntitiesClasses.EntityListLoader.AstikaLutLandUseList, "land_use_descr", "land_use_id", "floors_under_use_code");
            bsBld.DataSource = _prop.BLD.ToList();
            // The designer left navigatorBld without a binding source, so it is attached here
            // after the list is in place.
            bsBld.AllowNew = true;
            navigatorBld.BindingSource = bsBld;
            // These handlers are attached before SetHorizontalAndVerticalCheckBoxes runs. Checking
            // a radio button there therefore raises rdbSubProp_CheckedChanged, which writes the
            // same flags back and builds the sub-property control. The call at the next line but
            // one then builds it once more.
            rdbVertical.CheckedChanged += rdbSubProp_CheckedChanged;
            rdbHorizontal.CheckedChanged += rdbSubProp_CheckedChanged;
            rdbMix.CheckedChanged += rdbSubProp_CheckedChanged;
            SetHorizontalAndVerticalCheckBoxes();
            ManageSubPropControl();
            // Document types are split into two lists, one for the titles grid and one for the
            // other-documents grid, both keyed by doc_type_id.
            Classes.Utils.SetComboDataSource<LUT_DOC_TYPE>(comboDocType, PartialEntitiesClasses.EntityListLoader.LegalDocTypeList, "doc_type_descr", "doc_type_id", "doc_type_id");
            Classes.Utils.SetComboDataSource<LUT_DOC_TYPE>(cmbOther, PartialEntitiesClasses.EntityListLoader.NonLegalDocTypeList, "doc_type_descr", "doc_type_id", "doc_type_id");
            bsDoc.DataSource = _prop.DOC.ToList();
            bsDocOther.DataSource = _prop.DOC_OTHER.ToList();
            // The other-documents columns get their property names here rather than in the
            // designer.
            colDescription.DataPropertyName = "description";
            colGridDocOtherFilePath.DataPropertyName = "FilePath";
            Classes.Utils.SetComboDataSource(cmbFollowupLandUse, PartialEntitiesClasses.EntityListLoader.OtherLutLandUseList, "land_use_descr", "land_use_id", "followup_use_code");
            // Follow-ups belong to the first sub-property only. When there is none, an empty list
            // gives the grid something to bind to.
            bsFollowup.DataSource = _prop.SUBPROP.Count != 0 ? _prop.SUBPROP.First().FOLLOWUP.ToList() : new List<FOLLOWUP>();
            navigatorDocOther.BindingSource = bsDocOther;
            bsFollowup.AllowNew = true;
            navigatorFollowup.BindingSource = bsFollowup;
            // The value is compared as the string "3", the same test used by
            // cmbRightType_SelectionChangeCommitted.
            if (_prop.right_type_id == "3")
                EnableDouliaTextBox();
            // Each grid gets its own Utils instance built on the shared context.
            gridDoc.EditingControlShowing += new Classes.Utils(_context).grid_EditingControlShowing;
            // This runs after bsProp has its data source, because it calls
            // _prop.setAdversePosition through ckb_CheckedChanged.
            SetAdversePossessionCheckBoxesState();
            // The sub-property tab opens only for a property with sub-properties and no buildings.
            // In every other case the building tab, at index 0 from the designer, stays current.
            if (_prop.SUBPROP.Count != 0 && _prop.BLD.Count == 0)
            {
                tbpSubProp.Select();
                tbcBldAndSub.SelectedIndex = 1;
                tbcBldAndSub.Refresh();
                return;
            }
            tbpBld.Select();
        }

        /// <summary>
        /// When an entity is missing, each binding source gets a new placeholder built from _prop,
        /// so the bindings have a target. The placeholder is not added to the context here.
        /// ckbLocationTab_Click does that on check.
        /// </summary>
        private void setupLocationPropTab()
        {
            ckbPropTopo.Checked = _prop.TOPOGRAFIKO != null;
            ckbPropTopoOther.Checked = _prop.TOPO_OTHER != null;
            bsPropTopoOther.DataSource = _prop.TOPO_OTHER ?? new TOPO_OTHER(_prop);
            bsPropTopo.DataSource = _prop.TOPOGRAFIKO ?? new TOPOGRAFIKO(_prop);
            txbPropTopoYear.DataBindings.Add(new Binding("Text", bsPropTopo, "year", true));
            txbPropTopoArea.DataBindings.Add(new Binding("Text", bsPropTopo, "area", true));
            txbPropTopoOtherYear.DataBindings.Add(new Binding("Text", bsPropTopoOther, "year", true));
            txbPropTopoOtherArea.DataBindings.Add(new Binding("Text", bsPropTopoOther, "area", true));
            // The text boxes are overwritten after binding, so a missing entity shows empty fields
            // instead of the placeholder's values.
            txbPropTopoYear.Text = _prop.TOPOGRAFIKO != null ? _prop.TOPOGRAFIKO.year : string.Empty;
            txbPropTopoArea.Text = _prop.TOPOGRAFIKO != null ? Convert.ToString(_prop.TOPOGRAFIKO.area) : string.Empty;
            txbPropTopoOtherYear.Text = _prop.TOPO_OTHER != null ? _prop.TOPO_OTHER.year : string.Empty;
            txbPropTopoOtherArea.Text = _prop.TOPO_OTHER != null ? Convert.ToString(_prop.TOPO_OTHER.area) : string.Empty;
            // The year and area fields are enabled only while their check box is checked, the same
            // rule kept by ckbLocationTab_Click.
            txbPropTopoYear.Enabled = txbPropTopoArea.Enabled = ckbPropTopo.Checked;
            txbPropTopoOtherYear.Enabled = txbPropTopoOtherArea.Enabled = ckbPropTopoOther.Checked;
            // ckbPrintPolCoord is wired to ckbLocationTab_Click in the designer. The two survey
            // boxes are wired here, after their initial Checked values are set.
            ckbPropTopo.Click += ckbLocationTab_Click;
            ckbPropTopoOther.Click += ckbLocationTab_Click;
            // The print-coordinates choice comes from application settings, not from the entity,
            // and is copied onto _prop.
            ckbPrintPolCoord.Checked = Properties.Settings.Default.CheckBoxPrintPoligoneCoordinates;
            _prop.PrintPoligonCoord = ckbPrintPolCoord.Checked;
            bsPropGps.DataSource = _prop.GPS.ToList();
            // The GPS box is checked when at least one GPS row exists.
            ckbPropGps.Checked = _prop.GPS.Count != 0;
            bsPropNeighbor.DataSource = _prop.NEIGHBOR.ToList();
            gridPropNeighbor.EditingControlShowing += new Classes.Utils(_context).grid_EditingControlShowing;
            bsPropCoowner.DataSource = _prop.COOWNER.ToList();
            gridPropCoowner.EditingControlShowing += new Classes.Utils(_context).grid_EditingControlShowing;
        }

        /// <summary>
        /// The map box is added to this control and then given pnlMap as its parent, so it ends up
        /// filling pnlMap. Map objects are loaded from the property before the first Refresh, and
        /// background menu items come last because activating one calls into _mapBox.
        /// </summary>
        private void setupMapTab()
        {
            _mapBox = new LayerClasses.MyMapBox(_prop);
            this.Controls.Add(_mapBox);
            _mapBox.Parent = pnlMap;
            _mapBox.Dock = DockStyle.Fill;
            mapToolStrip.MapControl = _mapBox;
            // Gives the entity access to the map instance.
            _prop.Map = _mapBox.Map;
            _mapBox.LoadMapObjectsFromProp();
            _mapBox.MouseDoubleClick += _mapBox_DoubleMouseClick;
            _mapBox.MouseHover += _mapBox_MouseHover;
            _mapBox.Refresh();
            InitializeBackgroundToolStripItems();
        }

        /// <summary>
        /// txbPropArea's binding updates the entity only on validation, so the dialog result is
        /// also written to _prop.area directly. F3 rounds to three decimals in the current culture;
        /// for example, an Area of 1234.5678 shows as 1234.568.
        /// </summary>
        private void btnAreaAutocomplete_Click(object sender, EventArgs e)
        {
            using (var f = new UIForms.frmAreaAutocomplete(_prop))
            {
                if (f.ShowDialog() == DialogResult.OK)
                {
                    txbPropArea.Text = f.Area.ToString("F3");
                    _prop.area = (decimal)f.Area;
                }
            }
        }

        /// <summary>
        /// Maps the nullable flag onto two boxes that exclude each other: null clears both, false
        /// checks ckb1 and true checks ckb2. In the null case the handler is called by hand because
        /// clearing boxes that are already clear raises no CheckedChanged, and
        /// setAdversePosition(false, false) must still run.
        /// </summary>
        private void SetAdversePossessionCheckBoxesState()
        {
            if (!_prop.isAdversePossession.HasValue)
            {
                ckb1.Checked = false;
                ckb2.Checked = false;
                ckb_CheckedChanged(ckb1, EventArgs.Empty);
                return;
            }
            ckb1.Checked = !_prop.isAdversePossession.Value;
            ckb2.Checked = _prop.isAdversePossession.Value;
        }

        /// <summary>
        /// Leaving either tab discards its data: matching rows are removed from the context, the
        /// binding source and _prop are cleared, and the context is saved. EndEdit first commits
        /// any pending cell edit in gridBld.
        /// </summary>
        private void tbcBldAndSub_Deselected(object sender, TabControlEventArgs e)
        {
            gridBld.EndEdit();
            if (e.TabPage == tbpSubProp)
            {
                // Each sub-property shown by the current control is looked up by subprop_id. Only
                // those the query finds are removed.
                foreach (var sub in _subPropControl.GetBsSubProp().DataSource as List<SUBPROP>)
                {
                    var found = _context.SUBPROP.FirstOrDefault(s => s.subprop_id == sub.subprop_id);
                    if (found != null)
                        _context.SUBPROP.Remove(found);
                }
                // The control is detached from the tab so that a new one can be built the next
                // time the tab is selected.
                if (_subPropControl != null && tbpSubProp.Controls.Contains((Control)_subPropControl))
                    tbpSubProp.Controls.Remove((Control)_subPropControl);
                _subPropControl = null;
                bsFollowup.Clear();
                _prop.SUBPROP.Clear();
            }
            if (e.TabPage == tbpBld)
            {
                // Same removal for buildings, matched by bld_id.
                foreach (var bld in bsBld.DataSource as List<BLD>)
                {
                    var found = _context.BLD.FirstOrDefault(b => b.bld_id == bld.bld_id);
                    if (found != null)
                        _context.BLD.Remove(found);
                }
                bsBld.Clear();
                _prop.BLD.Clear();
            }
            // Saves the removals made above. If neither page matched, it saves whatever else is
            // pending.
            Classes.Utils.SaveContext(_context);
        }

        /// <summary>
        /// D1 statements hide the type choice altogether. For others, the first sub-property's
        /// flags choose the radio button: both set gives mix, only is_hor gives horizontal, and
        /// only IsVertical gives vertical. When neither flag is set, the radio buttons are left as
        /// they are.
        /// </summary>
        private void SetHorizontalAndVerticalCheckBoxes()
        {
            if (_statement.IsD1Type)
            {
                grbSubPropRadioButtons.Enabled = false;
                grbSubPropRadioButtons.Visible = false;
                return;
            }
            if (_prop.SUBPROP.Count != 0)
            {
                var subProp = _prop.SUBPROP.First();
                if (subProp.is_hor && subProp.IsVertical)
                {
                    rdbMix.Checked = true;
                    return;
                }
                if (subProp.is_hor)
                    rdbHorizontal.Checked = true;
                if (subProp.IsVertical)
                    rdbVertical.Checked = true;
            }
        }

        /// <summary>
        /// Entering the sub-property tab with no sub-property creates one on both _prop and the
        /// context. The method then sets the radio buttons, builds the control and clears that
        /// control's own radio buttons. Entering the building tab with no buildings rebinds a fresh
        /// empty list. Both paths end with a save.
        /// </summary>
        private void tbcBldAndSub_Selected(object sender, TabControlEventArgs e)
        {
            gridBld.EndEdit();
            if (e.TabPage == tbpSubProp)
            {
                if (_prop.SUBPROP.Count == 0)
                {
                    var subProp = new SUBPROP(_prop);
                    _prop.SUBPROP.Add(subProp);
                    _context.SUBPROP.Add(subProp);
                    SetHorizontalAndVerticalCheckBoxes();
                    ManageSubPropControl();
                    if (_subPropControl?.GetControlRadioButtons().Length != 0)
                        _subPropControl.GetControlRadioButtons().ToList().ForEach(x => x.Checked = false);
                }
                // Rebinds follow-ups on every entry, since the deselect handler cleared
                // bsFollowup.
                bsFollowup.DataSource = _prop.SUBPROP.Count != 0 ? _prop.SUBPROP.First().FOLLOWUP.ToList() : new List<FOLLOWUP>();
            }
            if (e.TabPage == tbpBld && _prop.BLD.Count == 0)
            {
                bsBld.DataSource = _prop.BLD.ToList();
                gridBld.Refresh();
            }
            Classes.Utils.SaveContext(_context);
        }

        private void cmbRightType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // SelectedValue is read as a string, so a non-string value becomes null and disables
            // the description box.
            string rightType = cmbRightType.SelectedValue as string;
            if (!string.IsNullOrEmpty(rightType) && rightType.Equals("3"))
            {
                EnableDouliaTextBox();
                return;
            }
            DisableDouliaTextBox();
        }

        /// <summary>
        /// The Count guard stops a second "Text" binding from being added. Adding one raises an
        /// exception in Windows Forms.
        /// </summary>
        private void EnableDouliaTextBox()
        {
            txbDouliaDescription.Enabled = true;
            txbDouliaDescription.BackColor = SystemColors.Window;
            if (txbDouliaDescription.DataBindings.Count == 0)
                txbDouliaDescription.DataBindings.Add(new Binding("Text", bsProp, "text", true));
        }

        /// <summary>
        /// The bindings are cleared so that later text no longer reaches the entity's "text"
        /// property. EnableDouliaTextBox adds the binding again.
        /// </summary>
        private void DisableDouliaTextBox()
        {
            txbDouliaDescription.Enabled = false;
            txbDouliaDescription.Text = string.Empty;
            txbDouliaDescription.BackColor = SystemColors.InactiveCaption;
            txbDouliaDescription.DataBindings.Clear();
        }

        /// <summary>
        /// Checking one box clears the other, but both may be clear. Clearing the other box
        /// re-enters this handler. For example, with ckb2 checked, checking ckb1 sets ckb2 to
        /// false. The nested call runs setAdversePosition(true, false), and the outer call runs it
        /// again with the same values.
        /// </summary>
        public void ckb_CheckedChanged(object sender, EventArgs e)
        {
            var checkBox = sender as CheckBox;
            if (checkBox.Equals(ckb1) && ckb1.Checked && ckb2.Checked)
                ckb2.Checked = false;
            if (checkBox.Equals(ckb2) && ckb2.Checked && ckb1.Checked)
                ckb1.Checked = false;
            _prop.setAdversePosition(ckb1.Checked, ckb2.Checked);
        }

        /// <summary>
        /// Shared by both document grids. A click on the button column stores the chosen file path
        /// in that row's path cell. A click on the link column opens the file if it exists.
        /// RowIndex -1 is the header row and is ignored.
        /// </summary>
        private void gridDoc_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            var grid = sender as DataGridView;
            if (grid.Columns[e.ColumnIndex] is DataGridViewButtonColumn && e.RowIndex >= 0)
            {
                using (OpenFileDialog dialog = Classes.MyDialog.GetOpenFileDialog(Classes.MyDialog.SCANNED_DOC_DIALOG_FILTER, Classes.MyDialog.SCANNED_DOC_DIALOG_TITLE, ""))
                {
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        int filePathColumn = -1;
                        // The path column is looked up by name for the grid that raised the event.
                        // Any other grid leaves it at -1, and nothing is written.
                        if (grid == gridDoc)
                            filePathColumn = grid.Columns["colGridDocFilePath"].Index;
                        if (grid == gridDocOther)
                            filePathColumn = grid.Columns["colGridDocOtherFilePath"].Index;
                        if (filePathColumn != -1)
                            grid.Rows[e.RowIndex].Cells[filePathColumn].Value = dialog.FileName;
                    }
                }
            }
            if (grid.Columns[e.ColumnIndex] is DataGridViewLinkColumn && e.RowIndex >= 0)
            {
                int filePathColumn = -1;
                if (grid == gridDoc)
                    filePathColumn = grid.Columns["colGridDocFilePath"].Index;
                if (grid == gridDocOther)
                    filePathColumn = grid.Columns["colGridDocOtherFilePath"].Index;
                if (filePathColumn != -1)
                {
                    // In the link branch the clicked cell is itself the path cell. filePathColumn
                    // only confirms which grid raised the event.
                    DataGridViewCell cell = grid.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    string filePath = cell.Value?.ToString() ?? string.Empty;
                    if (File.Exists(filePath))
                    {
                        // The cell is marked before opening, so a file that exists but fails to
                        // open still shows as found, while the error message is displayed.
                        GridExtensions.Mark(cell, CellFilePathType.FileFound);
                        try
                        {
                            Classes.DesktopFile.Open(filePath);
                        }
                        catch
                        {
                            Classes.Messages.ErrorOpeningScannedImage("");
                        }
                    }
                    else
                    {
                        GridExtensions.Mark(cell, CellFilePathType.FileNotFound);
                    }
                }
            }
        }

        /// <summary>
        /// Runs again after each rebinding, such as ResetBindings in itemAdd_Click, so the marking
        /// follows the current rows.
        /// </summary>
        private void gridDoc_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            Classes.Utils.MarkFileNotExistGridColumn(gridDoc, "scan_filepath");
        }

        private void gridDocOther_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            Classes.Utils.MarkFileNotExistGridColumn(gridDocOther, "scan_filepath");
        }

        /// <summary>
        /// Each call reads all three radio buttons and writes both flags of the first sub-property,
        /// with later checks overriding earlier ones. The sub-property control is then rebuilt to
        /// match. The method does nothing while there is no sub-property.
        /// </summary>
        private void rdbSubProp_CheckedChanged(object sender, EventArgs e)
        {
            if (sender is RadioButton && _prop.SUBPROP.Count != 0)
            {
                var subProp = _prop.SUBPROP.First();
                if (rdbMix.Checked)
                {
                    subProp.is_hor = true;
                    subProp.IsVertical = true;
                }
                if (rdbHorizontal.Checked)
                {
                    subProp.is_hor = true;
                    subProp.IsVertical = false;
                }
                if (rdbVertical.Checked)
                {
                    subProp.is_hor = false;
                    subProp.IsVertical = true;
                }
                ManageSubPropControl();
            }
        }

        /// <summary>
        /// The previous control is removed before the factory builds a new one from the property,
        /// context and statement. When there is no sub-property, nothing changes, including any
        /// control already shown.
        /// </summary>
        private void ManageSubPropControl()
        {
            if (_prop.SUBPROP.Count != 0)
            {
                if (_subPropControl != null && tbpSubProp.Controls.Contains((Control)_subPropControl))
                {
                    tbpSubProp.Controls.Remove((Control)_subPropControl);
                    tbpSubProp.Refresh();
                }
                var factory = new UIForms.SubPropUserControls.SubPropControlFactory(_prop, _context, _statement);
                _subPropControl = factory.GetSubPropController();
                var control = (Control)_subPropControl;
                tbpSubProp.Controls.Add(control);
                control.Parent = tbpSubProp;
                control.Dock = DockStyle.Top;
            }
        }

        /// <summary>
        /// Handles the survey boxes, the print-coordinates box and ckbWms by comparing the sender.
        /// Checking a survey box attaches an entity to the context and the property; clearing it
        /// removes that entity and keeps it for later.
        /// </summary>
        private void ckbLocationTab_Click(object sender, EventArgs e)
        {
            var checkBox = sender as CheckBox;
            if (checkBox == ckbPropTopoOther)
            {
                TOPO_OTHER topoOther = _prop.TOPO_OTHER;
                if (checkBox.CheckState == CheckState.Checked)
                {
                    if (topoOther == null)
                    {
                        // One unchecked before comes back with its data: a stored one is kept, a
                        // new one is added again.
                        topoOther = _removedTopoOther ?? new TOPO_OTHER(_prop);
                        _context.Entry(topoOther).State = _context.Entry(topoOther).State == EntityState.Deleted ? EntityState.Modified : EntityState.Added;
                        _prop.TOPO_OTHER = topoOther;
                    }
                    bsPropTopoOther.DataSource = topoOther;
                    // The bindings normally exist from setupLocationPropTab. They are added here
                    // only if the collection was emptied.
                    if (txbPropTopoOtherYear.DataBindings.Count == 0 || txbPropTopoOtherArea.DataBindings.Count == 0)
                    {
                        txbPropTopoOtherYear.DataBindings.Add(new Binding("Text", bsPropTopoOther, "year", true));
                        txbPropTopoOtherArea.DataBindings.Add(new Binding("Text", bsPropTopoOther, "area", true));
                    }
                }
                else if (checkBox.CheckState == CheckState.Unchecked)
                {
                    // Unchecking removes the entity from the context and keeps it for a later
                    // check; the fields bind to a fresh placeholder so edits no longer reach the
                    // removed entity.
                    _context.TOPO_OTHER.Remove(topoOther);
                    _removedTopoOther = topoOther;
                    bsPropTopoOther.DataSource = new TOPO_OTHER(_prop);
                    txbPropTopoOtherYear.Text = string.Empty;
                    txbPropTopoOtherArea.Text = string.Empty;
                }
                // Keeps the rule that the fields are editable only while the box is checked.
                txbPropTopoOtherYear.Enabled = txbPropTopoOtherArea.Enabled = checkBox.Checked;
            }
            // Same attach and detach logic as the TOPO_OTHER branch, using _removedTopo and
            // TOPOGRAFIKO.
            if (checkBox == ckbPropTopo)
            {
                TOPOGRAFIKO topo = _prop.TOPOGRAFIKO;
                if (checkBox.CheckState == CheckState.Checked)
                {
                    if (topo == null)
                    {
                        topo = _removedTopo ?? new TOPOGRAFIKO(_prop);
                        _context.Entry(topo).State = _context.Entry(topo).State == EntityState.Deleted ? EntityState.Modified : EntityState.Added;
                        _prop.TOPOGRAFIKO = topo;
                    }
                    bsPropTopo.DataSource = topo;
                    if (txbPropTopoYear.DataBindings.Count == 0 || txbPropTopoArea.DataBindings.Count == 0)
                    {
                        txbPropTopoYear.DataBindings.Add(new Binding("Text", bsPropTopo, "year", true));
                        txbPropTopoArea.DataBindings.Add(new Binding("Text", bsPropTopo, "area", true));
                    }
                }
                else if (checkBox.CheckState == CheckState.Unchecked)
                {
                    _context.TOPOGRAFIKO.Remove(topo);
                    _removedTopo = topo;
                    bsPropTopo.DataSource = new TOPOGRAFIKO(_prop);
                    txbPropTopoYear.Text = string.Empty;
                    txbPropTopoArea.Text = string.Empty;
                }
                txbPropTopoYear.Enabled = txbPropTopoArea.Enabled = checkBox.Checked;
            }
            // The choice goes both to application settings, for the next control, and to the
            // current entity.
            if (checkBox == ckbPrintPolCoord)
            {
                Properties.Settings.Default.CheckBoxPrintPoligoneCoordinates = checkBox.Checked;
                _prop.PrintPoligonCoord = checkBox.Checked;
            }
            if (checkBox == ckbWms)
                _prop.wms = checkBox.Checked;
        }

        /// <summary>
        /// Opening the location tab rebinds the GPS grid to a fresh copy of _prop.GPS, so changes
        /// made while another tab was shown appear. Opening the map tab redraws the pins from the
        /// property.
        /// </summary>
        private void tbcProp_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tbcProp.SelectedTab == tbcProp.TabPages["tbpLocation"])
                bsPropGps.DataSource = _prop.GPS.ToList();
            if (tbcProp.SelectedTab == tbcProp.TabPages["tbpMap"])
            {
                _mapBox.AddPinFromProp();
                _mapBox.Refresh();
            }
        }

        /// <summary>
        /// Dispatches on the menu item's Name. Each drawing mode first removes both click handlers
        /// and then adds its own. Removing before adding means repeated clicks never stack
        /// duplicate subscriptions, and pin and polygon modes never run together. Unknown names
        /// throw NotSupportedException.
        /// </summary>
        private void item_Click(object sender, EventArgs e)
        {
            var item = sender as ToolStripMenuItem;
            var owner = item.OwnerItem as ToolStripDropDownButton;
            switch (item.Name)
            {
                case "itemAddPin":
                    _mapBox.MouseClick -= _mapBox.MouseAddPolygonCoordinateClickhandler;
                    _mapBox.MouseClick -= _mapBox.MouseAddPinCoordinateClickHandler;
                    _mapBox.MouseClick += _mapBox.MouseAddPinCoordinateClickHandler;
                    break;
                case "itemDrawPolygone":
                    _mapBox.MouseClick -= _mapBox.MouseAddPinCoordinateClickHandler;
                    _mapBox.MouseClick -= _mapBox.MouseAddPolygonCoordinateClickhandler;
                    _mapBox.MouseClick += _mapBox.MouseAddPolygonCoordinateClickhandler;
                    break;
                case "itemStopDraw":
                    _mapBox.MouseClick -= _mapBox.MouseAddPolygonCoordinateClickhandler;
                    _mapBox.MouseClick -= _mapBox.MouseAddPinCoordinateClickHandler;
                    break;
                case "itemLoadShape":
                    _mapBox.CreateLayerDialog(Classes.MyDialog.GetShapeDialog());
                    break;
                case "itemLoadDfx":
                    _mapBox.CreateLayerDialog(Classes.MyDialog.GetDxfDialog());
                    break;
                case "itemLoadKmlKmzShape":
                    _mapBox.CreateKmlLayerDialog(Classes.MyDialog.GetKmlDialog());
                    break;
                case "itemLoadKmlKmzFile":
                    _mapBox.CreateLayerDialog(Classes.MyDialog.GetKmlDialog());
                    break;
                case "itemClearMap":
                    if (Classes.Messages.DeleteWarning("Να διαγραφούν οι γεωμετρίες από το χάρτη;") == DialogResult.Yes)
                        _mapBox.ResetMap();
                    break;
                case "itemSavePolygonCoordAsCsv":
                    _mapBox.SavePolygonCoordinatesToCsv();
                    break;
                case "itemDxfCoordToCsv":
                    _mapBox.SaveDxfCoordinatesToCsv();
                    break;
                default:
                    throw new NotSupportedException("Item click not supported: " + item.Name);
            }
            CheckClickedItem(owner, item);
        }

        /// <summary>
        /// Only an item with CheckOnClick changes checks: it becomes the single checked item in its
        /// dropdown. For example, choosing "itemLoadShape", which has no CheckOnClick, leaves the
        /// current drawing mode shown as checked.
        /// </summary>
        private void CheckClickedItem(ToolStripDropDownButton owner, ToolStripMenuItem item)
        {
            foreach (var menuItem in owner.DropDownItems.OfType<ToolStripMenuItem>())
            {
                if (item.CheckOnClick)
                    menuItem.Checked = menuItem == item;
            }
        }

        /// <summary>
        /// Creates an entity tied to _prop, adds it to the context and appends it to the matching
        /// list. A follow-up needs at least one sub-property, because First() throws on an empty
        /// collection. Unknown senders return without change.
        /// </summary>
        private void itemAdd_Click(object sender, EventArgs e)
        {
            BindingSource bindingSource = null;
            object newItem = null;
            DataGridView grid = null;
            if (sender == itemAddBld)
            {
                bindingSource = bsBld;
                newItem = new BLD(_prop);
                _context.BLD.Add(newItem as BLD);
                grid = gridBld;
            }
            if (sender == itemAddFollowup)
            {
                bindingSource = bsFollowup;
                newItem = new FOLLOWUP(_prop.SUBPROP.First());
                _context.FOLLOWUP.Add(newItem as FOLLOWUP);
                grid = gridFollowup;
            }
            if (sender == itemAddDoc)
            {
                bindingSource = bsDoc;
                newItem = new DOC(_prop);
                _context.DOC.Add(newItem as DOC);
                grid = gridDoc;
            }
            if (sender == itemAddDocOther)
            {
                bindingSource = bsDocOther;
                newItem = new DOC_OTHER(_prop);
                _context.DOC_OTHER.Add(newItem as DOC_OTHER);
                grid = gridDocOther;
            }
            if (sender == itemAddPropGps)
            {
                bindingSource = bsPropGps;
                newItem = new GPS(_prop);
                _context.GPS.Add(newItem as GPS);
                grid = gridPropGps;
            }
            if (sender == itemAddPropNeighbor)
            {
                bindingSource = bsPropNeighbor;
                newItem = new NEIGHBOR(_prop);
                _context.NEIGHBOR.Add(newItem as NEIGHBOR);
                grid = gridPropNeighbor;
            }
            if (sender == itemAddPropCoowner)
            {
                bindingSource = bsPropCoowner;
                newItem = new COOWNER(_prop);
                _context.COOWNER.Add(newItem as COOWNER);
                grid = gridPropCoowner;
            }
            if (grid == null || bindingSource == null || newItem == null)
                return;
            // Commits a pending cell edit before the list changes.
            grid.EndEdit();
            bindingSource.List.Add(newItem);
            // A List<T> raises no change notifications, so the binding is reset for the grid to
            // show the new row. MoveLast then makes that row current.
            bindingSource.ResetBindings(false);
            bindingSource.MoveLast();
        }

        /// <summary>
        /// Removes the current row of the grid that matches the sender. When the list is empty,
        /// Current is null and the method returns.
        /// </summary>
        private void itemDelete_Click(object sender, EventArgs e)
        {
            object current = null;
            DataGridView grid = null;
            BindingSource bindingSource = null;
            if (sender == itemDeleteBld)
            {
                current = bsBld.Current as BLD;
                grid = gridBld;
                bindingSource = bsBld;
            }
            if (sender == itemDeleteFollowup)
            {
                current = bsFollowup.Current as FOLLOWUP;
                grid = gridFollowup;
                bindingSource = bsFollowup;
            }
            if (sender == itemDeleteDoc)
            {
                current = bsDoc.Current as DOC;
                grid = gridDoc;
                bindingSource = bsDoc;
            }
            if (sender == itemDeleteDocOther)
            {
                current = bsDocOther.Current as DOC_OTHER;
                grid = gridDocOther;
                bindingSource = bsDocOther;
            }
            if (sender == itemDeletePropGps)
            {
                current = bsPropGps.Current as GPS;
                grid = gridPropGps;
                bindingSource = bsPropGps;
            }
            if (sender == itemDeletePropNeighbor)
            {
                current = bsPropNeighbor.Current as NEIGHBOR;
                grid = gridPropNeighbor;
                bindingSource = bsPropNeighbor;
            }
            if (sender == itemDeletePropCoowner)
            {
                current = bsPropCoowner.Current as COOWNER;
                grid = gridPropCoowner;
                bindingSource = bsPropCoowner;
            }
            if (current == null || grid == null || bindingSource == null)
                return;
            grid.EndEdit();
            // The context, entity and binding source are passed on together. The actual removal
            // happens in Utils.RemoveItem.
            Classes.Utils.RemoveItem(_context, current, bindingSource);
        }

        /// <summary>
        /// Every grid's DataError is routed to one shared handler.
        /// </summary>
        private void grid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            Classes.Utils.Grid_DataError(sender, e);
        }

        /// <summary>
        /// Builds background menu items for both kinds. It then activates the item whose text
        /// equals the property's stored background name, choosing the handler by the Name prefix
        /// that the Create methods write. When no item matches, it falls back to an item titled
        /// "OSM", if one exists.
        /// </summary>
        private void InitializeBackgroundToolStripItems()
        {
            AddBackgroundToolStripItems<LayerClasses.CustomGdalLayer>();
            AddBackgroundToolStripItems<SharpMap.Layers.TileLayer>();
            var background = _prop.background;
            ToolStripMenuItem found = dropdownMapBackground.DropDownItems.OfType<ToolStripMenuItem>().FirstOrDefault(x => string.Compare(x.Text, _prop.GetBackgroundTrueName()) == 0);
            if (found != null)
            {
                found.CheckState = CheckState.Checked;
                if (found.Name.Contains(LayerClasses.BackgroundLayers.CUSTOM.ToString()))
                {
                    item_ClickCustomBackgroundItem(found, EventArgs.Empty);
                }
                else if (found.Name.Contains(LayerClasses.BackgroundLayers.XYZ.ToString()))
                {
                    item_ClickXyzItem(found, EventArgs.Empty);
                }
                else
                    throw new NotSupportedException(string.Format(LAYER_TYPE_ERROR, string.Empty));
            }
            else
            {
                found = dropdownMapBackground.DropDownItems.OfType<ToolStripMenuItem>().FirstOrDefault(x =>
                    string.Compare(x.Text, "OSM") == 0);
                if (found != null)
                    item_ClickXyzItem(found, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Rebuilds the menu items of one background kind after its manager dialog closes.
        /// </summary>
        private void ReSetDropDownMapBackground<T>() where T : SharpMap.Layers.ILayer
        {
            RemovePreviousBackgroundItems<T>();
            AddBackgroundToolStripItems<T>();
            _mapBox.Refresh();
        }

        /// <summary>
        /// Removes generated items by Name prefix. Contains is case-sensitive, so the fixed manager
        /// items "itemXyzBackgroundManager" and "itemCustomBackgroundManager" do not match "XYZ" or
        /// "CUSTOM" and survive. ToList takes a copy first, so the collection is not changed while
        /// it is being enumerated.
        /// </summary>
        private void RemovePreviousBackgroundItems<T>() where T : SharpMap.Layers.ILayer
        {
            Func<ToolStripMenuItem, bool> check = null;
            if (typeof(T).IsAssignableFrom(typeof(LayerClasses.CustomGdalLayer)))
            {
                check = x => x.Name.Contains(LayerClasses.BackgroundLayers.CUSTOM.ToString());
            }
            else if (typeof(T).IsAssignableFrom(typeof(Sydevex.UrlTemplateTiles.TemplateTileLayer)))
            {
                check = x => x.Name.Contains(LayerClasses.BackgroundLayers.XYZ.ToString());
            }
            else
                throw new NotSupportedException(string.Format(LAYER_TYPE_ERROR, typeof(T).Name));
            if (check != null)
            {
                dropdownMapBackground.DropDownItems.OfType<ToolStripMenuItem>().Where(check).ToList().ForEach(i => dropdownMapBackground.DropDownItems.Remove(i));
            }
        }

        /// <summary>
        /// Reads the setting string for the layer kind, turns it into layer objects and creates
        /// menu items for them.
        /// </summary>
        public void AddBackgroundToolStripItems<T>() where T : SharpMap.Layers.ILayer
        {
            var settingToUse = DetermineUserSettingToUse<T>();
            var backgrounds = Classes.Utils.UserSettingToBackgrounds<T>(settingToUse);
            if (typeof(T).IsAssignableFrom(typeof(LayerClasses.CustomGdalLayer)))
            {
                CreateCustomBackgroundToolStripItems(backgrounds.Cast<LayerClasses.CustomGdalLayer>().ToList());
            }
            else if (typeof(T).IsAssignableFrom(typeof(Sydevex.UrlTemplateTiles.TemplateTileLayer)))
            {
                CreateXyzBackgroundToolStripItems(backgrounds.Cast<Sydevex.UrlTemplateTiles.TemplateTileLayer>().ToList());
            }
            else
                throw new NotSupportedException(string.Format(LAYER_TYPE_ERROR, typeof(T).Name));
        }

        /// <summary>
        /// Each item is inserted directly after itemSeparatorXzy, so the menu shows the list in
        /// reverse. For example, [A, B, C] appears as C, B, A. Names run XYZ_0, XYZ_1 and so on,
        /// and Tag keeps the URL template.
        /// </summary>
        private void CreateXyzBackgroundToolStripItems(List<Sydevex.UrlTemplateTiles.TemplateTileLayer> backgrounds)
        {
            int index = 0;
            foreach (var entry in backgrounds)
            {
                var menuItem = new ToolStripMenuItem()
                {
                    CheckOnClick = true,
                    Size = _toolStripMenuItemSize,
                    Tag = entry.Template,
                    Name = LayerClasses.BackgroundLayers.XYZ.ToString() + "_" + index++.ToString(),
                    Text = entry.LayerName
                };
                var item = menuItem;
                item.Click += item_ClickXyzItem;
                int itemSeparatorIndex = dropdownMapBackground.DropDownItems.IndexOf(itemSeparatorXzy);
                dropdownMapBackground.DropDownItems.Insert(itemSeparatorIndex + 1, item);
            }
        }

        /// <summary>
        /// Rebuilds a tile layer from the item's text and Tag template, shows it and records the
        /// name on the property. Senders that are not menu items are ignored.
        /// </summary>
        private void item_ClickXyzItem(object sender, EventArgs args)
        {
            var item = sender as ToolStripMenuItem;
            if (item == null)
                return;
            var owner = item.OwnerItem as ToolStripDropDownButton;

            SharpMap.Layers.TileLayer background = Sydevex.UrlTemplateTiles.AlaCarteTileFactory.Create(new Sydevex.UrlTemplateTiles.UrlEntry(item.Text, item.Tag as string));
            _mapBox.AddXyzBackground(background);
            _prop.SetBackground(item.Text, LayerClasses.BackgroundLayers.XYZ);
            lblError.Text = string.Empty;
            CheckClickedItem(owner, item);
        }

        /// <summary>
        /// The XYZ menu is rebuilt however the dialog closed. With a selected layer, that layer is
        /// applied and its item checked. Without one, the property's current background is
        /// re-checked if it is still listed. Otherwise the default OSM entry, matched by both name
        /// and template, is checked and applied. Checks here are set directly, not through
        /// CheckClickedItem.
        /// </summary>
        private void item_UrlTemplateController(object sender, EventArgs e)
        {
            using (UIForms.frmXyzBackgroundManager f = new UIForms.frmXyzBackgroundManager())
            {
                f.ShowDialog();
                ReSetDropDownMapBackground<Sydevex.UrlTemplateTiles.TemplateTileLayer>();
                if (f.SelectedLayer != null)
                {
                    var layerNameDefinedByUser = f.SelectedLayer.LayerName;
                    _mapBox.AddXyzBackground(f.SelectedLayer);
                    _prop.SetBackground(layerNameDefinedByUser, LayerClasses.BackgroundLayers.XYZ);
                    var xyzBackground = dropdownMapBackground.DropDownItems.OfType<ToolStripMenuItem>().FirstOrDefault(x =>
                    x.Text.Equals(layerNameDefinedByUser, StringComparison.Ordinal));
                    if (xyzBackground != null)
                    {
                        xyzBackground.Checked = true;
                    }
                }
                else
                {
                    string true_name = _prop.GetBackgroundTrueName();

                    var xyzBackground = dropdownMapBackground.DropDownItems.OfType<ToolStripMenuItem>().FirstOrDefault(x =>
                      x.Text.Equals(true_name, StringComparison.Ordinal));
                    if (xyzBackground != null)
                    {
                        xyzBackground.Checked = true;
                        return;
                    }
                    xyzBackground = dropdownMapBackground.DropDownItems.OfType<ToolStripMenuItem>().Where(x =>
                        x.Text.Equals(Sydevex.UrlTemplateTiles.UrlManagerControl.DefaultOsmUrl.Name, StringComparison.Ordinal) &&
                        x.Tag.Equals(Sydevex.UrlTemplateTiles.UrlManagerControl.DefaultOsmUrl.Template)).FirstOrDefault();
                    xyzBackground.Checked = true;

                    _mapBox.AddXyzBackground(Sydevex.UrlTemplateTiles.AlaCarteTileFactory.Create(
                    new Sydevex.UrlTemplateTiles.UrlEntry(Sydevex.UrlTemplateTiles.UrlManagerControl.DefaultOsmUrl.Name, Sydevex.UrlTemplateTiles.UrlManagerControl.DefaultOsmUrl.Template)));
                    _prop.SetBackground(Sydevex.UrlTemplateTiles.UrlManagerControl.DefaultOsmUrl.Name, LayerClasses.BackgroundLayers.XYZ);
                }
            }
        }

        /// <summary>
        /// The custom menu is rebuilt only on OK. A selected background is applied whatever the
        /// result, and the manager item is unchecked afterwards.
        /// </summary>
        private void item_ManageCustomBackgroundClick(object sender, EventArgs e)
        {
            using (frmCustomBackgroundManager f = new frmCustomBackgroundManager())
            {
                f.ShowDialog();
                if (f.DialogResult == DialogResult.OK)
                    ReSetDropDownMapBackground<LayerClasses.CustomGdalLayer>();
                if (f.SelectedBackground != null)
                {
                    _mapBox.AddBackgroundLayerFromFile(f.SelectedBackground.FilePath);
                    _prop.SetBackground(f.SelectedBackground.UserName, LayerClasses.BackgroundLayers.CUSTOM);
                    lblError.Text = string.Empty;
                    itemCustomBackgroundManager.Checked = false;
                }
            }
        }

        /// <summary>
        /// The item's Tag holds the file path given to it by CreateCustomBackgroundToolStripItems.
        /// </summary>
        private void item_ClickCustomBackgroundItem(object sender, EventArgs args)
        {
            var item = sender as ToolStripMenuItem;
            var owner = item.OwnerItem as ToolStripDropDownButton;

            _mapBox.AddBackgroundLayerFromFile(item.Tag as string);
            _prop.SetBackground(item.Text, LayerClasses.BackgroundLayers.CUSTOM);
            lblError.Text = string.Empty;
            CheckClickedItem(owner, item);
        }

        /// <summary>
        /// Turns the map background off. The background name stored on the property is not changed
        /// here.
        /// </summary>
        private void item_ClickDeactivateBackground(object sender, EventArgs args)
        {
            var item = sender as ToolStripMenuItem;
            var owner = item.OwnerItem as ToolStripDropDownButton;

            _mapBox.DeactivateBackgroundLayer();
            lblError.Text = string.Empty;

            CheckClickedItem(owner, item);
        }

        /// <summary>
        /// One size shared by every generated background item.
        /// </summary>
        private static System.Drawing.Size _toolStripMenuItemSize = new System.Drawing.Size(248, 22);

        /// <summary>
        /// The list is reversed before each item is inserted after itemSeparatorCustom, so the menu
        /// keeps the original order. For example, [A, B] becomes [B, A], and the inserts leave A
        /// above B. The list comes from ToList in AddBackgroundToolStripItems, so the reversal
        /// touches only that copy.
        /// </summary>
        private void CreateCustomBackgroundToolStripItems(List<LayerClasses.CustomGdalLayer> backgrounds)
        {
            int index = 0;
            backgrounds.Reverse();
            foreach (var entry in backgrounds)
            {
                var item = new ToolStripMenuItem()
                {
                    CheckOnClick = true,
                    Size = _toolStripMenuItemSize,
                    Tag = entry.FilePath,
                    Name = LayerClasses.BackgroundLayers.CUSTOM.ToString() + "_" + index++.ToString(),
                    Text = entry.UserName
                };

                item.Click += item_ClickCustomBackgroundItem;
                int itemSeparatorIndex = dropdownMapBackground.DropDownItems.IndexOf(itemSeparatorCustom);
                dropdownMapBackground.DropDownItems.Insert(itemSeparatorIndex + 1, item);
            }
        }

        /// <summary>
        /// IsAssignableFrom holds when T is the named type or one of its bases or interfaces. The
        /// XYZ test runs first.
        /// </summary>
        private string DetermineUserSettingToUse<T>() where T : SharpMap.Layers.ILayer
        {
            if (typeof(T).IsAssignableFrom(typeof(Sydevex.UrlTemplateTiles.TemplateTileLayer)))
                return Properties.Settings.Default.UserXyzBackgrounds;
            if (typeof(T).IsAssignableFrom(typeof(LayerClasses.CustomGdalLayer)))
                return Properties.Settings.Default.UserCustomBackgroundsFilePaths;
            throw new NotSupportedException(string.Format(LAYER_TYPE_ERROR, typeof(T).Name));
        }

        /// <summary>
        /// A right double-click stops both drawing modes. If polygon drawing was checked, the check
        /// moves to the stop item so the menu matches the map state.
        /// </summary>
        private void _mapBox_DoubleMouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                _mapBox.MouseClick -= _mapBox.MouseAddPolygonCoordinateClickhandler;
                _mapBox.MouseClick -= _mapBox.MouseAddPinCoordinateClickHandler;
                var itemDrawPolygone = dropdownMapChoises.DropDownItems.OfType<ToolStripMenuItem>().FirstOrDefault(x => x.Name.Equals("itemDrawPolygone"));
                var itemStopDraw = dropdownMapChoises.DropDownItems.OfType<ToolStripMenuItem>().FirstOrDefault(x => x.Name.Equals("itemStopDraw"));
                if (itemDrawPolygone != null && itemStopDraw != null && itemDrawPolygone.Checked)
                {
                    itemDrawPolygone.Checked = false;
                    itemStopDraw.Checked = true;
                }
            }
        }

        /// <summary>
        /// While polygon drawing is on, a hover shows the stop hint for 3000 ms. pnlMap's own
        /// location in its parent, for example (6, 31), is used as the offset inside pnlMap.
        /// </summary>
        private void _mapBox_MouseHover(object sender, EventArgs e)
        {
            var itemDrawPolygone = dropdownMapChoises.DropDownItems.OfType<ToolStripMenuItem>().FirstOrDefault(x => x.Name.Equals("itemDrawPolygone"));
            if (itemDrawPolygone != null && itemDrawPolygone.Checked)
            {
                var pnlLocation = new System.Drawing.Point(pnlMap.Location.X, pnlMap.Location.Y);
                this.toolTipRightControl.Show("Διπλο δεξί κλικ για παύση σχεδίασης", pnlMap, pnlLocation, 3000);
            }
        }

        /// <summary>
        /// Exposes the designer's map toolbar; the constructor uses it to name one item and to
        /// exclude the toolbar from saved values.
        /// </summary>
        public SharpMap.Forms.ToolBar.MapZoomToolStrip MapZoomNavigator { get { return this.mapToolStrip; } }

        /// <summary>
        /// Serializes the current control values, skipping ExcludedControls. LoadSettings applies a
        /// string of the same kind read from application settings.
        /// </summary>
        public string RightControlUISettings
        {
            get
            {
                return Classes.UISaver.GetControlValues(this, this.ExcludedControls.ToArray());
            }
        }

        public PROP Prop { get { return this._prop; } }

        /// <summary>
        /// A field initializer, so the list already exists when the constructor body adds to it.
        /// </summary>
        private readonly List<Control> ExcludedControls = new List<Control>();

        /// <summary>
        /// {0} receives the layer type name, or an empty string from
        /// InitializeBackgroundToolStripItems.
        /// </summary>
        private const string LAYER_TYPE_ERROR = "Layer type {0} not supported.";
    }
}
