namespace KtimaStatement.UIForms
{
    partial class frmSelectDocumentFormat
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
            this.rdbD1 = new System.Windows.Forms.RadioButton();
            this.rdbD2 = new System.Windows.Forms.RadioButton();
            this.grbDocumentFormat = new System.Windows.Forms.GroupBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnReturn = new System.Windows.Forms.Button();
            this.grbDocumentFormat.SuspendLayout();
            this.SuspendLayout();
            // 
            // rdbD1
            // 
            this.rdbD1.AutoSize = true;
            this.rdbD1.Location = new System.Drawing.Point(49, 34);
            this.rdbD1.Name = "rdbD1";
            this.rdbD1.Size = new System.Drawing.Size(38, 17);
            this.rdbD1.TabIndex = 1;
            this.rdbD1.TabStop = true;
            this.rdbD1.Text = "Δ1";
            this.rdbD1.UseVisualStyleBackColor = true;
            // 
            // rdbD2
            // 
            this.rdbD2.AutoSize = true;
            this.rdbD2.Location = new System.Drawing.Point(127, 34);
            this.rdbD2.Name = "rdbD2";
            this.rdbD2.Size = new System.Drawing.Size(38, 17);
            this.rdbD2.TabIndex = 2;
            this.rdbD2.TabStop = true;
            this.rdbD2.Text = "Δ2";
            this.rdbD2.UseVisualStyleBackColor = true;
            // 
            // grbDocumentFormat
            // 
            this.grbDocumentFormat.Controls.Add(this.rdbD1);
            this.grbDocumentFormat.Controls.Add(this.rdbD2);
            this.grbDocumentFormat.Location = new System.Drawing.Point(12, 12);
            this.grbDocumentFormat.Name = "grbDocumentFormat";
            this.grbDocumentFormat.Size = new System.Drawing.Size(186, 73);
            this.grbDocumentFormat.TabIndex = 6;
            this.grbDocumentFormat.TabStop = false;
            this.grbDocumentFormat.Text = "Τύπος δήλωσης";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(42, 91);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnReturn
            // 
            this.btnReturn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnReturn.Location = new System.Drawing.Point(123, 91);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new System.Drawing.Size(75, 23);
            this.btnReturn.TabIndex = 9;
            this.btnReturn.Text = "Επιστροφή";
            this.btnReturn.UseVisualStyleBackColor = true;
            this.btnReturn.Click += new System.EventHandler(this.btnReturn_Click);
            // 
            // frmSelectDocumentFormat
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnReturn;
            this.ClientSize = new System.Drawing.Size(218, 134);
            this.Controls.Add(this.btnReturn);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grbDocumentFormat);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSelectDocumentFormat";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Δήλωση - Δικαιούχος";
            this.grbDocumentFormat.ResumeLayout(false);
            this.grbDocumentFormat.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.RadioButton rdbD1;
        private System.Windows.Forms.RadioButton rdbD2;
        private System.Windows.Forms.GroupBox grbDocumentFormat;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnReturn;
    }
}
