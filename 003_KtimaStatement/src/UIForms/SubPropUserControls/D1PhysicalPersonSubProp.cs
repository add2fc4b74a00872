using System;
using System.Linq;
using System.Windows.Forms;
using KtimaStatement.Classes;

namespace KtimaStatement.UIForms.SubPropUserControls
{
    public partial class D1PhysicalPersonSubProp : UserControl,ISubPropControl
    {
        #region Fields

        /// <summary>
        /// The prop
        /// </summary>
        private PROP _prop;

        /// <summary>
        /// The context
        /// </summary>
        private KtimaStatementEntities _context;

        /// <summary>
        /// The bs sub prop
        /// </summary>
        private readonly BindingSource _bsSubProp;

        /// <summary>
        /// The control radio buttons
        /// </summary>
        private readonly RadioButton[] _controlRadioButtons;

        #endregion Fields

        /// <summary>
        /// Initializes a new instance of the <see cref="D1PhysicalPersonSubProp"/> class.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="prop">The prop.</param>
        public D1PhysicalPersonSubProp(KtimaStatementEntities context, PROP prop)
        {
            InitializeComponent();

            // Order must match the array from GetRadioButtonState. SetRadioButtons copies entry i
            // to button i, so that array needs at least six entries.
            _controlRadioButtons = new RadioButton[] { rdb0, rdb1, rdb2, rdb3, rdb4, rdbOtherUseCases };

            _context = context;
            _prop = prop;

            // The list is taken once here, so sub-properties added to _prop later are not shown by
            // this binding.
            _bsSubProp = new BindingSource { DataSource = _prop.SUBPROP.ToList() };
            // Only uses of type "GG" fill the other-uses combo. The five fixed types are set
            // through the radio buttons instead.
            var otherUses = this._context.LUT_LAND_USE.Where(l => l.land_use_type.Equals("GG")).ToList();
            Utils.SetComboDataSource(cmbD1SubPropOtherUses, otherUses, "land_use_descr", "land_use_id");
            // Bound after the data source and value member are set, so SelectedValue maps to
            // land_use_id.
            cmbD1SubPropOtherUses.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.GetBsSubProp(), "subprop_use_code"));
            cmbD1SubPropOtherUses.DataBindings[0].DataSourceNullValue = null; // .NET's default for a string; Mono's DBNull blocks closing
            // Needs the binding source above for its current row. The designer already wired
            // rdb_CheckedChanged, so checking a button here also assigns the land use of the first
            // sub-property.
            SetRadioButtons();

            txbD1SubPropAptNum.DataBindings.Add("Text", GetBsSubProp(), "apt_num", true);
            txbD1SubPropAptVert.DataBindings.Add("Text", GetBsSubProp(), "apt_vert", true);
            txbD1SubPropAptYear.DataBindings.Add("Text", GetBsSubProp(), "year", true);
            txbD1SubPropAptArea.DataBindings.Add("Text", GetBsSubProp(), "area", true);
            txbD1SubPropAptFloor.DataBindings.Add("Text", GetBsSubProp(), "floor", true);
            txbGreyField.DataBindings.Add("Text", GetBsSubProp(), "FractionHorizonalAndVertical", true);

            var currentSubProp = GetBsSubProp().Current as SUBPROP;

            // With no sub-property, the panel starts as horizontal only.
            if (currentSubProp != null)
            {
                ckbHorizontal.Checked = currentSubProp.is_hor;
                ckbVertical.Checked = currentSubProp.IsVertical;
            }
            else
            {
                ckbHorizontal.Checked = true;
                ckbVertical.Checked = false;
            }

            // Wired only after the initial state is set, so loading neither restores nor writes
            // back the flags.
            ckbHorizontal.CheckedChanged += this.CkbHorizontal_CheckedChanged;
            ckbVertical.CheckedChanged += this.CkbHorizontal_CheckedChanged;

            // CheckedChanged, after the handler above: Mono raises no CheckStateChanged when Checked is set.
            ckbHorizontal.CheckedChanged += ckbHorizontVertical_CheckedStateChanged;
            ckbVertical.CheckedChanged += ckbHorizontVertical_CheckedStateChanged;
        }

        /// <summary>
        /// Handles the CheckedChanged event of the ckbHorizontal control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void CkbHorizontal_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps at least one box checked. This handler runs before ckbHorizontVertical_CheckedStateChanged, so
            // the entity still holds the last pair the user left. With no current row, both boxes
            // may stay cleared.
            if (!ckbHorizontal.Checked && !ckbVertical.Checked)
            {
                var currentSubProp = GetBsSubProp().Current as SUBPROP;
                if (currentSubProp != null)
                {
                    ckbHorizontal.Checked = currentSubProp.is_hor;
                    ckbVertical.Checked = currentSubProp.IsVertical;
                }
            }
        }

        /// <summary>
        /// Sets the radio buttons.
        /// </summary>
        private void SetRadioButtons()
        {
            // With no current row, the buttons keep their designer state.
            var currentSubProp = GetBsSubProp().Current as SUBPROP;
            if (currentSubProp != null)
            {
                var buttonStates = currentSubProp.GetRadioButtonState();

                for (int i = 0; i < GetControlRadioButtons().Length; i++)
                {
                    GetControlRadioButtons()[i].Checked = buttonStates[i];
                }
            }
        }
        /// <summary>
        /// Handles the CheckedChanged event of the rdb control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void rdb_CheckedChanged(object sender, EventArgs e)
        {
            var rbtn = sender as RadioButton;
            SUBPROP subProp = null;
            LUT_LAND_USE land = null;

            // Always edits the first sub-property of _prop. With none, nothing changes.
            if (_prop.SUBPROP.Count != 0)
                subProp = _prop.SUBPROP.First();

            if (subProp != null)
            {
                if (rbtn == rdb0)
                {
                    // First throws if no LUT_LAND_USE row has this type.
                    land = this._context.LUT_LAND_USE.Where(l => l.land_use_type == "AA").First();
                }
                else if (rbtn == rdb1)
                {
                    land = this._context.LUT_LAND_USE.Where(l => l.land_use_type == "BB").First();
                }
                else if (rbtn == rdb2)
                {
                    land = this._context.LUT_LAND_USE.Where(l => l.land_use_type == "CC").First();
                }
                else if (rbtn == rdb3)
                {
                    land = this._context.LUT_LAND_USE.Where(l => l.land_use_type == "DD").First();
                }
                else if (rbtn == rdb4)
                {
                    land = this._context.LUT_LAND_USE.Where(l => l.land_use_type == "EE").First();
                }
                else
                    land = null;
            }

            // The other-uses button leaves LUT_LAND_USE untouched. Its code comes from the combo
            // bound to subprop_use_code.
            if (land != null)
                subProp.LUT_LAND_USE = land;
        }

        /// <summary>
        /// Handles the CheckedChanged event of the rdbOtherUseCases control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void rdbOtherUseCases_CheckedChanged(object sender, EventArgs e)
        {
            // The combo is hidden in the designer and shown only while the other-uses button is
            // checked.
            this.cmbD1SubPropOtherUses.Visible = this.rdbOtherUseCases.Checked;
        }

        /// <summary>
        /// Gets the bs sub prop.
        /// </summary>
        /// <returns></returns>
        public BindingSource GetBsSubProp()
        {
            return this._bsSubProp;
        }

        /// <summary>
        /// Gets the control radio buttons.
        /// </summary>
        /// <returns></returns>
        public RadioButton[] GetControlRadioButtons()
        {
            return this._controlRadioButtons;
        }

        /// <summary>
        /// Handles the CheckedStateChanged event of the ckbHorizontVertical control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void ckbHorizontVertical_CheckedStateChanged(object sender, EventArgs e)
        {
            if (sender is CheckBox)
            {
                var currentSubProp = GetBsSubProp().Current as SUBPROP;
                if (currentSubProp != null)
                {
                    // Both flags are rewritten from the boxes whenever either one changes.
                    currentSubProp.is_hor = ckbHorizontal.Checked;
                    currentSubProp.IsVertical = ckbVertical.Checked;
                }
            }
        }
    }
}
