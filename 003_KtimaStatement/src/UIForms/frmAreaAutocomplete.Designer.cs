namespace KtimaStatement.UIForms
{
    partial class frmAreaAutocomplete
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.grbSource = new System.Windows.Forms.GroupBox();
            this.rdbPolygon = new System.Windows.Forms.RadioButton();
            this.rdbDxf = new System.Windows.Forms.RadioButton();
            this.rdbKml = new System.Windows.Forms.RadioButton();
            this.lblNoGeometry = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grbSource.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbSource
            // 
            this.grbSource.Controls.Add(this.rdbPolygon);
            this.grbSource.Controls.Add(this.rdbDxf);
            this.grbSource.Controls.Add(this.rdbKml);
            this.grbSource.Location = new System.Drawing.Point(12, 12);
            this.grbSource.Name = "grbSource";
            this.grbSource.Size = new System.Drawing.Size(310, 100);
            this.grbSource.TabIndex = 0;
            this.grbSource.TabStop = false;
            this.grbSource.Text = "Εμβαδόν από τη γεωμετρία του ακινήτου";
            // 
            // rdbPolygon
            // 
            this.rdbPolygon.AutoSize = true;
            this.rdbPolygon.Location = new System.Drawing.Point(15, 22);
            this.rdbPolygon.Name = "rdbPolygon";
            this.rdbPolygon.Size = new System.Drawing.Size(71, 17);
            this.rdbPolygon.TabIndex = 0;
            this.rdbPolygon.Text = "Πολύγωνο";
            this.rdbPolygon.UseVisualStyleBackColor = true;
            // 
            // rdbDxf
            // 
            this.rdbDxf.AutoSize = true;
            this.rdbDxf.Location = new System.Drawing.Point(15, 46);
            this.rdbDxf.Name = "rdbDxf";
            this.rdbDxf.Size = new System.Drawing.Size(40, 17);
            this.rdbDxf.TabIndex = 1;
            this.rdbDxf.Text = "DXF";
            this.rdbDxf.UseVisualStyleBackColor = true;
            // 
            // rdbKml
            // 
            this.rdbKml.AutoSize = true;
            this.rdbKml.Location = new System.Drawing.Point(15, 70);
            this.rdbKml.Name = "rdbKml";
            this.rdbKml.Size = new System.Drawing.Size(64, 17);
            this.rdbKml.TabIndex = 2;
            this.rdbKml.Text = "KML/KMZ";
            this.rdbKml.UseVisualStyleBackColor = true;
            // 
            // lblNoGeometry
            // 
            this.lblNoGeometry.AutoSize = true;
            this.lblNoGeometry.ForeColor = System.Drawing.Color.Red;
            this.lblNoGeometry.Location = new System.Drawing.Point(12, 124);
            this.lblNoGeometry.Name = "lblNoGeometry";
            this.lblNoGeometry.Size = new System.Drawing.Size(140, 13);
            this.lblNoGeometry.TabIndex = 3;
            this.lblNoGeometry.Text = "Δεν βρέθηκε γεωμετρία.";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(166, 119);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "Αποδοχή";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(247, 119);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Επιστροφή";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmAreaAutocomplete
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(334, 154);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblNoGeometry);
            this.Controls.Add(this.grbSource);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAreaAutocomplete";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Αυτόματη συμπλήρωση εμβαδού";
            this.grbSource.ResumeLayout(false);
            this.grbSource.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox grbSource;
        private System.Windows.Forms.RadioButton rdbPolygon;
        private System.Windows.Forms.RadioButton rdbDxf;
        private System.Windows.Forms.RadioButton rdbKml;
        private System.Windows.Forms.Label lblNoGeometry;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
