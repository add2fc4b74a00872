namespace Sydevex.UrlTemplateTiles
{
    using Sydevex.UrlTemplateTiles.Properties;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class frmUrlManagement : Form
    {
        private IContainer components = null;
        private DataGridView gridUrlTemplate;
        private Button btnAddUrlEntry;
        private Button btnCancel;
        private Button btnLoadMapTile;
        private Label lblAddUrlName;
        private TextBox txbName;
        private Label lblUrlTemplate;
        private TextBox txbUrlTemplate;
        private GroupBox grbUrlEntry;
        private Button btnDeleteUrlEntry;
        private DataGridViewTextBoxColumn colUrlName;
        private DataGridViewTextBoxColumn colUrlTemplate;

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
            this.gridUrlTemplate = new DataGridView();
            this.colUrlName = new DataGridViewTextBoxColumn();
            this.colUrlTemplate = new DataGridViewTextBoxColumn();
            this.btnAddUrlEntry = new Button();
            this.btnCancel = new Button();
            this.btnLoadMapTile = new Button();
            this.lblAddUrlName = new Label();
            this.txbName = new TextBox();
            this.lblUrlTemplate = new Label();
            this.txbUrlTemplate = new TextBox();
            this.grbUrlEntry = new GroupBox();
            this.btnDeleteUrlEntry = new Button();

            ((ISupportInitialize)(this.gridUrlTemplate)).BeginInit();
            this.grbUrlEntry.SuspendLayout();
            base.SuspendLayout();

            this.gridUrlTemplate.AllowUserToResizeRows = false;
            this.gridUrlTemplate.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gridUrlTemplate.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            DataGridViewColumn[] dataGridViewColumns = new DataGridViewColumn[2];
            dataGridViewColumns[0] = this.colUrlName;
            dataGridViewColumns[1] = this.colUrlTemplate;
            this.gridUrlTemplate.Columns.AddRange(dataGridViewColumns);
            this.gridUrlTemplate.Location = new Point(12, 12);
            this.gridUrlTemplate.MultiSelect = false;
            this.gridUrlTemplate.Name = "gridUrlTemplate";
            this.gridUrlTemplate.Size = new Size(0x13a, 0x76);
            this.gridUrlTemplate.TabIndex = 0;
            this.gridUrlTemplate.CellBeginEdit += new DataGridViewCellCancelEventHandler(this.gridUrlTemplate_CellBeginEdit);
            this.gridUrlTemplate.CellEndEdit += new DataGridViewCellEventHandler(this.gridUrlTemplate_CellEndEdit);

            this.colUrlName.HeaderText = "Ονομασία";
            this.colUrlName.Name = "colUrlName";

            this.colUrlTemplate.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colUrlTemplate.HeaderText = "Πρότυπο";
            this.colUrlTemplate.Name = "colUrlTemplate";
            this.colUrlTemplate.Width = 0x4b;

            this.btnAddUrlEntry.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnAddUrlEntry.Location = new Point(270, 0x52);
            this.btnAddUrlEntry.Name = "btnAddUrlEntry";
            this.btnAddUrlEntry.Size = new Size(0x4b, 0x17);
            this.btnAddUrlEntry.TabIndex = 1;
            this.btnAddUrlEntry.Text = "Προσθήκη";
            this.btnAddUrlEntry.UseVisualStyleBackColor = true;
            this.btnAddUrlEntry.Click += new EventHandler(this.btnAddUrlTemplate_Click);

            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.Location = new Point(0xe1, 0x88);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(0x65, 0x15);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Ακύρωση";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);

            this.btnLoadMapTile.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnLoadMapTile.Location = new Point(11, 0x88);
            this.btnLoadMapTile.Name = "btnLoadMapTile";
            this.btnLoadMapTile.Size = new Size(0x65, 0x15);
            this.btnLoadMapTile.TabIndex = 3;
            this.btnLoadMapTile.Text = "Φόρτωση χάρτη";
            this.btnLoadMapTile.UseVisualStyleBackColor = true;
            this.btnLoadMapTile.Click += new EventHandler(this.btnLoadMapTile_Click);

            this.lblAddUrlName.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblAddUrlName.AutoSize = true;
            this.lblAddUrlName.Location = new Point(7, 0x1d);
            this.lblAddUrlName.Name = "lblAddUrlName";
            this.lblAddUrlName.Size = new Size(0x38, 13);
            this.lblAddUrlName.TabIndex = 4;
            this.lblAddUrlName.Text = "Ονομασία";

            this.txbName.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.txbName.Location = new Point(80, 0x1a);
            this.txbName.Name = "txbName";
            this.txbName.Size = new Size(0x109, 20);
            this.txbName.TabIndex = 5;

            this.lblUrlTemplate.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblUrlTemplate.AutoSize = true;
            this.lblUrlTemplate.Location = new Point(7, 0x3b);
            this.lblUrlTemplate.Name = "lblUrlTemplate";
            this.lblUrlTemplate.Size = new Size(0x42, 13);
            this.lblUrlTemplate.TabIndex = 6;
            this.lblUrlTemplate.Text = "Πρότυπο Url";

            this.txbUrlTemplate.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.txbUrlTemplate.Location = new Point(80, 0x38);
            this.txbUrlTemplate.Name = "txbUrlTemplate";
            this.txbUrlTemplate.Size = new Size(0x109, 20);
            this.txbUrlTemplate.TabIndex = 7;

            this.grbUrlEntry.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.grbUrlEntry.Controls.Add(this.lblAddUrlName);
            this.grbUrlEntry.Controls.Add(this.txbUrlTemplate);
            this.grbUrlEntry.Controls.Add(this.txbName);
            this.grbUrlEntry.Controls.Add(this.btnAddUrlEntry);
            this.grbUrlEntry.Controls.Add(this.lblUrlTemplate);
            this.grbUrlEntry.Location = new Point(0x155, 12);
            this.grbUrlEntry.Name = "grbUrlEntry";
            this.grbUrlEntry.Size = new Size(0x162, 0x76);
            this.grbUrlEntry.TabIndex = 8;
            this.grbUrlEntry.TabStop = false;
            this.grbUrlEntry.Text = "Προσθήκη Url";

            this.btnDeleteUrlEntry.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnDeleteUrlEntry.Location = new Point(0x76, 0x88);
            this.btnDeleteUrlEntry.Name = "btnDeleteUrlEntry";
            this.btnDeleteUrlEntry.Size = new Size(0x65, 0x15);
            this.btnDeleteUrlEntry.TabIndex = 9;
            this.btnDeleteUrlEntry.Text = "Διαγραφή προτύπου";
            this.btnDeleteUrlEntry.UseVisualStyleBackColor = true;
            this.btnDeleteUrlEntry.Click += new EventHandler(this.btnDeleteUrlEntry_Click);

            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x2c3, 0xb5);
            base.ControlBox = false;
            base.Controls.Add(this.btnDeleteUrlEntry);
            base.Controls.Add(this.grbUrlEntry);
            base.Controls.Add(this.btnLoadMapTile);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.gridUrlTemplate);
            base.MinimumSize = new Size(0x2d3, 0xdb);
            base.Name = "frmUrlManagement";
            this.Text = "Διαχείρηση προτύπων";
            ((ISupportInitialize)(this.gridUrlTemplate)).EndInit();
            this.grbUrlEntry.ResumeLayout(false);
            this.grbUrlEntry.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
