/*
 * Contract for controls that expose a binding source and their radio buttons.
 */
using System.Windows.Forms;

namespace KtimaStatement.UIForms.SubPropUserControls
{
    interface ISubPropControl
    {
        BindingSource GetBsSubProp();
        RadioButton[] GetControlRadioButtons();
    }
}
