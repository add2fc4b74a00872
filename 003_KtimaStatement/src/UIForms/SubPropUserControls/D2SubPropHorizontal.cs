/*
 * Binds the sub-properties of one PROP to text boxes and a land-use combo through the
 * designer-created BindingSource, so edits go to whichever SUBPROP is current there. The row list
 * is copied at construction, and callers reach it through GetBsSubProp.
 */
using System.Linq;
using System.Windows.Forms;
using KtimaStatement.Classes;

namespace KtimaStatement.UIForms.SubPropUserControls
{
    public partial class D2SubPropHorizontal : UserControl,ISubPropControl
    {
        /// <summary>
        /// The prop
        /// </summary>
        private PROP _prop;

        /// <summary>
        /// The context
        /// </summary>
        private KtimaStatementEntities _context;

        /// <summary>
        /// The control radio buttons
        /// </summary>
        private readonly RadioButton[] _controlRadioButtons;

        public D2SubPropHorizontal(KtimaStatementEntities context, PROP prop)
        {
            InitializeComponent();
            // Empty rather than null, so callers looping over GetControlRadioButtons simply do
            // nothing for this control.
            _controlRadioButtons = new RadioButton[] { };

            _context = context;
            _prop = prop;
            // ToList copies the rows: sub-properties added to _prop later appear only in a newly
            // built control.
            _bsSubProp.DataSource = _prop.SUBPROP.ToList();

            txbD2SubPropHorAptYear.DataBindings.Add("Text", _bsSubProp, "year",true);
            txbD2SubPropHorAptVert.DataBindings.Add("Text", _bsSubProp, "apt_vert", true);
            txbD2SubPropHorAptNum.DataBindings.Add("Text", _bsSubProp, "apt_num", true);
            txbD2SubPropHorAptFloor.DataBindings.Add("Text", _bsSubProp, "floor", true);
            txbD2SubPropHorFraction.DataBindings.Add("Text", _bsSubProp, "FractionHorizonalAndVertical");
            txbD2SubPropHorAptArea.DataBindings.Add("Text", _bsSubProp, "area", true);

            // The items are loaded before SelectedValue is bound, so the current subprop_use_code
            // can be matched against land_use_id when the binding first reads it.
            Classes.Utils.SetComboDataSource(cmbD2SubPropHorUses, _context.GetLandUseCases(), "land_use_descr", "land_use_id");
            cmbD2SubPropHorUses.DataBindings.Add("SelectedValue",GetBsSubProp(), "subprop_use_code");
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
    }
}
