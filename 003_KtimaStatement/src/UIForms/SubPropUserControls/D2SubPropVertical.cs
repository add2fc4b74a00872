/*
 * Edits the sub-property rows of one PROP through numeric boxes, text boxes and two use-code
 * drop-downs placed on a background image. All fields share one BindingSource, so changing its
 * position moves every field to the same row. The constructor creates the controls first, then
 * wraps the rows in the source and binds them, then fills each combo and binds it. The basement
 * combo's binding also gets a null value for empty selections. The source and the radio-button set
 * are exposed through the ISubPropControl getters.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using KtimaStatement.Classes;

namespace KtimaStatement.UIForms.SubPropUserControls
{
    public class D2SubPropVertical : UserControl, ISubPropControl
    {
        private readonly PROP _prop;
        private KtimaStatementEntities _context;
        /// <summary>
        /// This is always empty because this layout has no radio buttons, so callers get a
        /// zero-length array, not null.
        /// </summary>
        private readonly RadioButton[] _controlRadioButtons;
        private BindingSource _bindingSource;

        private IContainer components;
        private TextBox txbD2SubPropVertAptNum;
        private System.Windows.Controls.DecimalBox txbD2SubPropVertAptExclusiveArea;
        private System.Windows.Controls.DecimalBox txbD2SubPropVertAptArea;
        private TextBox txbD2SubPropVertFraction;
        private System.Windows.Controls.DigitBox txbD2SubPropVertAptYear;
        private TextBox txbD2SubPropVertAptFloor;
        private System.Windows.Controls.DecimalBox txbD2SubPropVertAptFloorArea;
        private ComboBox cmbD2SubPropAptUses;
        private System.Windows.Controls.DigitBox txbD2SubPropVertAptBasements;
        private System.Windows.Controls.DecimalBox txbD2SubPropVertBasementArea;
        private ComboBox cmbD2SubPropVertBasementUses;

        public D2SubPropVertical(KtimaStatementEntities context, PROP prop)
        {
            // This must come before the bindings, which need the controls it creates.
            InitializeComponent();
            _controlRadioButtons = new RadioButton[0];

            _context = context;
            _prop = prop;
            // ToList makes a separate list that holds the same row objects, so edits through the
            // bindings land on those rows.
            _bindingSource = new BindingSource {DataSource = _prop.SUBPROP.ToList()};

            // The true argument enables formatting, so each box's text is parsed into and shown
            // from its column's type.
            txbD2SubPropVertAptNum.DataBindings.Add("Text", _bindingSource, "apt_num", true);
            txbD2SubPropVertAptExclusiveArea.DataBindings.Add("Text", _bindingSource, "area_exclusive", true);
            txbD2SubPropVertAptArea.DataBindings.Add("Text", _bindingSource, "area", true);
            txbD2SubPropVertFraction.DataBindings.Add("Text", _bindingSource, "FractionHorizonalAndVertical", true);
            txbD2SubPropVertAptYear.DataBindings.Add("Text", _bindingSource, "year", true);
            txbD2SubPropVertAptFloor.DataBindings.Add("Text", _bindingSource, "floor", true);
            txbD2SubPropVertAptFloorArea.DataBindings.Add("Text", _bindingSource, "area_floor", true);
            txbD2SubPropVertAptBasements.DataBindings.Add("Text", _bindingSource, "nbr_of_basements", true);
            txbD2SubPropVertBasementArea.DataBindings.Add("Text", _bindingSource, "area_basement", true);

            // Items are set before binding SelectedValue so the stored use code can select the
            // matching entry.
            Utils.SetComboDataSource(cmbD2SubPropAptUses, context.GetLandUseCases(), "land_use_descr", "land_use_id");
            cmbD2SubPropAptUses.DataBindings.Add("SelectedValue", GetBsSubProp(), "subprop_use_code");

            // The basement combo loads its own copy of the same use list and binds to a different
            // column, basement_use_code.
            Utils.SetComboDataSource(cmbD2SubPropVertBasementUses, context.GetLandUseCases(), "land_use_descr",
                "land_use_id");
            cmbD2SubPropVertBasementUses.DataBindings.Add("SelectedValue", GetBsSubProp(), "basement_use_code");
            // DataBindings[0] is the SelectedValue binding added just above, the only binding on
            // this combo.
            cmbD2SubPropVertBasementUses.DataBindings[0].DataSourceNullValue = null; // .NET's default for a string; Mono's DBNull blocks closing
        }

        /// <summary>
        /// Moving this source's position shows another sub-property row in every bound field at
        /// once.
        /// </summary>
        public BindingSource GetBsSubProp()
        {
            return _bindingSource;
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
            this.txbD2SubPropVertAptNum = new System.Windows.Forms.TextBox();
            this.txbD2SubPropVertAptExclusiveArea = new System.Windows.Controls.DecimalBox();
            this.txbD2SubPropVertAptArea = new System.Windows.Controls.DecimalBox();
            this.txbD2SubPropVertFraction = new System.Windows.Forms.TextBox();
            this.txbD2SubPropVertAptYear = new System.Windows.Controls.DigitBox();
            this.txbD2SubPropVertAptFloor = new System.Windows.Forms.TextBox();
            this.txbD2SubPropVertAptFloorArea = new System.Windows.Controls.DecimalBox();
            this.cmbD2SubPropAptUses = new System.Windows.Forms.ComboBox();
            this.txbD2SubPropVertAptBasements = new System.Windows.Controls.DigitBox();
            this.txbD2SubPropVertBasementArea = new System.Windows.Controls.DecimalBox();
            this.cmbD2SubPropVertBasementUses = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // txbD2SubPropVertAptNum
            // 
            this.txbD2SubPropVertAptNum.Location = new System.Drawing.Point(56, 55);
            this.txbD2SubPropVertAptNum.Name = "txbD2SubPropVertAptNum";
            this.txbD2SubPropVertAptNum.Size = new System.Drawing.Size(109, 20);
            this.txbD2SubPropVertAptNum.TabIndex = 0;
            // 
            // txbD2SubPropVertAptExclusiveArea
            // 
            this.txbD2SubPropVertAptExclusiveArea.Location = new System.Drawing.Point(171, 55);
            this.txbD2SubPropVertAptExclusiveArea.Name = "txbD2SubPropVertAptExclusiveArea";
            this.txbD2SubPropVertAptExclusiveArea.Size = new System.Drawing.Size(169, 20);
            this.txbD2SubPropVertAptExclusiveArea.TabIndex = 1;
            this.txbD2SubPropVertAptExclusiveArea.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txbD2SubPropVertAptArea
            // 
            this.txbD2SubPropVertAptArea.Location = new System.Drawing.Point(346, 55);
            this.txbD2SubPropVertAptArea.Name = "txbD2SubPropVertAptArea";
            this.txbD2SubPropVertAptArea.Size = new System.Drawing.Size(184, 20);
            this.txbD2SubPropVertAptArea.TabIndex = 2;
            this.txbD2SubPropVertAptArea.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txbD2SubPropVertFraction
            // 
            this.txbD2SubPropVertFraction.Location = new System.Drawing.Point(536, 55);
            this.txbD2SubPropVertFraction.Name = "txbD2SubPropVertFraction";
            this.txbD2SubPropVertFraction.Size = new System.Drawing.Size(180, 20);
            this.txbD2SubPropVertFraction.TabIndex = 3;
            // 
            // txbD2SubPropVertAptYear
            // 
            this.txbD2SubPropVertAptYear.Location = new System.Drawing.Point(4, 125);
            this.txbD2SubPropVertAptYear.MaxLength = 4;
            this.txbD2SubPropVertAptYear.Name = "txbD2SubPropVertAptYear";
            this.txbD2SubPropVertAptYear.Size = new System.Drawing.Size(55, 20);
            this.txbD2SubPropVertAptYear.TabIndex = 4;
            this.txbD2SubPropVertAptYear.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txbD2SubPropVertAptFloor
            // 
            this.txbD2SubPropVertAptFloor.Location = new System.Drawing.Point(65, 125);
            this.txbD2SubPropVertAptFloor.Name = "txbD2SubPropVertAptFloor";
            this.txbD2SubPropVertAptFloor.Size = new System.Drawing.Size(100, 20);
            this.txbD2SubPropVertAptFloor.TabIndex = 5;
            this.txbD2SubPropVertAptFloor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txbD2SubPropVertAptFloorArea
            // 
            this.txbD2SubPropVertAptFloorArea.Location = new System.Drawing.Point(171, 125);
            this.txbD2SubPropVertAptFloorArea.Name = "txbD2SubPropVertAptFloorArea";
            this.txbD2SubPropVertAptFloorArea.Size = new System.Drawing.Size(100, 20);
            this.txbD2SubPropVertAptFloorArea.TabIndex = 7;
            this.txbD2SubPropVertAptFloorArea.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cmbD2SubPropAptUses
            // 
            this.cmbD2SubPropAptUses.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbD2SubPropAptUses.DropDownWidth = 250;
            this.cmbD2SubPropAptUses.FormattingEnabled = true;
            this.cmbD2SubPropAptUses.Location = new System.Drawing.Point(277, 124);
            this.cmbD2SubPropAptUses.Name = "cmbD2SubPropAptUses";
            this.cmbD2SubPropAptUses.Size = new System.Drawing.Size(118, 21);
            this.cmbD2SubPropAptUses.TabIndex = 8;
            // 
            // txbD2SubPropVertAptBasements
            // 
            this.txbD2SubPropVertAptBasements.Location = new System.Drawing.Point(401, 124);
            this.txbD2SubPropVertAptBasements.Name = "txbD2SubPropVertAptBasements";
            this.txbD2SubPropVertAptBasements.Size = new System.Drawing.Size(106, 20);
            this.txbD2SubPropVertAptBasements.TabIndex = 9;
            this.txbD2SubPropVertAptBasements.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txbD2SubPropVertBasementArea
            // 
            this.txbD2SubPropVertBasementArea.Location = new System.Drawing.Point(513, 124);
            this.txbD2SubPropVertBasementArea.Name = "txbD2SubPropVertBasementArea";
            this.txbD2SubPropVertBasementArea.Size = new System.Drawing.Size(100, 20);
            this.txbD2SubPropVertBasementArea.TabIndex = 10;
            this.txbD2SubPropVertBasementArea.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cmbD2SubPropVertBasementUses
            // 
            this.cmbD2SubPropVertBasementUses.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbD2SubPropVertBasementUses.DropDownWidth = 250;
            this.cmbD2SubPropVertBasementUses.FormattingEnabled = true;
            this.cmbD2SubPropVertBasementUses.Location = new System.Drawing.Point(619, 124);
            this.cmbD2SubPropVertBasementUses.Name = "cmbD2SubPropVertBasementUses";
            this.cmbD2SubPropVertBasementUses.Size = new System.Drawing.Size(97, 21);
            this.cmbD2SubPropVertBasementUses.TabIndex = 11;
            // 
            // D2SubPropVertical
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::KtimaStatement.Properties.Resources.D2SubPropVertical;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Controls.Add(this.cmbD2SubPropVertBasementUses);
            this.Controls.Add(this.txbD2SubPropVertBasementArea);
            this.Controls.Add(this.txbD2SubPropVertAptBasements);
            this.Controls.Add(this.cmbD2SubPropAptUses);
            this.Controls.Add(this.txbD2SubPropVertAptFloorArea);
            this.Controls.Add(this.txbD2SubPropVertAptFloor);
            this.Controls.Add(this.txbD2SubPropVertAptYear);
            this.Controls.Add(this.txbD2SubPropVertFraction);
            this.Controls.Add(this.txbD2SubPropVertAptArea);
            this.Controls.Add(this.txbD2SubPropVertAptExclusiveArea);
            this.Controls.Add(this.txbD2SubPropVertAptNum);
            this.Name = "D2SubPropVertical";
            this.Size = new System.Drawing.Size(719, 148);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
