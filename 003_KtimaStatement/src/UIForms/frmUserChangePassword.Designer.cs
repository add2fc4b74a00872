namespace KtimaStatement.UIForms
{
    partial class frmUserChangePassword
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
            this.lblOldPassword = new System.Windows.Forms.Label();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblConfirmationPassword = new System.Windows.Forms.Label();
            this.txbOldPassword = new System.Windows.Forms.TextBox();
            this.txbNewPassword = new System.Windows.Forms.TextBox();
            this.txbConfirmationPassword = new System.Windows.Forms.TextBox();
            this.btnChangePassword = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblLoginName = new System.Windows.Forms.Label();
            this.txbLoginName = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lblOldPassword
            // 
            this.lblOldPassword.AutoSize = true;
            this.lblOldPassword.Location = new System.Drawing.Point(12, 48);
            this.lblOldPassword.Name = "lblOldPassword";
            this.lblOldPassword.Size = new System.Drawing.Size(83, 13);
            this.lblOldPassword.TabIndex = 0;
            this.lblOldPassword.Text = "Παλιός κωδικός";
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(12, 89);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(74, 13);
            this.lblPassword.TabIndex = 1;
            this.lblPassword.Text = "Νέος κωδικός";
            // 
            // lblConfirmationPassword
            // 
            this.lblConfirmationPassword.AutoSize = true;
            this.lblConfirmationPassword.Location = new System.Drawing.Point(12, 133);
            this.lblConfirmationPassword.Name = "lblConfirmationPassword";
            this.lblConfirmationPassword.Size = new System.Drawing.Size(71, 13);
            this.lblConfirmationPassword.TabIndex = 2;
            this.lblConfirmationPassword.Text = "Επιβεβαίωση";
            // 
            // txbOldPassword
            // 
            this.txbOldPassword.Location = new System.Drawing.Point(101, 45);
            this.txbOldPassword.Name = "txbOldPassword";
            this.txbOldPassword.PasswordChar = '*';
            this.txbOldPassword.Size = new System.Drawing.Size(297, 20);
            this.txbOldPassword.TabIndex = 1;
            this.txbOldPassword.Tag = "παλιός κωδικός";
            // 
            // txbNewPassword
            // 
            this.txbNewPassword.Location = new System.Drawing.Point(101, 86);
            this.txbNewPassword.Name = "txbNewPassword";
            this.txbNewPassword.PasswordChar = '*';
            this.txbNewPassword.Size = new System.Drawing.Size(297, 20);
            this.txbNewPassword.TabIndex = 2;
            this.txbNewPassword.Tag = "νέος κωδικός";
            // 
            // txbConfirmationPassword
            // 
            this.txbConfirmationPassword.Location = new System.Drawing.Point(101, 130);
            this.txbConfirmationPassword.Name = "txbConfirmationPassword";
            this.txbConfirmationPassword.PasswordChar = '*';
            this.txbConfirmationPassword.Size = new System.Drawing.Size(297, 20);
            this.txbConfirmationPassword.TabIndex = 3;
            this.txbConfirmationPassword.Tag = "κωδικός επιβεβαίωσης";
            // 
            // btnChangePassword
            // 
            this.btnChangePassword.Location = new System.Drawing.Point(241, 159);
            this.btnChangePassword.Name = "btnChangePassword";
            this.btnChangePassword.Size = new System.Drawing.Size(75, 23);
            this.btnChangePassword.TabIndex = 4;
            this.btnChangePassword.Text = "ΟΚ";
            this.btnChangePassword.UseVisualStyleBackColor = true;
            this.btnChangePassword.Click += new System.EventHandler(this.btnChangePassword_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(322, 159);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Επιστροφή";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblLoginName
            // 
            this.lblLoginName.AutoSize = true;
            this.lblLoginName.Location = new System.Drawing.Point(12, 9);
            this.lblLoginName.Name = "lblLoginName";
            this.lblLoginName.Size = new System.Drawing.Size(81, 13);
            this.lblLoginName.TabIndex = 8;
            this.lblLoginName.Text = "Όνομα χρήστη";
            // 
            // txbLoginName
            // 
            this.txbLoginName.Location = new System.Drawing.Point(104, 6);
            this.txbLoginName.Name = "txbLoginName";
            this.txbLoginName.Size = new System.Drawing.Size(294, 20);
            this.txbLoginName.TabIndex = 0;
            this.txbLoginName.Tag = "όνομα χρήστη";
            // 
            // frmUserChangePassword
            // 
            this.AcceptButton = this.btnChangePassword;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(410, 190);
            this.ControlBox = false;
            this.Controls.Add(this.txbLoginName);
            this.Controls.Add(this.lblLoginName);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnChangePassword);
            this.Controls.Add(this.txbConfirmationPassword);
            this.Controls.Add(this.txbNewPassword);
            this.Controls.Add(this.txbOldPassword);
            this.Controls.Add(this.lblConfirmationPassword);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.lblOldPassword);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximumSize = new System.Drawing.Size(426, 228);
            this.MinimumSize = new System.Drawing.Size(426, 228);
            this.Name = "frmUserChangePassword";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Αλλαγή κωδικού";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblOldPassword;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.Label lblConfirmationPassword;
        private System.Windows.Forms.TextBox txbOldPassword;
        private System.Windows.Forms.TextBox txbNewPassword;
        private System.Windows.Forms.TextBox txbConfirmationPassword;
        private System.Windows.Forms.Button btnChangePassword;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblLoginName;
        private System.Windows.Forms.TextBox txbLoginName;
    }
}
