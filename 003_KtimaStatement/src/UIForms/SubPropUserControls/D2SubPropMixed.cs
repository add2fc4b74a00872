/*
 * Shows the sub-property rows of one PROP as text boxes and a use-code drop-down laid over a
 * background image. Every field is bound to one BindingSource, so moving its position switches all
 * fields to another row together. The constructor builds the controls, wraps the rows in that
 * source, binds each field, and then fills and binds the combo. Callers reach the source and the
 * radio-button set only through the ISubPropControl getters.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using KtimaStatement.Classes;

namespace KtimaStatement.UIForms.SubPropUserControls
{
    public class D2SubPropMixed : UserControl, ISubPropControl
    {
        private KtimaStatementEntities _context;
        private PROP _prop;
        /// <summary>
        /// This stays an empty array because this layout has no radio buttons, so callers get no
        /// entries rather than null.
        /// </summary>
        private readonly RadioButton[] _controlRadioButtons;
        private BindingSource _bsSubProp;

        private IContainer components;
        private TextBox txbD2SubPropMixNbrVertTitle;
        private TextBox txbD2SubPropMixAptNum;
        private TextBox txbD2SubPropAptFloor;
        private System.Windows.Controls.DecimalBox txbD2SubPropMixAptArea;
        private TextBox txbD2SubPropMixFractionA;
        private TextBox txbD2SubPropMixFractionB;
        private System.Windows.Controls.DigitBox txbD2SubPropMixAptYear;
        private ComboBox cmbD2SubPropMixAptUses;

        public D2SubPropMixed(KtimaStatementEntities context, PROP prop)
        {
            // This must run first, because the bindings below attach to controls that exist only
            // after it.
            InitializeComponent();
            _context = context;
            _prop = prop;
            _controlRadioButtons = new RadioButton[0];
            // ToList builds a new list holding the same row objects, so bound edits change those
            // rows directly.
            _bsSubProp = new BindingSource {DataSource = _prop.SUBPROP.ToList()};
            // Passing true turns on formatting, so text is converted to and from each bound
            // column's type.
            txbD2SubPropMixNbrVertTitle.DataBindings.Add("Text", _bsSubProp, "nbr_vertical_in_title", true);
            txbD2SubPropMixAptNum.DataBindings.Add("Text", _bsSubProp, "apt_num", true);
            txbD2SubPropAptFloor.DataBindings.Add("Text", _bsSubProp, "floor", true);
            txbD2SubPropMixAptArea.DataBindings.Add("Text", _bsSubProp, "area", true);
            txbD2SubPropMixFractionA.DataBindings.Add("Text", _bsSubProp, "FractionHorizonalAndVertical", true);
            txbD2SubPropMixFractionB.DataBindings.Add("Text", _bsSubProp, "FractionMixed", true);
            txbD2SubPropMixAptYear.DataBindings.Add("Text", _bsSubProp, "year", true);

            // The combo gets its items and value member before SelectedValue is bound, so the
            // bound use code can select a matching item.
            Utils.SetComboDataSource(cmbD2SubPropMixAptUses, _context.GetLandUseCases(), "land_use_descr",
                "land_use_id");
            cmbD2SubPropMixAptUses.DataBindings.Add("SelectedValue", GetBsSubProp(), "subprop_use_code");
        }

        public BindingSource GetBsSubProp()
        {
            return _bsSubProp;
        }

        public RadioButton[] GetControlRadioButtons()
        {
            return _controlRadioButtons;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txbD2SubPropMixNbrVertTitle = new System.Windows.Forms.TextBox();
            this.txbD2SubPropMixAptNum = new System.Windows.Forms.TextBox();
            this.txbD2SubPropMixFractionA = new System.Windows.Forms.TextBox();
            this.txbD2SubPropMixFractionB = new System.Windows.Forms.TextBox();
            this.cmbD2SubPropMixAptUses = new System.Windows.Forms.ComboBox();
            this.txbD2SubPropMixAptYear = new System.Windows.Controls.DigitBox();
            this.txbD2SubPropMixAptArea = new System.Windows.Controls.DecimalBox();
            this.txbD2SubPropAptFloor = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // txbD2SubPropMixNbrVertTitle
            // 
            this.txbD2SubPropMixNbrVertTitle.Location = new System.Drawing.Point(55, 54);
            this.txbD2SubPropMixNbrVertTitle.Name = "txbD2SubPropMixNbrVertTitle";
            this.txbD2SubPropMixNbrVertTitle.Size = new System.Drawing.Size(109, 20);
            this.txbD2SubPropMixNbrVertTitle.TabIndex = 0;
            // 
            // txbD2SubPropMixAptNum
            // 
            this.txbD2SubPropMixAptNum.Location = new System.Drawing.Point(170, 54);
            this.txbD2SubPropMixAptNum.Name = "txbD2SubPropMixAptNum";
            this.txbD2SubPropMixAptNum.Size = new System.Drawing.Size(81, 20);
            this.txbD2SubPropMixAptNum.TabIndex = 1;
            // 
            // txbD2SubPropMixFractionA
            // 
            this.txbD2SubPropMixFractionA.Location = new System.Drawing.Point(471, 54);
            this.txbD2SubPropMixFractionA.Name = "txbD2SubPropMixFractionA";
            this.txbD2SubPropMixFractionA.Size = new System.Drawing.Size(117, 20);
            this.txbD2SubPropMixFractionA.TabIndex = 4;
            // 
            // txbD2SubPropMixFractionB
            // 
            this.txbD2SubPropMixFractionB.Location = new System.Drawing.Point(594, 54);
            this.txbD2SubPropMixFractionB.Name = "txbD2SubPropMixFractionB";
            this.txbD2SubPropMixFractionB.Size = new System.Drawing.Size(117, 20);
            this.txbD2SubPropMixFractionB.TabIndex = 5;
            // 
            // cmbD2SubPropMixAptUses
            // 
            this.cmbD2SubPropMixAptUses.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbD2SubPropMixAptUses.FormattingEnabled = true;
            this.cmbD2SubPropMixAptUses.Location = new System.Drawing.Point(211, 85);
            this.cmbD2SubPropMixAptUses.Name = "cmbD2SubPropMixAptUses";
            this.cmbD2SubPropMixAptUses.Size = new System.Drawing.Size(208, 21);
            this.cmbD2SubPropMixAptUses.TabIndex = 7;
            // 
            // txbD2SubPropMixAptYear
            // 
            this.txbD2SubPropMixAptYear.Location = new System.Drawing.Point(89, 85);
            this.txbD2SubPropMixAptYear.MaxLength = 4;
            this.txbD2SubPropMixAptYear.Name = "txbD2SubPropMixAptYear";
            this.txbD2SubPropMixAptYear.Size = new System.Drawing.Size(63, 20);
            this.txbD2SubPropMixAptYear.TabIndex = 6;
            this.txbD2SubPropMixAptYear.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txbD2SubPropMixAptArea
            // 
            this.txbD2SubPropMixAptArea.Location = new System.Drawing.Point(319, 54);
            this.txbD2SubPropMixAptArea.Name = "txbD2SubPropMixAptArea";
            this.txbD2SubPropMixAptArea.Size = new System.Drawing.Size(146, 20);
            this.txbD2SubPropMixAptArea.TabIndex = 3;
            this.txbD2SubPropMixAptArea.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txbD2SubPropAptFloor
            // 
            this.txbD2SubPropAptFloor.Location = new System.Drawing.Point(257, 54);
            this.txbD2SubPropAptFloor.Name = "txbD2SubPropAptFloor";
            this.txbD2SubPropAptFloor.Size = new System.Drawing.Size(56, 20);
            this.txbD2SubPropAptFloor.TabIndex = 2;
            this.txbD2SubPropAptFloor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // D2SubPropMixed
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::KtimaStatement.Properties.Resources.D2SubPropMixed;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Controls.Add(this.cmbD2SubPropMixAptUses);
            this.Controls.Add(this.txbD2SubPropMixAptYear);
            this.Controls.Add(this.txbD2SubPropMixFractionB);
            this.Controls.Add(this.txbD2SubPropMixFractionA);
            this.Controls.Add(this.txbD2SubPropMixAptArea);
            this.Controls.Add(this.txbD2SubPropAptFloor);
            this.Controls.Add(this.txbD2SubPropMixAptNum);
            this.Controls.Add(this.txbD2SubPropMixNbrVertTitle);
            this.DoubleBuffered = true;
            this.Name = "D2SubPropMixed";
            this.Size = new System.Drawing.Size(722, 112);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
