namespace KtimaStatement.UIForms
{
	partial class frmInvoice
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

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInvoice));
			this.gridStatement = new System.Windows.Forms.DataGridView();
			this.dimos = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dim_en = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.kinotita = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.place = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.periferia = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colNbrOfRights = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.colCalculatedFee = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.btnPrint = new System.Windows.Forms.Button();
			this.btnReturn = new System.Windows.Forms.Button();
			this.lblGroupAfm = new System.Windows.Forms.Label();
			this.txbGroupFee = new System.Windows.Forms.TextBox();
			this.lblGroupDoy = new System.Windows.Forms.Label();
			this.lblGroupActivity = new System.Windows.Forms.Label();
			this.txbGroupPhone = new System.Windows.Forms.TextBox();
			this.lblGroupAddress = new System.Windows.Forms.Label();
			this.txbGroupAddress = new System.Windows.Forms.TextBox();
			this.lblGroupPhone = new System.Windows.Forms.Label();
			this.txbGroupActivity = new System.Windows.Forms.TextBox();
			this.txbGroupDoy = new System.Windows.Forms.TextBox();
			this.lblGroupFee = new System.Windows.Forms.Label();
			this.txbGroupAfm = new System.Windows.Forms.TextBox();
			this.gridInvoice = new System.Windows.Forms.DataGridView();
			this.colNumberOfRights = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colRangeOfRights = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colFeePerRight = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.navigatorInvoice = new System.Windows.Forms.BindingNavigator(this.components);
			this.addPolicy = new System.Windows.Forms.ToolStripButton();
			this.deletePolicy = new System.Windows.Forms.ToolStripButton();
			this.grbInformation = new System.Windows.Forms.GroupBox();
			this.cmbInvoiceRow = new System.Windows.Forms.ComboBox();
			this.lblGroupRowNumber = new System.Windows.Forms.Label();
			this.grbInvoicePolicy = new System.Windows.Forms.GroupBox();
			this.grbStatement = new System.Windows.Forms.GroupBox();
			this.grbBen = new System.Windows.Forms.GroupBox();
			this.txbBenDoy = new System.Windows.Forms.TextBox();
			this.txbBenAfm = new System.Windows.Forms.TextBox();
			this.txbBenAddress = new System.Windows.Forms.TextBox();
			this.txbBenOccupation = new System.Windows.Forms.TextBox();
			this.txbBenSurname = new System.Windows.Forms.TextBox();
			this.txbBenName = new System.Windows.Forms.TextBox();
			this.lblBenDoy = new System.Windows.Forms.Label();
			this.lblBenAfm = new System.Windows.Forms.Label();
			this.lblBenAddress = new System.Windows.Forms.Label();
			this.lblBenOccupation = new System.Windows.Forms.Label();
			this.lblBenSurname = new System.Windows.Forms.Label();
			this.lblBenName = new System.Windows.Forms.Label();
			this.grbInvoiceInfo = new System.Windows.Forms.GroupBox();
			this.txbVatPercentage = new System.Windows.Forms.TextBox();
			this.lblVat = new System.Windows.Forms.Label();
			this.txbPreDiscountWithVat = new System.Windows.Forms.TextBox();
			this.lblPreDiscountWithVat = new System.Windows.Forms.Label();
			this.txbPreDiscountNoVat = new System.Windows.Forms.TextBox();
			this.lblPreDiscountNoVat = new System.Windows.Forms.Label();
			this.txbDate = new System.Windows.Forms.TextBox();
			this.lblInvoiceDate = new System.Windows.Forms.Label();
			this.txbDiscount = new System.Windows.Forms.TextBox();
			this.txbFinalFee = new System.Windows.Forms.TextBox();
			this.lblSerial = new System.Windows.Forms.Label();
			this.lblDiscount = new System.Windows.Forms.Label();
			this.lblFinalFee = new System.Windows.Forms.Label();
			this.btnPreview = new System.Windows.Forms.Button();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tbpInvoice = new System.Windows.Forms.TabPage();
			this.tbpInvoiceSettings = new System.Windows.Forms.TabPage();
			this.bsStatement = new System.Windows.Forms.BindingSource(this.components);
			((System.ComponentModel.ISupportInitialize)(this.gridStatement)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridInvoice)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.navigatorInvoice)).BeginInit();
			this.navigatorInvoice.SuspendLayout();
			this.grbInformation.SuspendLayout();
			this.grbInvoicePolicy.SuspendLayout();
			this.grbStatement.SuspendLayout();
			this.grbBen.SuspendLayout();
			this.grbInvoiceInfo.SuspendLayout();
			this.tabControl.SuspendLayout();
			this.tbpInvoice.SuspendLayout();
			this.tbpInvoiceSettings.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.bsStatement)).BeginInit();
			this.SuspendLayout();
			// 
			// gridStatement
			// 
			this.gridStatement.AllowUserToAddRows = false;
			this.gridStatement.AllowUserToDeleteRows = false;
			this.gridStatement.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.gridStatement.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gridStatement.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.dimos,
			this.dim_en,
			this.kinotita,
			this.place,
			this.periferia,
			this.colNbrOfRights,
			this.dataGridViewCheckBoxColumn1,
			this.colCalculatedFee});
			this.gridStatement.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
			this.gridStatement.Location = new System.Drawing.Point(6, 19);
			this.gridStatement.Name = "gridStatement";
			this.gridStatement.Size = new System.Drawing.Size(869, 151);
			this.gridStatement.TabIndex = 0;
			this.gridStatement.TabStop = false;
			this.gridStatement.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.grid_DataError);
			this.gridStatement.SelectionChanged += new System.EventHandler(this.gridStatement_SelectionChanged);
			// 
			// dimos
			// 
			this.dimos.DataPropertyName = "dimos";
			this.dimos.HeaderText = "Δήμος";
			this.dimos.MaxInputLength = 100;
			this.dimos.Name = "dimos";
			this.dimos.ReadOnly = true;
			// 
			// dim_en
			// 
			this.dim_en.DataPropertyName = "dim_en";
			this.dim_en.HeaderText = "Δημοτική ενότητα";
			this.dim_en.MaxInputLength = 100;
			this.dim_en.Name = "dim_en";
			// 
			// kinotita
			// 
			this.kinotita.DataPropertyName = "kinotita";
			this.kinotita.HeaderText = "Κοινότητα";
			this.kinotita.MaxInputLength = 100;
			this.kinotita.Name = "kinotita";
			this.kinotita.ReadOnly = true;
			// 
			// place
			// 
			this.place.DataPropertyName = "place";
			this.place.HeaderText = "Τοποθεσία";
			this.place.MaxInputLength = 50;
			this.place.Name = "place";
			this.place.ReadOnly = true;
			// 
			// periferia
			// 
			this.periferia.DataPropertyName = "periferia_en";
			this.periferia.HeaderText = "Περιφέρεια";
			this.periferia.MaxInputLength = 100;
			this.periferia.Name = "periferia";
			this.periferia.ReadOnly = true;
			// 
			// colNbrOfRights
			// 
			this.colNbrOfRights.DataPropertyName = "LabelRights";
			this.colNbrOfRights.HeaderText = "Πλήθος δικαιωμάτων";
			this.colNbrOfRights.Name = "colNbrOfRights";
			this.colNbrOfRights.ReadOnly = true;
			this.colNbrOfRights.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			// 
			// dataGridViewCheckBoxColumn1
			// 
			this.dataGridViewCheckBoxColumn1.DataPropertyName = "completed";
			this.dataGridViewCheckBoxColumn1.HeaderText = "Ολοκληρωμένη";
			this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
			this.dataGridViewCheckBoxColumn1.ReadOnly = true;
			// 
			// colCalculatedFee
			// 
			this.colCalculatedFee.DataPropertyName = "CalculatedByPolicyFee";
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle1.Format = "F2";
			this.colCalculatedFee.DefaultCellStyle = dataGridViewCellStyle1;
			this.colCalculatedFee.HeaderText = "Υπολογιζόμενο κόστος";
			this.colCalculatedFee.Name = "colCalculatedFee";
			this.colCalculatedFee.ReadOnly = true;
			this.colCalculatedFee.ToolTipText = "κόστος δήλωσης υπολογιζόμενο από τιμολογιακή πολιτική";
			// 
			// btnPrint
			// 
			this.btnPrint.Location = new System.Drawing.Point(604, 429);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.Size = new System.Drawing.Size(99, 36);
			this.btnPrint.TabIndex = 1;
			this.btnPrint.Text = "Εκτύπωση τιμολογίου";
			this.btnPrint.UseVisualStyleBackColor = true;
			this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
			// 
			// btnReturn
			// 
			this.btnReturn.Location = new System.Drawing.Point(809, 429);
			this.btnReturn.Name = "btnReturn";
			this.btnReturn.Size = new System.Drawing.Size(99, 36);
			this.btnReturn.TabIndex = 3;
			this.btnReturn.Text = "Επιστροφή";
			this.btnReturn.UseVisualStyleBackColor = true;
			this.btnReturn.Click += new System.EventHandler(this.btnReturn_Click);
			// 
			// lblGroupAfm
			// 
			this.lblGroupAfm.AutoSize = true;
			this.lblGroupAfm.Location = new System.Drawing.Point(6, 22);
			this.lblGroupAfm.Name = "lblGroupAfm";
			this.lblGroupAfm.Size = new System.Drawing.Size(38, 13);
			this.lblGroupAfm.TabIndex = 7;
			this.lblGroupAfm.Text = "Α.Φ.Μ";
			// 
			// txbGroupFee
			// 
			this.txbGroupFee.Location = new System.Drawing.Point(110, 155);
			this.txbGroupFee.MaxLength = 18;
			this.txbGroupFee.Name = "txbGroupFee";
			this.txbGroupFee.Size = new System.Drawing.Size(191, 20);
			this.txbGroupFee.TabIndex = 6;
			this.txbGroupFee.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txbGroupFee.TextChanged += new System.EventHandler(this.txbGroupFee_TextChanged);
			// 
			// lblGroupDoy
			// 
			this.lblGroupDoy.AutoSize = true;
			this.lblGroupDoy.Location = new System.Drawing.Point(6, 52);
			this.lblGroupDoy.Name = "lblGroupDoy";
			this.lblGroupDoy.Size = new System.Drawing.Size(35, 13);
			this.lblGroupDoy.TabIndex = 8;
			this.lblGroupDoy.Text = "Δ.Ο.Υ";
			// 
			// lblGroupActivity
			// 
			this.lblGroupActivity.AutoSize = true;
			this.lblGroupActivity.Location = new System.Drawing.Point(6, 78);
			this.lblGroupActivity.Name = "lblGroupActivity";
			this.lblGroupActivity.Size = new System.Drawing.Size(86, 13);
			this.lblGroupActivity.TabIndex = 9;
			this.lblGroupActivity.Text = "Δραστηριότητα";
			// 
			// txbGroupPhone
			// 
			this.txbGroupPhone.Location = new System.Drawing.Point(110, 127);
			this.txbGroupPhone.MaxLength = 50;
			this.txbGroupPhone.Name = "txbGroupPhone";
			this.txbGroupPhone.Size = new System.Drawing.Size(191, 20);
			this.txbGroupPhone.TabIndex = 5;
			// 
			// lblGroupAddress
			// 
			this.lblGroupAddress.AutoSize = true;
			this.lblGroupAddress.Location = new System.Drawing.Point(6, 104);
			this.lblGroupAddress.Name = "lblGroupAddress";
			this.lblGroupAddress.Size = new System.Drawing.Size(60, 13);
			this.lblGroupAddress.TabIndex = 10;
			this.lblGroupAddress.Text = "Διεύθυνση";
			// 
			// txbGroupAddress
			// 
			this.txbGroupAddress.Location = new System.Drawing.Point(110, 101);
			this.txbGroupAddress.MaxLength = 50;
			this.txbGroupAddress.Name = "txbGroupAddress";
			this.txbGroupAddress.Size = new System.Drawing.Size(191, 20);
			this.txbGroupAddress.TabIndex = 4;
			// 
			// lblGroupPhone
			// 
			this.lblGroupPhone.AutoSize = true;
			this.lblGroupPhone.Location = new System.Drawing.Point(6, 130);
			this.lblGroupPhone.Name = "lblGroupPhone";
			this.lblGroupPhone.Size = new System.Drawing.Size(58, 13);
			this.lblGroupPhone.TabIndex = 11;
			this.lblGroupPhone.Text = "Τηλέφωνο";
			// 
			// txbGroupActivity
			// 
			this.txbGroupActivity.Location = new System.Drawing.Point(110, 75);
			this.txbGroupActivity.MaxLength = 50;
			this.txbGroupActivity.Name = "txbGroupActivity";
			this.txbGroupActivity.Size = new System.Drawing.Size(191, 20);
			this.txbGroupActivity.TabIndex = 3;
			// 
			// txbGroupDoy
			// 
			this.txbGroupDoy.Location = new System.Drawing.Point(110, 49);
			this.txbGroupDoy.MaxLength = 50;
			this.txbGroupDoy.Name = "txbGroupDoy";
			this.txbGroupDoy.Size = new System.Drawing.Size(191, 20);
			this.txbGroupDoy.TabIndex = 2;
			// 
			// lblGroupFee
			// 
			this.lblGroupFee.AutoSize = true;
			this.lblGroupFee.Location = new System.Drawing.Point(6, 158);
			this.lblGroupFee.Name = "lblGroupFee";
			this.lblGroupFee.Size = new System.Drawing.Size(91, 13);
			this.lblGroupFee.TabIndex = 7;
			this.lblGroupFee.Text = "Κόστος δήλωσης";
			// 
			// txbGroupAfm
			// 
			this.txbGroupAfm.Location = new System.Drawing.Point(110, 19);
			this.txbGroupAfm.MaxLength = 9;
			this.txbGroupAfm.Name = "txbGroupAfm";
			this.txbGroupAfm.Size = new System.Drawing.Size(191, 20);
			this.txbGroupAfm.TabIndex = 1;
			this.txbGroupAfm.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// gridInvoice
			// 
			this.gridInvoice.AllowUserToAddRows = false;
			this.gridInvoice.AllowUserToDeleteRows = false;
			this.gridInvoice.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.gridInvoice.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gridInvoice.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.colNumberOfRights,
			this.colRangeOfRights,
			this.colFeePerRight});
			this.gridInvoice.Location = new System.Drawing.Point(6, 44);
			this.gridInvoice.Name = "gridInvoice";
			this.gridInvoice.Size = new System.Drawing.Size(540, 166);
			this.gridInvoice.TabIndex = 15;
			this.gridInvoice.TabStop = false;
			this.gridInvoice.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridInvoice_CellEndEdit);
			this.gridInvoice.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.grid_DataError);
			// 
			// colNumberOfRights
			// 
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.colNumberOfRights.DefaultCellStyle = dataGridViewCellStyle2;
			this.colNumberOfRights.HeaderText = "Πλήθος δικαιωμάτων";
			this.colNumberOfRights.Name = "colNumberOfRights";
			// 
			// colRangeOfRights
			// 
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.colRangeOfRights.DefaultCellStyle = dataGridViewCellStyle3;
			this.colRangeOfRights.HeaderText = "Εύρος δικαιωμάτων";
			this.colRangeOfRights.Name = "colRangeOfRights";
			this.colRangeOfRights.ReadOnly = true;
			// 
			// colFeePerRight
			// 
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle4.Format = "F2";
			this.colFeePerRight.DefaultCellStyle = dataGridViewCellStyle4;
			this.colFeePerRight.HeaderText = "Μοναδιαίο κόστος δικαιώματος";
			this.colFeePerRight.Name = "colFeePerRight";
			// 
			// navigatorInvoice
			// 
			this.navigatorInvoice.AddNewItem = null;
			this.navigatorInvoice.CountItem = null;
			this.navigatorInvoice.DeleteItem = null;
			this.navigatorInvoice.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.navigatorInvoice.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.addPolicy,
			this.deletePolicy});
			this.navigatorInvoice.Location = new System.Drawing.Point(3, 16);
			this.navigatorInvoice.MoveFirstItem = null;
			this.navigatorInvoice.MoveLastItem = null;
			this.navigatorInvoice.MoveNextItem = null;
			this.navigatorInvoice.MovePreviousItem = null;
			this.navigatorInvoice.Name = "navigatorInvoice";
			this.navigatorInvoice.PositionItem = null;
			this.navigatorInvoice.Size = new System.Drawing.Size(546, 25);
			this.navigatorInvoice.TabIndex = 0;
			this.navigatorInvoice.Text = "bindingNavigator1";
			// 
			// addPolicy
			// 
			this.addPolicy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.addPolicy.Image = ((System.Drawing.Image)(resources.GetObject("addPolicy.Image")));
			this.addPolicy.Name = "addPolicy";
			this.addPolicy.RightToLeftAutoMirrorImage = true;
			this.addPolicy.Size = new System.Drawing.Size(23, 22);
			this.addPolicy.Text = "Add new";
			this.addPolicy.ToolTipText = "Προσθήκη νέας τιμολόγησης";
			this.addPolicy.Click += new System.EventHandler(this.addPolicy_Click);
			// 
			// deletePolicy
			// 
			this.deletePolicy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.deletePolicy.Image = ((System.Drawing.Image)(resources.GetObject("deletePolicy.Image")));
			this.deletePolicy.Name = "deletePolicy";
			this.deletePolicy.RightToLeftAutoMirrorImage = true;
			this.deletePolicy.Size = new System.Drawing.Size(23, 22);
			this.deletePolicy.Text = "Delete";
			this.deletePolicy.ToolTipText = "Διαγραφή επιλεγμένης τιμολόγησης";
			this.deletePolicy.Click += new System.EventHandler(this.deletePolicy_Click);
			// 
			// grbInformation
			// 
			this.grbInformation.Controls.Add(this.cmbInvoiceRow);
			this.grbInformation.Controls.Add(this.lblGroupAfm);
			this.grbInformation.Controls.Add(this.lblGroupDoy);
			this.grbInformation.Controls.Add(this.txbGroupFee);
			this.grbInformation.Controls.Add(this.txbGroupAfm);
			this.grbInformation.Controls.Add(this.lblGroupFee);
			this.grbInformation.Controls.Add(this.lblGroupActivity);
			this.grbInformation.Controls.Add(this.lblGroupRowNumber);
			this.grbInformation.Controls.Add(this.txbGroupDoy);
			this.grbInformation.Controls.Add(this.txbGroupPhone);
			this.grbInformation.Controls.Add(this.txbGroupActivity);
			this.grbInformation.Controls.Add(this.lblGroupAddress);
			this.grbInformation.Controls.Add(this.lblGroupPhone);
			this.grbInformation.Controls.Add(this.txbGroupAddress);
			this.grbInformation.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grbInformation.Location = new System.Drawing.Point(6, 6);
			this.grbInformation.Name = "grbInformation";
			this.grbInformation.Size = new System.Drawing.Size(308, 249);
			this.grbInformation.TabIndex = 0;
			this.grbInformation.TabStop = false;
			this.grbInformation.Text = "Στοιχεία παρόχου";
			// 
			// cmbInvoiceRow
			// 
			this.cmbInvoiceRow.FormattingEnabled = true;
			this.cmbInvoiceRow.Location = new System.Drawing.Point(110, 182);
			this.cmbInvoiceRow.MaxLength = 2;
			this.cmbInvoiceRow.Name = "cmbInvoiceRow";
			this.cmbInvoiceRow.Size = new System.Drawing.Size(191, 21);
			this.cmbInvoiceRow.TabIndex = 12;
			this.cmbInvoiceRow.SelectionChangeCommitted += new System.EventHandler(this.CmbInvoiceRow_SelectionChangeCommitted);
			this.cmbInvoiceRow.Validating += new System.ComponentModel.CancelEventHandler(this.cmbInvoiceRow_Validating);
			// 
			// lblGroupRowNumber
			// 
			this.lblGroupRowNumber.AutoSize = true;
			this.lblGroupRowNumber.Location = new System.Drawing.Point(6, 185);
			this.lblGroupRowNumber.Name = "lblGroupRowNumber";
			this.lblGroupRowNumber.Size = new System.Drawing.Size(39, 13);
			this.lblGroupRowNumber.TabIndex = 8;
			this.lblGroupRowNumber.Text = "Σειρά:";
			// 
			// grbInvoicePolicy
			// 
			this.grbInvoicePolicy.Controls.Add(this.navigatorInvoice);
			this.grbInvoicePolicy.Controls.Add(this.gridInvoice);
			this.grbInvoicePolicy.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grbInvoicePolicy.Location = new System.Drawing.Point(320, 6);
			this.grbInvoicePolicy.Name = "grbInvoicePolicy";
			this.grbInvoicePolicy.Size = new System.Drawing.Size(552, 216);
			this.grbInvoicePolicy.TabIndex = 5;
			this.grbInvoicePolicy.TabStop = false;
			this.grbInvoicePolicy.Text = "Τιμολογιακή πολιτική";
			// 
			// grbStatement
			// 
			this.grbStatement.Controls.Add(this.gridStatement);
			this.grbStatement.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grbStatement.Location = new System.Drawing.Point(3, 199);
			this.grbStatement.Name = "grbStatement";
			this.grbStatement.Size = new System.Drawing.Size(881, 178);
			this.grbStatement.TabIndex = 0;
			this.grbStatement.TabStop = false;
			this.grbStatement.Text = "Δηλώσεις";
			// 
			// grbBen
			// 
			this.grbBen.Controls.Add(this.txbBenDoy);
			this.grbBen.Controls.Add(this.txbBenAfm);
			this.grbBen.Controls.Add(this.txbBenAddress);
			this.grbBen.Controls.Add(this.txbBenOccupation);
			this.grbBen.Controls.Add(this.txbBenSurname);
			this.grbBen.Controls.Add(this.txbBenName);
			this.grbBen.Controls.Add(this.lblBenDoy);
			this.grbBen.Controls.Add(this.lblBenAfm);
			this.grbBen.Controls.Add(this.lblBenAddress);
			this.grbBen.Controls.Add(this.lblBenOccupation);
			this.grbBen.Controls.Add(this.lblBenSurname);
			this.grbBen.Controls.Add(this.lblBenName);
			this.grbBen.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grbBen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
			this.grbBen.Location = new System.Drawing.Point(6, 6);
			this.grbBen.Name = "grbBen";
			this.grbBen.Size = new System.Drawing.Size(419, 187);
			this.grbBen.TabIndex = 1;
			this.grbBen.TabStop = false;
			this.grbBen.Text = "Στοιχεία πελάτη";
			// 
			// txbBenDoy
			// 
			this.txbBenDoy.Location = new System.Drawing.Point(102, 157);
			this.txbBenDoy.Name = "txbBenDoy";
			this.txbBenDoy.Size = new System.Drawing.Size(191, 20);
			this.txbBenDoy.TabIndex = 5;
			// 
			// txbBenAfm
			// 
			this.txbBenAfm.Location = new System.Drawing.Point(102, 128);
			this.txbBenAfm.MaxLength = 9;
			this.txbBenAfm.Name = "txbBenAfm";
			this.txbBenAfm.Size = new System.Drawing.Size(191, 20);
			this.txbBenAfm.TabIndex = 4;
			this.txbBenAfm.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txbBenAddress
			// 
			this.txbBenAddress.Location = new System.Drawing.Point(102, 102);
			this.txbBenAddress.Name = "txbBenAddress";
			this.txbBenAddress.Size = new System.Drawing.Size(191, 20);
			this.txbBenAddress.TabIndex = 3;
			// 
			// txbBenOccupation
			// 
			this.txbBenOccupation.Location = new System.Drawing.Point(102, 76);
			this.txbBenOccupation.Name = "txbBenOccupation";
			this.txbBenOccupation.Size = new System.Drawing.Size(191, 20);
			this.txbBenOccupation.TabIndex = 2;
			// 
			// txbBenSurname
			// 
			this.txbBenSurname.Location = new System.Drawing.Point(102, 50);
			this.txbBenSurname.Name = "txbBenSurname";
			this.txbBenSurname.Size = new System.Drawing.Size(191, 20);
			this.txbBenSurname.TabIndex = 1;
			// 
			// txbBenName
			// 
			this.txbBenName.Location = new System.Drawing.Point(102, 24);
			this.txbBenName.Name = "txbBenName";
			this.txbBenName.Size = new System.Drawing.Size(191, 20);
			this.txbBenName.TabIndex = 0;
			// 
			// lblBenDoy
			// 
			this.lblBenDoy.AutoSize = true;
			this.lblBenDoy.Location = new System.Drawing.Point(6, 160);
			this.lblBenDoy.Name = "lblBenDoy";
			this.lblBenDoy.Size = new System.Drawing.Size(35, 13);
			this.lblBenDoy.TabIndex = 5;
			this.lblBenDoy.Text = "Δ.Ο.Υ";
			// 
			// lblBenAfm
			// 
			this.lblBenAfm.AutoSize = true;
			this.lblBenAfm.Location = new System.Drawing.Point(6, 131);
			this.lblBenAfm.Name = "lblBenAfm";
			this.lblBenAfm.Size = new System.Drawing.Size(38, 13);
			this.lblBenAfm.TabIndex = 4;
			this.lblBenAfm.Text = "Α.Φ.Μ";
			// 
			// lblBenAddress
			// 
			this.lblBenAddress.AutoSize = true;
			this.lblBenAddress.Location = new System.Drawing.Point(6, 105);
			this.lblBenAddress.Name = "lblBenAddress";
			this.lblBenAddress.Size = new System.Drawing.Size(60, 13);
			this.lblBenAddress.TabIndex = 3;
			this.lblBenAddress.Text = "Διεύθυνση";
			// 
			// lblBenOccupation
			// 
			this.lblBenOccupation.AutoSize = true;
			this.lblBenOccupation.Location = new System.Drawing.Point(6, 79);
			this.lblBenOccupation.Name = "lblBenOccupation";
			this.lblBenOccupation.Size = new System.Drawing.Size(62, 13);
			this.lblBenOccupation.TabIndex = 2;
			this.lblBenOccupation.Text = "Επάγγελμα";
			// 
			// lblBenSurname
			// 
			this.lblBenSurname.AutoSize = true;
			this.lblBenSurname.Location = new System.Drawing.Point(6, 53);
			this.lblBenSurname.Name = "lblBenSurname";
			this.lblBenSurname.Size = new System.Drawing.Size(46, 13);
			this.lblBenSurname.TabIndex = 1;
			this.lblBenSurname.Text = "Επίθετο";
			// 
			// lblBenName
			// 
			this.lblBenName.AutoSize = true;
			this.lblBenName.Location = new System.Drawing.Point(6, 27);
			this.lblBenName.Name = "lblBenName";
			this.lblBenName.Size = new System.Drawing.Size(41, 13);
			this.lblBenName.TabIndex = 0;
			this.lblBenName.Text = "Όνομα";
			// 
			// grbInvoiceInfo
			// 
			this.grbInvoiceInfo.BackColor = System.Drawing.SystemColors.Control;
			this.grbInvoiceInfo.Controls.Add(this.txbVatPercentage);
			this.grbInvoiceInfo.Controls.Add(this.lblVat);
			this.grbInvoiceInfo.Controls.Add(this.txbPreDiscountWithVat);
			this.grbInvoiceInfo.Controls.Add(this.lblPreDiscountWithVat);
			this.grbInvoiceInfo.Controls.Add(this.txbPreDiscountNoVat);
			this.grbInvoiceInfo.Controls.Add(this.lblPreDiscountNoVat);
			this.grbInvoiceInfo.Controls.Add(this.txbDate);
			this.grbInvoiceInfo.Controls.Add(this.lblInvoiceDate);
			this.grbInvoiceInfo.Controls.Add(this.txbDiscount);
			this.grbInvoiceInfo.Controls.Add(this.txbFinalFee);
			this.grbInvoiceInfo.Controls.Add(this.lblSerial);
			this.grbInvoiceInfo.Controls.Add(this.lblDiscount);
			this.grbInvoiceInfo.Controls.Add(this.lblFinalFee);
			this.grbInvoiceInfo.Location = new System.Drawing.Point(431, 3);
			this.grbInvoiceInfo.Name = "grbInvoiceInfo";
			this.grbInvoiceInfo.Size = new System.Drawing.Size(453, 190);
			this.grbInvoiceInfo.TabIndex = 2;
			this.grbInvoiceInfo.TabStop = false;
			this.grbInvoiceInfo.Text = "Στοιχεία τιμολογίου";
			// 
			// txbVatPercentage
			// 
			this.txbVatPercentage.Location = new System.Drawing.Point(335, 53);
			this.txbVatPercentage.Name = "txbVatPercentage";
			this.txbVatPercentage.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txbVatPercentage.Size = new System.Drawing.Size(86, 20);
			this.txbVatPercentage.TabIndex = 3;
			this.txbVatPercentage.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txbVatPercentage.TextChanged += new System.EventHandler(this.txbVatPercentage_TextChanged);
			// 
			// lblVat
			// 
			this.lblVat.AutoSize = true;
			this.lblVat.Location = new System.Drawing.Point(256, 56);
			this.lblVat.Name = "lblVat";
			this.lblVat.Size = new System.Drawing.Size(48, 13);
			this.lblVat.TabIndex = 8;
			this.lblVat.Text = "ΦΠΑ (%)";
			// 
			// txbPreDiscountWithVat
			// 
			this.txbPreDiscountWithVat.Location = new System.Drawing.Point(338, 79);
			this.txbPreDiscountWithVat.Name = "txbPreDiscountWithVat";
			this.txbPreDiscountWithVat.ReadOnly = true;
			this.txbPreDiscountWithVat.Size = new System.Drawing.Size(83, 20);
			this.txbPreDiscountWithVat.TabIndex = 4;
			this.txbPreDiscountWithVat.TabStop = false;
			this.txbPreDiscountWithVat.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblPreDiscountWithVat
			// 
			this.lblPreDiscountWithVat.AutoSize = true;
			this.lblPreDiscountWithVat.Location = new System.Drawing.Point(256, 82);
			this.lblPreDiscountWithVat.Name = "lblPreDiscountWithVat";
			this.lblPreDiscountWithVat.Size = new System.Drawing.Size(78, 13);
			this.lblPreDiscountWithVat.TabIndex = 9;
			this.lblPreDiscountWithVat.Text = "Ποσό με ΦΠΑ:";
			// 
			// txbPreDiscountNoVat
			// 
			this.txbPreDiscountNoVat.Location = new System.Drawing.Point(338, 27);
			this.txbPreDiscountNoVat.Name = "txbPreDiscountNoVat";
			this.txbPreDiscountNoVat.ReadOnly = true;
			this.txbPreDiscountNoVat.Size = new System.Drawing.Size(83, 20);
			this.txbPreDiscountNoVat.TabIndex = 2;
			this.txbPreDiscountNoVat.TabStop = false;
			this.txbPreDiscountNoVat.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblPreDiscountNoVat
			// 
			this.lblPreDiscountNoVat.AutoSize = true;
			this.lblPreDiscountNoVat.Location = new System.Drawing.Point(256, 30);
			this.lblPreDiscountNoVat.Name = "lblPreDiscountNoVat";
			this.lblPreDiscountNoVat.Size = new System.Drawing.Size(76, 13);
			this.lblPreDiscountNoVat.TabIndex = 7;
			this.lblPreDiscountNoVat.Text = "Καθαρό ποσό:";
			// 
			// txbDate
			// 
			this.txbDate.Location = new System.Drawing.Point(79, 53);
			this.txbDate.MaxLength = 15;
			this.txbDate.Name = "txbDate";
			this.txbDate.Size = new System.Drawing.Size(100, 20);
			this.txbDate.TabIndex = 1;
			// 
			// lblInvoiceDate
			// 
			this.lblInvoiceDate.AutoSize = true;
			this.lblInvoiceDate.Location = new System.Drawing.Point(10, 56);
			this.lblInvoiceDate.Name = "lblInvoiceDate";
			this.lblInvoiceDate.Size = new System.Drawing.Size(69, 13);
			this.lblInvoiceDate.TabIndex = 12;
			this.lblInvoiceDate.Text = "Ημερομηνία:";
			// 
			// txbDiscount
			// 
			this.txbDiscount.Location = new System.Drawing.Point(336, 106);
			this.txbDiscount.Name = "txbDiscount";
			this.txbDiscount.Size = new System.Drawing.Size(83, 20);
			this.txbDiscount.TabIndex = 5;
			this.txbDiscount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txbDiscount.TextChanged += new System.EventHandler(this.txbDiscount_TextChanged);
			// 
			// txbFinalFee
			// 
			this.txbFinalFee.Location = new System.Drawing.Point(336, 131);
			this.txbFinalFee.Name = "txbFinalFee";
			this.txbFinalFee.Size = new System.Drawing.Size(83, 20);
			this.txbFinalFee.TabIndex = 6;
			this.txbFinalFee.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txbFinalFee.TextChanged += new System.EventHandler(this.txbFinalFee_TextChanged);
			// 
			// lblSerial
			// 
			this.lblSerial.AutoSize = true;
			this.lblSerial.Location = new System.Drawing.Point(10, 30);
			this.lblSerial.Name = "lblSerial";
			this.lblSerial.Size = new System.Drawing.Size(53, 13);
			this.lblSerial.TabIndex = 12;
			this.lblSerial.Text = "Αριθμός: ";
			// 
			// lblDiscount
			// 
			this.lblDiscount.AutoSize = true;
			this.lblDiscount.Location = new System.Drawing.Point(256, 108);
			this.lblDiscount.Name = "lblDiscount";
			this.lblDiscount.Size = new System.Drawing.Size(73, 13);
			this.lblDiscount.TabIndex = 10;
			this.lblDiscount.Text = "Έκπτωση (%) ";
			// 
			// lblFinalFee
			// 
			this.lblFinalFee.AutoSize = true;
			this.lblFinalFee.Location = new System.Drawing.Point(256, 134);
			this.lblFinalFee.Name = "lblFinalFee";
			this.lblFinalFee.Size = new System.Drawing.Size(69, 13);
			this.lblFinalFee.TabIndex = 11;
			this.lblFinalFee.Text = "Τελικό ποσό:";
			// 
			// btnPreview
			// 
			this.btnPreview.Location = new System.Drawing.Point(706, 429);
			this.btnPreview.Name = "btnPreview";
			this.btnPreview.Size = new System.Drawing.Size(99, 36);
			this.btnPreview.TabIndex = 2;
			this.btnPreview.Text = "Προεπισκόπηση τιμολογίου";
			this.btnPreview.UseVisualStyleBackColor = true;
			this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.tbpInvoice);
			this.tabControl.Controls.Add(this.tbpInvoiceSettings);
			this.tabControl.Location = new System.Drawing.Point(12, 12);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(895, 411);
			this.tabControl.TabIndex = 0;
			// 
			// tbpInvoice
			// 
			this.tbpInvoice.BackColor = System.Drawing.SystemColors.Control;
			this.tbpInvoice.Controls.Add(this.grbBen);
			this.tbpInvoice.Controls.Add(this.grbInvoiceInfo);
			this.tbpInvoice.Controls.Add(this.grbStatement);
			this.tbpInvoice.Location = new System.Drawing.Point(4, 22);
			this.tbpInvoice.Name = "tbpInvoice";
			this.tbpInvoice.Padding = new System.Windows.Forms.Padding(3);
			this.tbpInvoice.Size = new System.Drawing.Size(887, 385);
			this.tbpInvoice.TabIndex = 0;
			this.tbpInvoice.Text = "Τιμολόγιο";
			// 
			// tbpInvoiceSettings
			// 
			this.tbpInvoiceSettings.BackColor = System.Drawing.SystemColors.Control;
			this.tbpInvoiceSettings.Controls.Add(this.grbInformation);
			this.tbpInvoiceSettings.Controls.Add(this.grbInvoicePolicy);
			this.tbpInvoiceSettings.Location = new System.Drawing.Point(4, 22);
			this.tbpInvoiceSettings.Name = "tbpInvoiceSettings";
			this.tbpInvoiceSettings.Padding = new System.Windows.Forms.Padding(3);
			this.tbpInvoiceSettings.Size = new System.Drawing.Size(887, 385);
			this.tbpInvoiceSettings.TabIndex = 1;
			this.tbpInvoiceSettings.Text = "Ρυθμίσεις";
			// 
			// bsStatement
			// 
			this.bsStatement.DataSource = typeof(STATEMENT);
			// 
			// frmInvoice
			// 
			this.AcceptButton = this.btnPrint;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(914, 467);
			this.Controls.Add(this.tabControl);
			this.Controls.Add(this.btnPreview);
			this.Controls.Add(this.btnPrint);
			this.Controls.Add(this.btnReturn);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(934, 510);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(934, 510);
			this.Name = "frmInvoice";
			this.Text = "Έκδοση τιμολογίου";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmInvoice_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.gridStatement)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridInvoice)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.navigatorInvoice)).EndInit();
			this.navigatorInvoice.ResumeLayout(false);
			this.navigatorInvoice.PerformLayout();
			this.grbInformation.ResumeLayout(false);
			this.grbInformation.PerformLayout();
			this.grbInvoicePolicy.ResumeLayout(false);
			this.grbInvoicePolicy.PerformLayout();
			this.grbStatement.ResumeLayout(false);
			this.grbBen.ResumeLayout(false);
			this.grbBen.PerformLayout();
			this.grbInvoiceInfo.ResumeLayout(false);
			this.grbInvoiceInfo.PerformLayout();
			this.tabControl.ResumeLayout(false);
			this.tbpInvoice.ResumeLayout(false);
			this.tbpInvoiceSettings.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.bsStatement)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.BindingSource bsStatement;
		private System.Windows.Forms.DataGridView gridStatement;
		private System.Windows.Forms.Button btnPrint;
		private System.Windows.Forms.Button btnReturn;
		private System.Windows.Forms.Label lblGroupAfm;
		private System.Windows.Forms.TextBox txbGroupFee;
		private System.Windows.Forms.Label lblGroupDoy;
		private System.Windows.Forms.Label lblGroupActivity;
		private System.Windows.Forms.TextBox txbGroupPhone;
		private System.Windows.Forms.Label lblGroupAddress;
		private System.Windows.Forms.TextBox txbGroupAddress;
		private System.Windows.Forms.Label lblGroupPhone;
		private System.Windows.Forms.TextBox txbGroupActivity;
		private System.Windows.Forms.TextBox txbGroupDoy;
		private System.Windows.Forms.Label lblGroupFee;
		private System.Windows.Forms.TextBox txbGroupAfm;
		private System.Windows.Forms.DataGridView gridInvoice;
		private System.Windows.Forms.BindingNavigator navigatorInvoice;
		private System.Windows.Forms.ToolStripButton addPolicy;
		private System.Windows.Forms.ToolStripButton deletePolicy;
		private System.Windows.Forms.GroupBox grbInformation;
		private System.Windows.Forms.GroupBox grbInvoicePolicy;
		private System.Windows.Forms.GroupBox grbStatement;
		private System.Windows.Forms.GroupBox grbBen;
		private System.Windows.Forms.Label lblBenSurname;
		private System.Windows.Forms.Label lblBenName;
		private System.Windows.Forms.TextBox txbBenDoy;
		private System.Windows.Forms.TextBox txbBenAfm;
		private System.Windows.Forms.TextBox txbBenAddress;
		private System.Windows.Forms.TextBox txbBenOccupation;
		private System.Windows.Forms.TextBox txbBenSurname;
		private System.Windows.Forms.TextBox txbBenName;
		private System.Windows.Forms.Label lblBenDoy;
		private System.Windows.Forms.Label lblBenAfm;
		private System.Windows.Forms.Label lblBenAddress;
		private System.Windows.Forms.Label lblBenOccupation;
		private System.Windows.Forms.GroupBox grbInvoiceInfo;
		private System.Windows.Forms.TextBox txbDate;
		private System.Windows.Forms.Label lblInvoiceDate;
		private System.Windows.Forms.Label lblSerial;
		private System.Windows.Forms.Label lblGroupRowNumber;
		private System.Windows.Forms.DataGridViewTextBoxColumn colNumberOfRights;
		private System.Windows.Forms.DataGridViewTextBoxColumn colRangeOfRights;
		private System.Windows.Forms.DataGridViewTextBoxColumn colFeePerRight;
		private System.Windows.Forms.DataGridViewTextBoxColumn dimos;
		private System.Windows.Forms.DataGridViewTextBoxColumn dim_en;
		private System.Windows.Forms.DataGridViewTextBoxColumn kinotita;
		private System.Windows.Forms.DataGridViewTextBoxColumn place;
		private System.Windows.Forms.DataGridViewTextBoxColumn periferia;
		private System.Windows.Forms.DataGridViewTextBoxColumn colNbrOfRights;
		private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
		private System.Windows.Forms.DataGridViewTextBoxColumn colCalculatedFee;
		private System.Windows.Forms.TextBox txbDiscount;
		private System.Windows.Forms.TextBox txbFinalFee;
		private System.Windows.Forms.Label lblDiscount;
		private System.Windows.Forms.Label lblFinalFee;
		private System.Windows.Forms.TextBox txbPreDiscountNoVat;
		private System.Windows.Forms.Label lblPreDiscountNoVat;
		private System.Windows.Forms.TextBox txbPreDiscountWithVat;
		private System.Windows.Forms.Label lblPreDiscountWithVat;
		private System.Windows.Forms.Label lblVat;
		private System.Windows.Forms.Button btnPreview;
		private System.Windows.Forms.TextBox txbVatPercentage;
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage tbpInvoice;
		private System.Windows.Forms.TabPage tbpInvoiceSettings;
		private System.Windows.Forms.ComboBox cmbInvoiceRow;
	}
}
