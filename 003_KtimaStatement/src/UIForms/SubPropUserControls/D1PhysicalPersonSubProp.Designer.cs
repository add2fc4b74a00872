namespace KtimaStatement.UIForms.SubPropUserControls
{
    partial class D1PhysicalPersonSubProp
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
            this.pnlD1SubPropUseCases = new System.Windows.Forms.Panel();
            this.pnlRadioButtonsHorizontalVertical = new System.Windows.Forms.Panel();
            this.ckbVertical = new System.Windows.Forms.CheckBox();
            this.ckbHorizontal = new System.Windows.Forms.CheckBox();
            this.rdbOtherUseCases = new System.Windows.Forms.RadioButton();
            this.rdb4 = new System.Windows.Forms.RadioButton();
            this.rdb3 = new System.Windows.Forms.RadioButton();
            this.rdb2 = new System.Windows.Forms.RadioButton();
            this.rdb1 = new System.Windows.Forms.RadioButton();
            this.rdb0 = new System.Windows.Forms.RadioButton();
            this.pnlD1SubPropFields = new System.Windows.Forms.Panel();
            this.txbD1SubPropAptYear = new System.Windows.Controls.DigitBox();
            this.txbD1SubPropAptArea = new System.Windows.Controls.DecimalBox();
            this.txbD1SubPropAptNum = new System.Windows.Forms.TextBox();
            this.txbD1SubPropAptFloor = new System.Windows.Forms.TextBox();
            this.txbD1SubPropAptVert = new System.Windows.Forms.TextBox();
            this.cmbD1SubPropOtherUses = new System.Windows.Forms.ComboBox();
            this.txbGreyField = new System.Windows.Forms.TextBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pnlD1SubPropUseCases.SuspendLayout();
            this.pnlRadioButtonsHorizontalVertical.SuspendLayout();
            this.pnlD1SubPropFields.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlD1SubPropUseCases
            // 
            this.pnlD1SubPropUseCases.BackgroundImage = global::KtimaStatement.Properties.Resources.B3_Use_Cases;
            this.pnlD1SubPropUseCases.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pnlD1SubPropUseCases.Controls.Add(this.pnlRadioButtonsHorizontalVertical);
            this.pnlD1SubPropUseCases.Controls.Add(this.rdbOtherUseCases);
            this.pnlD1SubPropUseCases.Controls.Add(this.rdb4);
            this.pnlD1SubPropUseCases.Controls.Add(this.rdb3);
            this.pnlD1SubPropUseCases.Controls.Add(this.rdb2);
            this.pnlD1SubPropUseCases.Controls.Add(this.rdb1);
            this.pnlD1SubPropUseCases.Controls.Add(this.rdb0);
            this.pnlD1SubPropUseCases.Location = new System.Drawing.Point(3, 3);
            this.pnlD1SubPropUseCases.Name = "pnlD1SubPropUseCases";
            this.pnlD1SubPropUseCases.Size = new System.Drawing.Size(856, 49);
            this.pnlD1SubPropUseCases.TabIndex = 0;
            // 
            // pnlRadioButtonsHorizontalVertical
            // 
            this.pnlRadioButtonsHorizontalVertical.BackColor = System.Drawing.Color.Transparent;
            this.pnlRadioButtonsHorizontalVertical.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pnlRadioButtonsHorizontalVertical.Controls.Add(this.ckbVertical);
            this.pnlRadioButtonsHorizontalVertical.Controls.Add(this.ckbHorizontal);
            this.pnlRadioButtonsHorizontalVertical.Location = new System.Drawing.Point(677, 4);
            this.pnlRadioButtonsHorizontalVertical.Name = "pnlRadioButtonsHorizontalVertical";
            this.pnlRadioButtonsHorizontalVertical.Size = new System.Drawing.Size(179, 19);
            this.pnlRadioButtonsHorizontalVertical.TabIndex = 3;
            // 
            // ckbVertical
            // 
            this.ckbVertical.AutoSize = true;
            this.ckbVertical.Location = new System.Drawing.Point(151, 3);
            this.ckbVertical.Name = "ckbVertical";
            this.ckbVertical.Size = new System.Drawing.Size(15, 14);
            this.ckbVertical.TabIndex = 9;
            this.ckbVertical.UseVisualStyleBackColor = true;
            // 
            // ckbHorizontal
            // 
            this.ckbHorizontal.AutoSize = true;
            this.ckbHorizontal.Location = new System.Drawing.Point(57, 3);
            this.ckbHorizontal.Name = "ckbHorizontal";
            this.ckbHorizontal.Size = new System.Drawing.Size(15, 14);
            this.ckbHorizontal.TabIndex = 8;
            this.ckbHorizontal.UseVisualStyleBackColor = true;
            // 
            // rdbOtherUseCases
            // 
            this.rdbOtherUseCases.AutoSize = true;
            this.rdbOtherUseCases.Location = new System.Drawing.Point(820, 29);
            this.rdbOtherUseCases.Name = "rdbOtherUseCases";
            this.rdbOtherUseCases.Size = new System.Drawing.Size(14, 13);
            this.rdbOtherUseCases.TabIndex = 7;
            this.rdbOtherUseCases.TabStop = true;
            this.rdbOtherUseCases.UseVisualStyleBackColor = true;
            this.rdbOtherUseCases.CheckedChanged += new System.EventHandler(this.rdbOtherUseCases_CheckedChanged);
            // 
            // rdb4
            // 
            this.rdb4.AutoSize = true;
            this.rdb4.Location = new System.Drawing.Point(694, 29);
            this.rdb4.Name = "rdb4";
            this.rdb4.Size = new System.Drawing.Size(14, 13);
            this.rdb4.TabIndex = 6;
            this.rdb4.TabStop = true;
            this.rdb4.UseVisualStyleBackColor = true;
            this.rdb4.CheckedChanged += new System.EventHandler(this.rdb_CheckedChanged);
            // 
            // rdb3
            // 
            this.rdb3.AutoSize = true;
            this.rdb3.Location = new System.Drawing.Point(553, 29);
            this.rdb3.Name = "rdb3";
            this.rdb3.Size = new System.Drawing.Size(14, 13);
            this.rdb3.TabIndex = 5;
            this.rdb3.TabStop = true;
            this.rdb3.UseVisualStyleBackColor = true;
            this.rdb3.CheckedChanged += new System.EventHandler(this.rdb_CheckedChanged);
            // 
            // rdb2
            // 
            this.rdb2.AutoSize = true;
            this.rdb2.Location = new System.Drawing.Point(425, 29);
            this.rdb2.Name = "rdb2";
            this.rdb2.Size = new System.Drawing.Size(14, 13);
            this.rdb2.TabIndex = 4;
            this.rdb2.TabStop = true;
            this.rdb2.UseVisualStyleBackColor = true;
            this.rdb2.CheckedChanged += new System.EventHandler(this.rdb_CheckedChanged);
            // 
            // rdb1
            // 
            this.rdb1.AutoSize = true;
            this.rdb1.Location = new System.Drawing.Point(270, 29);
            this.rdb1.Name = "rdb1";
            this.rdb1.Size = new System.Drawing.Size(14, 13);
            this.rdb1.TabIndex = 3;
            this.rdb1.TabStop = true;
            this.rdb1.UseVisualStyleBackColor = true;
            this.rdb1.CheckedChanged += new System.EventHandler(this.rdb_CheckedChanged);
            // 
            // rdb0
            // 
            this.rdb0.AutoSize = true;
            this.rdb0.Location = new System.Drawing.Point(130, 29);
            this.rdb0.Name = "rdb0";
            this.rdb0.Size = new System.Drawing.Size(14, 13);
            this.rdb0.TabIndex = 0;
            this.rdb0.TabStop = true;
            this.rdb0.UseVisualStyleBackColor = true;
            this.rdb0.CheckedChanged += new System.EventHandler(this.rdb_CheckedChanged);
            // 
            // pnlD1SubPropFields
            // 
            this.pnlD1SubPropFields.BackgroundImage = global::KtimaStatement.Properties.Resources.B3;
            this.pnlD1SubPropFields.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pnlD1SubPropFields.Controls.Add(this.txbD1SubPropAptYear);
            this.pnlD1SubPropFields.Controls.Add(this.txbD1SubPropAptArea);
            this.pnlD1SubPropFields.Controls.Add(this.txbD1SubPropAptNum);
            this.pnlD1SubPropFields.Controls.Add(this.txbD1SubPropAptFloor);
            this.pnlD1SubPropFields.Controls.Add(this.txbD1SubPropAptVert);
            this.pnlD1SubPropFields.Location = new System.Drawing.Point(3, 58);
            this.pnlD1SubPropFields.Name = "pnlD1SubPropFields";
            this.pnlD1SubPropFields.Size = new System.Drawing.Size(661, 50);
            this.pnlD1SubPropFields.TabIndex = 1;
            // 
            // txbD1SubPropAptYear
            // 
            this.txbD1SubPropAptYear.Location = new System.Drawing.Point(539, 27);
            this.txbD1SubPropAptYear.MaxLength = 4;
            this.txbD1SubPropAptYear.Name = "txbD1SubPropAptYear";
            this.txbD1SubPropAptYear.Size = new System.Drawing.Size(115, 20);
            this.txbD1SubPropAptYear.TabIndex = 7;
            this.txbD1SubPropAptYear.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txbD1SubPropAptArea
            // 
            this.txbD1SubPropAptArea.Location = new System.Drawing.Point(403, 27);
            this.txbD1SubPropAptArea.Name = "txbD1SubPropAptArea";
            this.txbD1SubPropAptArea.Size = new System.Drawing.Size(130, 20);
            this.txbD1SubPropAptArea.TabIndex = 6;
            this.txbD1SubPropAptArea.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txbD1SubPropAptNum
            // 
            this.txbD1SubPropAptNum.Location = new System.Drawing.Point(259, 27);
            this.txbD1SubPropAptNum.Name = "txbD1SubPropAptNum";
            this.txbD1SubPropAptNum.Size = new System.Drawing.Size(140, 20);
            this.txbD1SubPropAptNum.TabIndex = 5;
            this.txbD1SubPropAptNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txbD1SubPropAptFloor
            // 
            this.txbD1SubPropAptFloor.Location = new System.Drawing.Point(130, 27);
            this.txbD1SubPropAptFloor.Name = "txbD1SubPropAptFloor";
            this.txbD1SubPropAptFloor.Size = new System.Drawing.Size(126, 20);
            this.txbD1SubPropAptFloor.TabIndex = 4;
            this.txbD1SubPropAptFloor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txbD1SubPropAptVert
            // 
            this.txbD1SubPropAptVert.Location = new System.Drawing.Point(3, 27);
            this.txbD1SubPropAptVert.Name = "txbD1SubPropAptVert";
            this.txbD1SubPropAptVert.Size = new System.Drawing.Size(121, 20);
            this.txbD1SubPropAptVert.TabIndex = 3;
            // 
            // cmbD1SubPropOtherUses
            // 
            this.cmbD1SubPropOtherUses.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbD1SubPropOtherUses.FormattingEnabled = true;
            this.cmbD1SubPropOtherUses.Location = new System.Drawing.Point(670, 58);
            this.cmbD1SubPropOtherUses.Name = "cmbD1SubPropOtherUses";
            this.cmbD1SubPropOtherUses.Size = new System.Drawing.Size(188, 21);
            this.cmbD1SubPropOtherUses.TabIndex = 2;
            this.cmbD1SubPropOtherUses.Visible = false;
            // 
            // txbGreyField
            // 
            this.txbGreyField.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.txbGreyField.Location = new System.Drawing.Point(671, 87);
            this.txbGreyField.Name = "txbGreyField";
            this.txbGreyField.Size = new System.Drawing.Size(117, 20);
            this.txbGreyField.TabIndex = 3;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // D1PhysicalPersonSubProp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Controls.Add(this.txbGreyField);
            this.Controls.Add(this.cmbD1SubPropOtherUses);
            this.Controls.Add(this.pnlD1SubPropFields);
            this.Controls.Add(this.pnlD1SubPropUseCases);
            this.Name = "D1PhysicalPersonSubProp";
            this.Size = new System.Drawing.Size(861, 110);
            this.pnlD1SubPropUseCases.ResumeLayout(false);
            this.pnlD1SubPropUseCases.PerformLayout();
            this.pnlRadioButtonsHorizontalVertical.ResumeLayout(false);
            this.pnlRadioButtonsHorizontalVertical.PerformLayout();
            this.pnlD1SubPropFields.ResumeLayout(false);
            this.pnlD1SubPropFields.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel pnlD1SubPropUseCases;
        private System.Windows.Forms.RadioButton rdbOtherUseCases;
        private System.Windows.Forms.RadioButton rdb4;
        private System.Windows.Forms.RadioButton rdb3;
        private System.Windows.Forms.RadioButton rdb2;
        private System.Windows.Forms.RadioButton rdb1;
        private System.Windows.Forms.RadioButton rdb0;
        private System.Windows.Forms.Panel pnlD1SubPropFields;
        private System.Windows.Forms.TextBox txbD1SubPropAptNum;
        private System.Windows.Forms.TextBox txbD1SubPropAptVert;
        private System.Windows.Forms.ComboBox cmbD1SubPropOtherUses;
        private System.Windows.Controls.DigitBox txbD1SubPropAptYear;
        private System.Windows.Controls.DecimalBox txbD1SubPropAptArea;
        private System.Windows.Forms.TextBox txbD1SubPropAptFloor;
        private System.Windows.Forms.Panel pnlRadioButtonsHorizontalVertical;
        private System.Windows.Forms.CheckBox ckbVertical;
        private System.Windows.Forms.CheckBox ckbHorizontal;
        private System.Windows.Forms.TextBox txbGreyField;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
    }
}
