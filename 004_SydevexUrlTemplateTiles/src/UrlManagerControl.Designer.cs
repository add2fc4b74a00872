namespace Sydevex.UrlTemplateTiles
{
    partial class UrlManagerControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.btnDeleteUrlEntry = new System.Windows.Forms.Button();
            this.grbUrlEntry = new System.Windows.Forms.GroupBox();
            this.lblAddUrlName = new System.Windows.Forms.Label();
            this.txbUrlTemplate = new System.Windows.Forms.TextBox();
            this.txbName = new System.Windows.Forms.TextBox();
            this.btnAddUrlEntry = new System.Windows.Forms.Button();
            this.lblUrlTemplate = new System.Windows.Forms.Label();
            this.gridUrlTemplate = new System.Windows.Forms.DataGridView();
            this.colUrlName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUrlTemplate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnLoadMapTile = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grbUrlEntry.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridUrlTemplate)).BeginInit();
            this.SuspendLayout();
            // 
            // btnDeleteUrlEntry
            // 
            this.btnDeleteUrlEntry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeleteUrlEntry.Location = new System.Drawing.Point(280, 156);
            this.btnDeleteUrlEntry.Name = "btnDeleteUrlEntry";
            this.btnDeleteUrlEntry.Size = new System.Drawing.Size(101, 35);
            this.btnDeleteUrlEntry.TabIndex = 13;
            this.btnDeleteUrlEntry.Text = "Διαγραφή προτύπου";
            this.btnDeleteUrlEntry.UseVisualStyleBackColor = true;
            this.btnDeleteUrlEntry.Click += new System.EventHandler(this.btnDeleteUrlEntry_Click);
            // 
            // grbUrlEntry
            // 
            this.grbUrlEntry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.grbUrlEntry.Controls.Add(this.lblAddUrlName);
            this.grbUrlEntry.Controls.Add(this.txbUrlTemplate);
            this.grbUrlEntry.Controls.Add(this.txbName);
            this.grbUrlEntry.Controls.Add(this.btnAddUrlEntry);
            this.grbUrlEntry.Controls.Add(this.lblUrlTemplate);
            this.grbUrlEntry.Location = new System.Drawing.Point(502, 35);
            this.grbUrlEntry.Name = "grbUrlEntry";
            this.grbUrlEntry.Size = new System.Drawing.Size(354, 118);
            this.grbUrlEntry.TabIndex = 12;
            this.grbUrlEntry.TabStop = false;
            this.grbUrlEntry.Text = "Προσθήκη Url";
            // 
            // lblAddUrlName
            // 
            this.lblAddUrlName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAddUrlName.AutoSize = true;
            this.lblAddUrlName.Location = new System.Drawing.Point(7, 29);
            this.lblAddUrlName.Name = "lblAddUrlName";
            this.lblAddUrlName.Size = new System.Drawing.Size(56, 13);
            this.lblAddUrlName.TabIndex = 4;
            this.lblAddUrlName.Text = "Ονομασία";
            // 
            // txbUrlTemplate
            // 
            this.txbUrlTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txbUrlTemplate.Location = new System.Drawing.Point(80, 56);
            this.txbUrlTemplate.Name = "txbUrlTemplate";
            this.txbUrlTemplate.Size = new System.Drawing.Size(265, 20);
            this.txbUrlTemplate.TabIndex = 7;
            // 
            // txbName
            // 
            this.txbName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txbName.Location = new System.Drawing.Point(80, 26);
            this.txbName.Name = "txbName";
            this.txbName.Size = new System.Drawing.Size(265, 20);
            this.txbName.TabIndex = 5;
            // 
            // btnAddUrlEntry
            // 
            this.btnAddUrlEntry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddUrlEntry.Location = new System.Drawing.Point(270, 82);
            this.btnAddUrlEntry.Name = "btnAddUrlEntry";
            this.btnAddUrlEntry.Size = new System.Drawing.Size(75, 23);
            this.btnAddUrlEntry.TabIndex = 1;
            this.btnAddUrlEntry.Text = "Προσθήκη";
            this.btnAddUrlEntry.UseVisualStyleBackColor = true;
            this.btnAddUrlEntry.Click += new System.EventHandler(this.btnAddUrlTemplate_Click);
            // 
            // lblUrlTemplate
            // 
            this.lblUrlTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUrlTemplate.AutoSize = true;
            this.lblUrlTemplate.Location = new System.Drawing.Point(7, 59);
            this.lblUrlTemplate.Name = "lblUrlTemplate";
            this.lblUrlTemplate.Size = new System.Drawing.Size(66, 13);
            this.lblUrlTemplate.TabIndex = 6;
            this.lblUrlTemplate.Text = "Πρότυπο Url";
            // 
            // gridUrlTemplate
            // 
            this.gridUrlTemplate.AllowUserToResizeRows = false;
            this.gridUrlTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridUrlTemplate.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridUrlTemplate.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colUrlName,
            this.colUrlTemplate});
            this.gridUrlTemplate.Location = new System.Drawing.Point(16, 35);
            this.gridUrlTemplate.MultiSelect = false;
            this.gridUrlTemplate.Name = "gridUrlTemplate";
            this.gridUrlTemplate.Size = new System.Drawing.Size(471, 117);
            this.gridUrlTemplate.TabIndex = 10;
            this.gridUrlTemplate.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.gridUrlTemplate_CellBeginEdit);
            this.gridUrlTemplate.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridUrlTemplate_CellEndEdit);
            // 
            // colUrlName
            // 
            this.colUrlName.HeaderText = "Ονομασία";
            this.colUrlName.MaxInputLength = 80;
            this.colUrlName.Name = "colUrlName";
            // 
            // colUrlTemplate
            // 
            this.colUrlTemplate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colUrlTemplate.HeaderText = "Πρότυπο";
            this.colUrlTemplate.Name = "colUrlTemplate";
            this.colUrlTemplate.Width = 75;
            // 
            // btnLoadMapTile
            // 
            this.btnLoadMapTile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLoadMapTile.Location = new System.Drawing.Point(173, 156);
            this.btnLoadMapTile.Name = "btnLoadMapTile";
            this.btnLoadMapTile.Size = new System.Drawing.Size(101, 35);
            this.btnLoadMapTile.TabIndex = 14;
            this.btnLoadMapTile.Text = "Φόρτωση μωσαϊκού";
            this.btnLoadMapTile.UseVisualStyleBackColor = true;
            this.btnLoadMapTile.Click += new System.EventHandler(this.btnLoadMapTile_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(387, 157);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(101, 34);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "Επιστροφή";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // UrlManagerControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnLoadMapTile);
            this.Controls.Add(this.btnDeleteUrlEntry);
            this.Controls.Add(this.grbUrlEntry);
            this.Controls.Add(this.gridUrlTemplate);
            this.MinimumSize = new System.Drawing.Size(880, 218);
            this.Name = "ctrlUrlManagement";
            this.Size = new System.Drawing.Size(880, 218);
            this.grbUrlEntry.ResumeLayout(false);
            this.grbUrlEntry.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridUrlTemplate)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnDeleteUrlEntry;
        private System.Windows.Forms.GroupBox grbUrlEntry;
        private System.Windows.Forms.Label lblAddUrlName;
        private System.Windows.Forms.TextBox txbUrlTemplate;
        private System.Windows.Forms.TextBox txbName;
        private System.Windows.Forms.Button btnAddUrlEntry;
        private System.Windows.Forms.Label lblUrlTemplate;
        private System.Windows.Forms.DataGridView gridUrlTemplate;
        private System.Windows.Forms.Button btnLoadMapTile;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUrlName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUrlTemplate;
    }
}
