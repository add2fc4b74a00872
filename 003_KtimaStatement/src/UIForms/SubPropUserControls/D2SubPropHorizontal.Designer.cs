namespace KtimaStatement.UIForms.SubPropUserControls
{
    partial class D2SubPropHorizontal
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txbD2SubPropHorAptVert = new System.Windows.Forms.TextBox();
            this.txbD2SubPropHorAptNum = new System.Windows.Forms.TextBox();
            this.txbD2SubPropHorAptFloor = new System.Windows.Forms.TextBox();
            this.cmbD2SubPropHorUses = new System.Windows.Forms.ComboBox();
            this.txbD2SubPropHorFraction = new System.Windows.Forms.TextBox();
            this.txbD2SubPropHorAptArea = new System.Windows.Controls.DecimalBox();
            this.txbD2SubPropHorAptYear = new System.Windows.Controls.DigitBox();
            this._bsSubProp = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._bsSubProp)).BeginInit();
            this.SuspendLayout();
            // 
            // txbD2SubPropHorAptVert
            // 
            this.txbD2SubPropHorAptVert.Location = new System.Drawing.Point(118, 54);
            this.txbD2SubPropHorAptVert.Name = "txbD2SubPropHorAptVert";
            this.txbD2SubPropHorAptVert.Size = new System.Drawing.Size(76, 20);
            this.txbD2SubPropHorAptVert.TabIndex = 1;
            // 
            // txbD2SubPropHorAptNum
            // 
            this.txbD2SubPropHorAptNum.Location = new System.Drawing.Point(200, 54);
            this.txbD2SubPropHorAptNum.Name = "txbD2SubPropHorAptNum";
            this.txbD2SubPropHorAptNum.Size = new System.Drawing.Size(95, 20);
            this.txbD2SubPropHorAptNum.TabIndex = 2;
            this.txbD2SubPropHorAptNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txbD2SubPropHorAptFloor
            // 
            this.txbD2SubPropHorAptFloor.Location = new System.Drawing.Point(301, 54);
            this.txbD2SubPropHorAptFloor.Name = "txbD2SubPropHorAptFloor";
            this.txbD2SubPropHorAptFloor.Size = new System.Drawing.Size(55, 20);
            this.txbD2SubPropHorAptFloor.TabIndex = 3;
            this.txbD2SubPropHorAptFloor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cmbD2SubPropHorUses
            // 
            this.cmbD2SubPropHorUses.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbD2SubPropHorUses.DropDownWidth = 250;
            this.cmbD2SubPropHorUses.FormattingEnabled = true;
            this.cmbD2SubPropHorUses.Location = new System.Drawing.Point(575, 53);
            this.cmbD2SubPropHorUses.Name = "cmbD2SubPropHorUses";
            this.cmbD2SubPropHorUses.Size = new System.Drawing.Size(141, 21);
            this.cmbD2SubPropHorUses.TabIndex = 6;
            // 
            // txbD2SubPropHorFraction
            // 
            this.txbD2SubPropHorFraction.Location = new System.Drawing.Point(440, 53);
            this.txbD2SubPropHorFraction.Name = "txbD2SubPropHorFraction";
            this.txbD2SubPropHorFraction.Size = new System.Drawing.Size(129, 20);
            this.txbD2SubPropHorFraction.TabIndex = 7;
            // 
            // txbD2SubPropHorAptArea
            // 
            this.txbD2SubPropHorAptArea.Location = new System.Drawing.Point(361, 54);
            this.txbD2SubPropHorAptArea.Name = "txbD2SubPropHorAptArea";
            this.txbD2SubPropHorAptArea.Size = new System.Drawing.Size(72, 20);
            this.txbD2SubPropHorAptArea.TabIndex = 10;
            this.txbD2SubPropHorAptArea.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txbD2SubPropHorAptYear
            // 
            this.txbD2SubPropHorAptYear.Location = new System.Drawing.Point(56, 54);
            this.txbD2SubPropHorAptYear.MaxLength = 4;
            this.txbD2SubPropHorAptYear.Name = "txbD2SubPropHorAptYear";
            this.txbD2SubPropHorAptYear.Size = new System.Drawing.Size(57, 20);
            this.txbD2SubPropHorAptYear.TabIndex = 0;
            this.txbD2SubPropHorAptYear.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // _bsSubProp
            // 
            this._bsSubProp.DataSource = typeof(KtimaStatement.SUBPROP);
            // 
            // D2SubPropHorizontal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::KtimaStatement.Properties.Resources.D2SubPropHorizontal;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Controls.Add(this.txbD2SubPropHorAptArea);
            this.Controls.Add(this.txbD2SubPropHorFraction);
            this.Controls.Add(this.cmbD2SubPropHorUses);
            this.Controls.Add(this.txbD2SubPropHorAptFloor);
            this.Controls.Add(this.txbD2SubPropHorAptNum);
            this.Controls.Add(this.txbD2SubPropHorAptVert);
            this.Controls.Add(this.txbD2SubPropHorAptYear);
            this.Name = "D2SubPropHorizontal";
            this.Size = new System.Drawing.Size(736, 101);
            ((System.ComponentModel.ISupportInitialize)(this._bsSubProp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Controls.DigitBox txbD2SubPropHorAptYear;
        private System.Windows.Forms.TextBox txbD2SubPropHorAptVert;
        private System.Windows.Forms.TextBox txbD2SubPropHorAptNum;
        private System.Windows.Forms.ComboBox cmbD2SubPropHorUses;
        private System.Windows.Forms.TextBox txbD2SubPropHorFraction;
        private System.Windows.Forms.BindingSource _bsSubProp;
        private System.Windows.Forms.TextBox txbD2SubPropHorAptFloor;
        private System.Windows.Controls.DecimalBox txbD2SubPropHorAptArea;
    }
}
