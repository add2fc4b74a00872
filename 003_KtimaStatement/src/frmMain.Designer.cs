namespace KtimaStatement
{
    partial class frmMain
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.gridBen = new System.Windows.Forms.DataGridView();
            this.surname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLegalEntitySeat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLegalEntityName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.afm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.birth_place = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txbBenBirthDateGrid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isminor = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.idnum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idissuer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.iddate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fsurname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.msurname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ssurname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmbSearchField = new System.Windows.Forms.ComboBox();
            this.txbSearchText = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.gridStatement = new System.Windows.Forms.DataGridView();
            this.dimos = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dim_en = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kinotita = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.place = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.periferia = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDocumentFormat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNbrOfRights = new System.Windows.Forms.DataGridViewLinkColumn();
            this.colCompleted = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.toolTipMain = new System.Windows.Forms.ToolTip(this.components);
            this.btnCreateStatement = new System.Windows.Forms.Button();
            this.btnDeleteStatement = new System.Windows.Forms.Button();
            this.pnlA1PhysicalEntity = new System.Windows.Forms.Panel();
            this.pnlPlaceHolder3_PhysicalEntity = new System.Windows.Forms.Panel();
            this.txbBenBirthDate = new System.Windows.Forms.TextBox();
            this.pnlPlaceHolder2_PhysicalEntity = new System.Windows.Forms.Panel();
            this.pnlPlaceHolder1_PhysicalEntity = new System.Windows.Forms.Panel();
            this.rdbBenIsEsoterikou = new System.Windows.Forms.RadioButton();
            this.rdbBenIsExoterikou = new System.Windows.Forms.RadioButton();
            this.ckbBenIsMinor = new System.Windows.Forms.CheckBox();
            this.txbBenIdDate = new System.Windows.Forms.TextBox();
            this.txbBenIdIssuer = new System.Windows.Forms.TextBox();
            this.txbBenIdNum = new System.Windows.Forms.TextBox();
            this.txbBenEmail = new System.Windows.Forms.TextBox();
            this.txbBenStreetNum = new System.Windows.Forms.TextBox();
            this.navigatorBen = new System.Windows.Forms.BindingNavigator(this.components);
            this.itemAddBen = new System.Windows.Forms.ToolStripButton();
            this.itemDeleteBen = new System.Windows.Forms.ToolStripButton();
            this.itemSaveBen = new System.Windows.Forms.ToolStripButton();
            this.cmsStatement = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.itemCopyStatement = new System.Windows.Forms.ToolStripMenuItem();
            this.itemChangeDocType = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsBen = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.itemPasteStatement = new System.Windows.Forms.ToolStripMenuItem();
            this.grbSearch = new System.Windows.Forms.GroupBox();
            this.grbStatementGrid = new System.Windows.Forms.GroupBox();
            this.grbBen = new System.Windows.Forms.GroupBox();
            this.ckbLegalEntity = new System.Windows.Forms.CheckBox();
            this.pnlA2Address = new System.Windows.Forms.Panel();
            this.txbBenStreet = new System.Windows.Forms.TextBox();
            this.pnlA2LegalEntity = new System.Windows.Forms.Panel();
            this.pnlPlaceHolder3_LegalEntity = new System.Windows.Forms.Panel();
            this.pnlPlaceHolder2_LegalEntity = new System.Windows.Forms.Panel();
            this.pnlPlaceHolder1_LegalEntity = new System.Windows.Forms.Panel();
            this.legal_entity_nameTextBox = new System.Windows.Forms.TextBox();
            this.txbLegalEntitySeat = new System.Windows.Forms.TextBox();
            this.cmbLegalEntity = new System.Windows.Forms.ComboBox();
            this.timerSearchFilter = new System.Windows.Forms.Timer(this.components);
            this.tspMenu = new System.Windows.Forms.ToolStrip();
            this.dropDownDocuments = new System.Windows.Forms.ToolStripDropDownButton();
            this.itemInvoice = new System.Windows.Forms.ToolStripMenuItem();
            this.itemPersonalData = new System.Windows.Forms.ToolStripMenuItem();
            this.itemAuthorization = new System.Windows.Forms.ToolStripMenuItem();
            this.dropDownChoices = new System.Windows.Forms.ToolStripDropDownButton();
            this.itemStatistics = new System.Windows.Forms.ToolStripMenuItem();
            this.itemManual = new System.Windows.Forms.ToolStripMenuItem();
            this.itemLicense = new System.Windows.Forms.ToolStripMenuItem();
            this.itemCheckForUpdates = new System.Windows.Forms.ToolStripMenuItem();
            this.itemAboutBox = new System.Windows.Forms.ToolStripMenuItem();
            this.itemPasteProp = new System.Windows.Forms.ToolStripMenuItem();
            this.bsBen = new System.Windows.Forms.BindingSource(this.components);
            this.txbBenAfm = new System.Windows.Controls.DigitBox();
            this.txbBenSurname_Seat = new System.Windows.Controls.AlphaBox();
            this.txbBenName = new System.Windows.Controls.AlphaBox();
            this.txbBen_Sname = new System.Windows.Controls.AlphaBox();
            this.txbBen_Ssurname = new System.Windows.Controls.AlphaBox();
            this.txbBen_Mname = new System.Windows.Controls.AlphaBox();
            this.txbBen_Msurname = new System.Windows.Controls.AlphaBox();
            this.txbBen_Fname = new System.Windows.Controls.AlphaBox();
            this.txbBen_Fsurname = new System.Windows.Controls.AlphaBox();
            this.txbBenBirthplace = new System.Windows.Controls.AlphaBox();
            this.txbBenCountry = new System.Windows.Controls.AlphaBox();
            this.txbBenTk = new System.Windows.Controls.DigitBox();
            this.txbBenFax = new System.Windows.Controls.DigitBox();
            this.txbBenMobile = new System.Windows.Controls.DigitBox();
            this.txbBenPobox = new System.Windows.Controls.DigitBox();
            this.txbBenPerEn = new System.Windows.Controls.AlphaBox();
            this.txbBenPhone = new System.Windows.Controls.DigitBox();
            this.txbBenDimos = new System.Windows.Controls.AlphaBox();
            this.txbBenKinotita = new System.Windows.Controls.AlphaBox();
            this.txbStatementDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bsStatement = new System.Windows.Forms.BindingSource(this.components);
            this.isexoterikouDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.streetDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.streetnumDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kinotitaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dimosDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tkDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.poboxDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.perifenDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.countryDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.phoneDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mobilephoneDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.emailDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.faxDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridBen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridStatement)).BeginInit();
            this.pnlA1PhysicalEntity.SuspendLayout();
            this.pnlPlaceHolder3_PhysicalEntity.SuspendLayout();
            this.pnlPlaceHolder2_PhysicalEntity.SuspendLayout();
            this.pnlPlaceHolder1_PhysicalEntity.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navigatorBen)).BeginInit();
            this.navigatorBen.SuspendLayout();
            this.cmsStatement.SuspendLayout();
            this.cmsBen.SuspendLayout();
            this.grbSearch.SuspendLayout();
            this.grbStatementGrid.SuspendLayout();
            this.grbBen.SuspendLayout();
            this.pnlA2Address.SuspendLayout();
            this.pnlA2LegalEntity.SuspendLayout();
            this.tspMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsBen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsStatement)).BeginInit();
            this.SuspendLayout();
            // 
            // gridBen
            // 
            this.gridBen.AllowUserToAddRows = false;
            this.gridBen.AllowUserToDeleteRows = false;
            this.gridBen.AllowUserToOrderColumns = true;
            this.gridBen.AllowUserToResizeRows = false;
            this.gridBen.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridBen.AutoGenerateColumns = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridBen.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridBen.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridBen.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.surname,
            this.colLegalEntitySeat,
            this.colLegalEntityName,
            this.name,
            this.afm,
            this.birth_place,
            this.txbBenBirthDateGrid,
            this.isminor,
            this.idnum,
            this.idissuer,
            this.iddate,
            this.fsurname,
            this.fname,
            this.msurname,
            this.mname,
            this.ssurname,
            this.sname,
            this.isexoterikouDataGridViewCheckBoxColumn,
            this.streetDataGridViewTextBoxColumn,
            this.streetnumDataGridViewTextBoxColumn,
            this.kinotitaDataGridViewTextBoxColumn,
            this.dimosDataGridViewTextBoxColumn,
            this.tkDataGridViewTextBoxColumn,
            this.poboxDataGridViewTextBoxColumn,
            this.perifenDataGridViewTextBoxColumn,
            this.countryDataGridViewTextBoxColumn,
            this.phoneDataGridViewTextBoxColumn,
            this.mobilephoneDataGridViewTextBoxColumn,
            this.emailDataGridViewTextBoxColumn,
            this.faxDataGridViewTextBoxColumn});
            this.gridBen.DataSource = this.bsBen;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridBen.DefaultCellStyle = dataGridViewCellStyle2;
            this.gridBen.Location = new System.Drawing.Point(3, 44);
            this.gridBen.MultiSelect = false;
            this.gridBen.Name = "gridBen";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridBen.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.gridBen.Size = new System.Drawing.Size(858, 134);
            this.gridBen.TabIndex = 2;
            this.gridBen.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grid_CellMouseDown);
            this.gridBen.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.gridBen_DataBindingComplete);
            this.gridBen.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.grid_DataError);
            // 
            // surname
            // 
            this.surname.DataPropertyName = "surname";
            this.surname.HeaderText = "Επίθετο";
            this.surname.MaxInputLength = 250;
            this.surname.Name = "surname";
            // 
            // colLegalEntitySeat
            // 
            this.colLegalEntitySeat.DataPropertyName = "legal_entity_seat";
            this.colLegalEntitySeat.HeaderText = "Έδρα (ν.π)";
            this.colLegalEntitySeat.Name = "colLegalEntitySeat";
            // 
            // colLegalEntityName
            // 
            this.colLegalEntityName.DataPropertyName = "legal_entity_name";
            this.colLegalEntityName.HeaderText = "Διακριτικός τίτλος (ν.π)";
            this.colLegalEntityName.Name = "colLegalEntityName";
            // 
            // name
            // 
            this.name.DataPropertyName = "name";
            this.name.HeaderText = "Όνομα";
            this.name.MaxInputLength = 50;
            this.name.Name = "name";
            // 
            // afm
            // 
            this.afm.DataPropertyName = "afm";
            this.afm.HeaderText = "Α.Φ.Μ.";
            this.afm.MaxInputLength = 9;
            this.afm.Name = "afm";
            // 
            // birth_place
            // 
            this.birth_place.DataPropertyName = "birth_place";
            this.birth_place.HeaderText = "Τόπος Γέννησης";
            this.birth_place.MaxInputLength = 50;
            this.birth_place.Name = "birth_place";
            // 
            // txbBenBirthDateGrid
            // 
            this.txbBenBirthDateGrid.DataPropertyName = "Birth_Date";
            dataGridViewCellStyle4.NullValue = null;
            this.txbBenBirthDateGrid.DefaultCellStyle = dataGridViewCellStyle4;
            this.txbBenBirthDateGrid.HeaderText = "Ημερομηνία γέννησης";
            this.txbBenBirthDateGrid.MaxInputLength = 10;
            this.txbBenBirthDateGrid.Name = "txbBenBirthDateGrid";
            // 
            // isminor
            // 
            this.isminor.DataPropertyName = "is_minor";
            this.isminor.HeaderText = "Ανήλικος δικαιούχος";
            this.isminor.Name = "isminor";
            this.isminor.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.isminor.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // idnum
            // 
            this.idnum.DataPropertyName = "id_num";
            this.idnum.HeaderText = "Αριθμός ταυτότητας/διαβατηρίου";
            this.idnum.MaxInputLength = 20;
            this.idnum.Name = "idnum";
            // 
            // idissuer
            // 
            this.idissuer.DataPropertyName = "id_issuer";
            this.idissuer.HeaderText = "Εκδούσα Αρχή";
            this.idissuer.MaxInputLength = 100;
            this.idissuer.Name = "idissuer";
            // 
            // iddate
            // 
            this.iddate.DataPropertyName = "IdDate";
            this.iddate.HeaderText = "Ημερομηνία έκδοσης";
            this.iddate.MaxInputLength = 10;
            this.iddate.Name = "iddate";
            // 
            // fsurname
            // 
            this.fsurname.DataPropertyName = "f_surname";
            this.fsurname.HeaderText = "Επώνυμο πατρός";
            this.fsurname.MaxInputLength = 250;
            this.fsurname.Name = "fsurname";
            // 
            // fname
            // 
            this.fname.DataPropertyName = "f_name";
            this.fname.HeaderText = "Όνομα πατρός";
            this.fname.MaxInputLength = 50;
            this.fname.Name = "fname";
            // 
            // msurname
            // 
            this.msurname.DataPropertyName = "m_surname";
            this.msurname.HeaderText = "Επώνυμο μητρός";
            this.msurname.MaxInputLength = 250;
            this.msurname.Name = "msurname";
            // 
            // mname
            // 
            this.mname.DataPropertyName = "m_name";
            this.mname.HeaderText = "Όνομα μητρός";
            this.mname.MaxInputLength = 50;
            this.mname.Name = "mname";
            // 
            // ssurname
            // 
            this.ssurname.DataPropertyName = "s_surname";
            this.ssurname.HeaderText = "Επώνυμο συζύγου";
            this.ssurname.MaxInputLength = 250;
            this.ssurname.Name = "ssurname";
            // 
            // sname
            // 
            this.sname.DataPropertyName = "s_name";
            this.sname.HeaderText = "Όνομα συζύγου";
            this.sname.MaxInputLength = 50;
            this.sname.Name = "sname";
            // 
            // cmbSearchField
            // 
            this.cmbSearchField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSearchField.FormattingEnabled = true;
            this.cmbSearchField.Location = new System.Drawing.Point(6, 19);
            this.cmbSearchField.Name = "cmbSearchField";
            this.cmbSearchField.Size = new System.Drawing.Size(147, 21);
            this.cmbSearchField.TabIndex = 0;
            this.toolTipMain.SetToolTip(this.cmbSearchField, "Πεδίο αναζήτησης");
            // 
            // txbSearchText
            // 
            this.txbSearchText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txbSearchText.Location = new System.Drawing.Point(159, 21);
            this.txbSearchText.Name = "txbSearchText";
            this.txbSearchText.Size = new System.Drawing.Size(194, 20);
            this.txbSearchText.TabIndex = 1;
            // 
            // btnSearch
            // 
            this.btnSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.btnSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch.Image")));
            this.btnSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSearch.Location = new System.Drawing.Point(359, 10);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(141, 32);
            this.btnSearch.TabIndex = 2;
            this.btnSearch.Text = "Αναζήτηση";
            this.btnSearch.UseVisualStyleBackColor = true;
            // 
            // gridStatement
            // 
            this.gridStatement.AllowUserToAddRows = false;
            this.gridStatement.AllowUserToDeleteRows = false;
            this.gridStatement.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridStatement.AutoGenerateColumns = false;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridStatement.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.gridStatement.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridStatement.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.txbStatementDate,
            this.dimos,
            this.dim_en,
            this.kinotita,
            this.place,
            this.periferia,
            this.colDocumentFormat,
            this.colNbrOfRights,
            this.colCompleted});
            this.gridStatement.DataSource = this.bsStatement;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridStatement.DefaultCellStyle = dataGridViewCellStyle9;
            this.gridStatement.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.gridStatement.Location = new System.Drawing.Point(3, 14);
            this.gridStatement.Name = "gridStatement";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridStatement.RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.gridStatement.Size = new System.Drawing.Size(868, 128);
            this.gridStatement.TabIndex = 0;
            this.gridStatement.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridStatement_CellClick);
            this.gridStatement.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grid_CellMouseDown);
            this.gridStatement.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.grid_DataError);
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
            this.dim_en.ReadOnly = true;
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
            // colDocumentFormat
            // 
            this.colDocumentFormat.DataPropertyName = "StatementDocumentFormatLabel";
            this.colDocumentFormat.HeaderText = "Τύπος εγγράφου";
            this.colDocumentFormat.Name = "colDocumentFormat";
            this.colDocumentFormat.ReadOnly = true;
            // 
            // colNbrOfRights
            // 
            this.colNbrOfRights.DataPropertyName = "LabelRights";
            this.colNbrOfRights.HeaderText = "Πλήθος δικαιωμάτων";
            this.colNbrOfRights.Name = "colNbrOfRights";
            this.colNbrOfRights.ReadOnly = true;
            this.colNbrOfRights.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colNbrOfRights.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // colCompleted
            // 
            this.colCompleted.DataPropertyName = "completed";
            this.colCompleted.HeaderText = "Ολοκληρωμένη";
            this.colCompleted.Name = "colCompleted";
            // 
            // toolTipMain
            // 
            this.toolTipMain.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // btnCreateStatement
            // 
            this.btnCreateStatement.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCreateStatement.BackColor = System.Drawing.SystemColors.Control;
            this.btnCreateStatement.BackgroundImage = global::KtimaStatement.Properties.Resources.add_doc2;
            this.btnCreateStatement.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCreateStatement.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.btnCreateStatement.Location = new System.Drawing.Point(875, 14);
            this.btnCreateStatement.Name = "btnCreateStatement";
            this.btnCreateStatement.Size = new System.Drawing.Size(40, 40);
            this.btnCreateStatement.TabIndex = 1;
            this.toolTipMain.SetToolTip(this.btnCreateStatement, "Δημιουργία νέας δήλωσης");
            this.btnCreateStatement.UseVisualStyleBackColor = false;
            this.btnCreateStatement.Click += new System.EventHandler(this.btnCreateNewStatement_Click);
            // 
            // btnDeleteStatement
            // 
            this.btnDeleteStatement.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeleteStatement.BackgroundImage = global::KtimaStatement.Properties.Resources.deleteDoc;
            this.btnDeleteStatement.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDeleteStatement.Location = new System.Drawing.Point(875, 60);
            this.btnDeleteStatement.Name = "btnDeleteStatement";
            this.btnDeleteStatement.Size = new System.Drawing.Size(40, 40);
            this.btnDeleteStatement.TabIndex = 2;
            this.toolTipMain.SetToolTip(this.btnDeleteStatement, "Διαγραφή επιλεγμένης δήλωσης");
            this.btnDeleteStatement.UseVisualStyleBackColor = true;
            this.btnDeleteStatement.Click += new System.EventHandler(this.btnDeleteStatement_Click);
            // 
            // pnlA1PhysicalEntity
            // 
            this.pnlA1PhysicalEntity.BackgroundImage = global::KtimaStatement.Properties.Resources.A1;
            this.pnlA1PhysicalEntity.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlA1PhysicalEntity.Controls.Add(this.pnlPlaceHolder3_PhysicalEntity);
            this.pnlA1PhysicalEntity.Controls.Add(this.pnlPlaceHolder2_PhysicalEntity);
            this.pnlA1PhysicalEntity.Controls.Add(this.pnlPlaceHolder1_PhysicalEntity);
            this.pnlA1PhysicalEntity.Controls.Add(this.txbBenName);
            this.pnlA1PhysicalEntity.Controls.Add(this.txbBen_Sname);
            this.pnlA1PhysicalEntity.Controls.Add(this.txbBen_Ssurname);
            this.pnlA1PhysicalEntity.Controls.Add(this.txbBen_Mname);
            this.pnlA1PhysicalEntity.Controls.Add(this.txbBen_Msurname);
            this.pnlA1PhysicalEntity.Controls.Add(this.txbBen_Fname);
            this.pnlA1PhysicalEntity.Controls.Add(this.txbBen_Fsurname);
            this.pnlA1PhysicalEntity.Controls.Add(this.txbBenBirthplace);
            this.pnlA1PhysicalEntity.Controls.Add(this.rdbBenIsEsoterikou);
            this.pnlA1PhysicalEntity.Controls.Add(this.rdbBenIsExoterikou);
            this.pnlA1PhysicalEntity.Controls.Add(this.ckbBenIsMinor);
            this.pnlA1PhysicalEntity.Controls.Add(this.txbBenIdDate);
            this.pnlA1PhysicalEntity.Controls.Add(this.txbBenIdIssuer);
            this.pnlA1PhysicalEntity.Controls.Add(this.txbBenIdNum);
            this.pnlA1PhysicalEntity.Location = new System.Drawing.Point(3, 252);
            this.pnlA1PhysicalEntity.MaximumSize = new System.Drawing.Size(868, 322);
            this.pnlA1PhysicalEntity.MinimumSize = new System.Drawing.Size(868, 322);
            this.pnlA1PhysicalEntity.Name = "pnlA1PhysicalEntity";
            this.pnlA1PhysicalEntity.Size = new System.Drawing.Size(868, 322);
            this.pnlA1PhysicalEntity.TabIndex = 3;
            // 
            // pnlPlaceHolder3_PhysicalEntity
            // 
            this.pnlPlaceHolder3_PhysicalEntity.Controls.Add(this.txbBenBirthDate);
            this.pnlPlaceHolder3_PhysicalEntity.Location = new System.Drawing.Point(434, 147);
            this.pnlPlaceHolder3_PhysicalEntity.Name = "pnlPlaceHolder3_PhysicalEntity";
            this.pnlPlaceHolder3_PhysicalEntity.Size = new System.Drawing.Size(150, 21);
            this.pnlPlaceHolder3_PhysicalEntity.TabIndex = 6;
            // 
            // txbBenBirthDate
            // 
            this.txbBenBirthDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txbBenBirthDate.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsBen, "Birth_Date", true));
            this.txbBenBirthDate.Location = new System.Drawing.Point(0, 1);
            this.txbBenBirthDate.MaxLength = 10;
            this.txbBenBirthDate.Name = "txbBenBirthDate";
            this.txbBenBirthDate.Size = new System.Drawing.Size(149, 20);
            this.txbBenBirthDate.TabIndex = 0;
            // 
            // pnlPlaceHolder2_PhysicalEntity
            // 
            this.pnlPlaceHolder2_PhysicalEntity.Controls.Add(this.txbBenAfm);
            this.pnlPlaceHolder2_PhysicalEntity.Location = new System.Drawing.Point(498, 113);
            this.pnlPlaceHolder2_PhysicalEntity.Name = "pnlPlaceHolder2_PhysicalEntity";
            this.pnlPlaceHolder2_PhysicalEntity.Size = new System.Drawing.Size(362, 21);
            this.pnlPlaceHolder2_PhysicalEntity.TabIndex = 4;
            // 
            // pnlPlaceHolder1_PhysicalEntity
            // 
            this.pnlPlaceHolder1_PhysicalEntity.Controls.Add(this.txbBenSurname_Seat);
            this.pnlPlaceHolder1_PhysicalEntity.Location = new System.Drawing.Point(70, 73);
            this.pnlPlaceHolder1_PhysicalEntity.Name = "pnlPlaceHolder1_PhysicalEntity";
            this.pnlPlaceHolder1_PhysicalEntity.Size = new System.Drawing.Size(784, 21);
            this.pnlPlaceHolder1_PhysicalEntity.TabIndex = 2;
            // 
            // rdbBenIsEsoterikou
            // 
            this.rdbBenIsEsoterikou.AutoSize = true;
            this.rdbBenIsEsoterikou.Checked = true;
            this.rdbBenIsEsoterikou.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bsBen, "IsEsoterikou", true));
            this.rdbBenIsEsoterikou.Location = new System.Drawing.Point(125, 27);
            this.rdbBenIsEsoterikou.Name = "rdbBenIsEsoterikou";
            this.rdbBenIsEsoterikou.Size = new System.Drawing.Size(14, 13);
            this.rdbBenIsEsoterikou.TabIndex = 0;
            this.rdbBenIsEsoterikou.TabStop = true;
            this.rdbBenIsEsoterikou.UseVisualStyleBackColor = true;
            // 
            // rdbBenIsExoterikou
            // 
            this.rdbBenIsExoterikou.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bsBen, "is_exoterikou", true));
            this.rdbBenIsExoterikou.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.rdbBenIsExoterikou.Location = new System.Drawing.Point(556, 27);
            this.rdbBenIsExoterikou.Name = "rdbBenIsExoterikou";
            this.rdbBenIsExoterikou.Size = new System.Drawing.Size(15, 15);
            this.rdbBenIsExoterikou.TabIndex = 1;
            this.rdbBenIsExoterikou.UseVisualStyleBackColor = true;
            // 
            // ckbBenIsMinor
            // 
            this.ckbBenIsMinor.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bsBen, "is_minor", true));
            this.ckbBenIsMinor.Location = new System.Drawing.Point(760, 140);
            this.ckbBenIsMinor.Name = "ckbBenIsMinor";
            this.ckbBenIsMinor.Size = new System.Drawing.Size(14, 24);
            this.ckbBenIsMinor.TabIndex = 7;
            this.ckbBenIsMinor.Tag = "";
            this.ckbBenIsMinor.UseVisualStyleBackColor = true;
            // 
            // txbBenIdDate
            // 
            this.txbBenIdDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txbBenIdDate.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txbBenIdDate.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsBen, "IdDate", true));
            this.txbBenIdDate.Location = new System.Drawing.Point(681, 185);
            this.txbBenIdDate.MaxLength = 10;
            this.txbBenIdDate.Name = "txbBenIdDate";
            this.txbBenIdDate.Size = new System.Drawing.Size(176, 20);
            this.txbBenIdDate.TabIndex = 10;
            // 
            // txbBenIdIssuer
            // 
            this.txbBenIdIssuer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txbBenIdIssuer.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txbBenIdIssuer.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsBen, "id_issuer", true));
            this.txbBenIdIssuer.Location = new System.Drawing.Point(283, 190);
            this.txbBenIdIssuer.MaxLength = 100;
            this.txbBenIdIssuer.Name = "txbBenIdIssuer";
            this.txbBenIdIssuer.Size = new System.Drawing.Size(220, 20);
            this.txbBenIdIssuer.TabIndex = 9;
            // 
            // txbBenIdNum
            // 
            this.txbBenIdNum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txbBenIdNum.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txbBenIdNum.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsBen, "id_num", true));
            this.txbBenIdNum.Location = new System.Drawing.Point(7, 190);
            this.txbBenIdNum.MaxLength = 20;
            this.txbBenIdNum.Name = "txbBenIdNum";
            this.txbBenIdNum.Size = new System.Drawing.Size(270, 20);
            this.txbBenIdNum.TabIndex = 8;
            // 
            // txbBenEmail
            // 
            this.txbBenEmail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txbBenEmail.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsBen, "email", true));
            this.txbBenEmail.Location = new System.Drawing.Point(572, 74);
            this.txbBenEmail.MaxLength = 50;
            this.txbBenEmail.Name = "txbBenEmail";
            this.txbBenEmail.Size = new System.Drawing.Size(153, 20);
            this.txbBenEmail.TabIndex = 10;
            // 
            // txbBenStreetNum
            // 
            this.txbBenStreetNum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txbBenStreetNum.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txbBenStreetNum.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsBen, "street_num", true));
            this.txbBenStreetNum.Location = new System.Drawing.Point(239, 38);
            this.txbBenStreetNum.MaxLength = 50;
            this.txbBenStreetNum.Name = "txbBenStreetNum";
            this.txbBenStreetNum.Size = new System.Drawing.Size(61, 20);
            this.txbBenStreetNum.TabIndex = 1;
            // 
            // navigatorBen
            // 
            this.navigatorBen.AddNewItem = null;
            this.navigatorBen.CountItem = null;
            this.navigatorBen.DeleteItem = null;
            this.navigatorBen.Dock = System.Windows.Forms.DockStyle.None;
            this.navigatorBen.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.navigatorBen.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itemAddBen,
            this.itemDeleteBen,
            this.itemSaveBen});
            this.navigatorBen.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.navigatorBen.Location = new System.Drawing.Point(6, 16);
            this.navigatorBen.MoveFirstItem = null;
            this.navigatorBen.MoveLastItem = null;
            this.navigatorBen.MoveNextItem = null;
            this.navigatorBen.MovePreviousItem = null;
            this.navigatorBen.Name = "navigatorBen";
            this.navigatorBen.PositionItem = null;
            this.navigatorBen.Size = new System.Drawing.Size(72, 25);
            this.navigatorBen.TabIndex = 0;
            this.navigatorBen.Text = "bindingNavigator1";
            // 
            // itemAddBen
            // 
            this.itemAddBen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.itemAddBen.Image = ((System.Drawing.Image)(resources.GetObject("itemAddBen.Image")));
            this.itemAddBen.Name = "itemAddBen";
            this.itemAddBen.RightToLeftAutoMirrorImage = true;
            this.itemAddBen.Size = new System.Drawing.Size(23, 22);
            this.itemAddBen.Text = "Add new";
            this.itemAddBen.ToolTipText = "Προσθήκη νέου δικαιούχου";
            this.itemAddBen.Click += new System.EventHandler(this.itemAddBen_Click);
            // 
            // itemDeleteBen
            // 
            this.itemDeleteBen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.itemDeleteBen.Image = ((System.Drawing.Image)(resources.GetObject("itemDeleteBen.Image")));
            this.itemDeleteBen.Name = "itemDeleteBen";
            this.itemDeleteBen.RightToLeftAutoMirrorImage = true;
            this.itemDeleteBen.Size = new System.Drawing.Size(23, 22);
            this.itemDeleteBen.Text = "Delete";
            this.itemDeleteBen.ToolTipText = "Διαγραφή δικαιούχου";
            this.itemDeleteBen.Click += new System.EventHandler(this.deleteItem_Click);
            // 
            // itemSaveBen
            // 
            this.itemSaveBen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.itemSaveBen.Image = ((System.Drawing.Image)(resources.GetObject("itemSaveBen.Image")));
            this.itemSaveBen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.itemSaveBen.Name = "itemSaveBen";
            this.itemSaveBen.Size = new System.Drawing.Size(23, 22);
            this.itemSaveBen.Text = "&Save";
            this.itemSaveBen.ToolTipText = "Αποθήκευση";
            this.itemSaveBen.Click += new System.EventHandler(this.itemSaveBen_Click);
            // 
            // cmsStatement
            // 
            this.cmsStatement.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itemCopyStatement,
            this.itemChangeDocType,
            this.itemPasteProp});
            this.cmsStatement.Name = "cmsStatement";
            this.cmsStatement.Size = new System.Drawing.Size(203, 92);
            this.cmsStatement.Opening += new System.ComponentModel.CancelEventHandler(this.cmsStatement_Opening);
            this.cmsStatement.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_ItemClicked);
            // 
            // itemCopyStatement
            // 
            this.itemCopyStatement.Name = "itemCopyStatement";
            this.itemCopyStatement.Size = new System.Drawing.Size(202, 22);
            this.itemCopyStatement.Text = "Αντιγραφή δήλωσης";
            // 
            // itemChangeDocType
            // 
            this.itemChangeDocType.Name = "itemChangeDocType";
            this.itemChangeDocType.Size = new System.Drawing.Size(202, 22);
            this.itemChangeDocType.Text = "Αλλαγή τύπου";
            // 
            // cmsBen
            // 
            this.cmsBen.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itemPasteStatement});
            this.cmsBen.Name = "cmsBen";
            this.cmsBen.Size = new System.Drawing.Size(193, 26);
            this.cmsBen.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_ItemClicked);
            // 
            // itemPasteStatement
            // 
            this.itemPasteStatement.Name = "itemPasteStatement";
            this.itemPasteStatement.Size = new System.Drawing.Size(192, 22);
            this.itemPasteStatement.Text = "Επικόλληση Δήλωσης";
            // 
            // grbSearch
            // 
            this.grbSearch.Controls.Add(this.cmbSearchField);
            this.grbSearch.Controls.Add(this.btnSearch);
            this.grbSearch.Controls.Add(this.txbSearchText);
            this.grbSearch.Location = new System.Drawing.Point(365, 23);
            this.grbSearch.Name = "grbSearch";
            this.grbSearch.Size = new System.Drawing.Size(505, 58);
            this.grbSearch.TabIndex = 1;
            this.grbSearch.TabStop = false;
            this.grbSearch.Text = "Αναζήτηση";
            // 
            // grbStatementGrid
            // 
            this.grbStatementGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grbStatementGrid.Controls.Add(this.btnCreateStatement);
            this.grbStatementGrid.Controls.Add(this.gridStatement);
            this.grbStatementGrid.Controls.Add(this.btnDeleteStatement);
            this.grbStatementGrid.Location = new System.Drawing.Point(3, 683);
            this.grbStatementGrid.Name = "grbStatementGrid";
            this.grbStatementGrid.Size = new System.Drawing.Size(920, 148);
            this.grbStatementGrid.TabIndex = 6;
            this.grbStatementGrid.TabStop = false;
            this.grbStatementGrid.Text = "Δηλώσεις";
            // 
            // grbBen
            // 
            this.grbBen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grbBen.Controls.Add(this.navigatorBen);
            this.grbBen.Controls.Add(this.gridBen);
            this.grbBen.Controls.Add(this.ckbLegalEntity);
            this.grbBen.Location = new System.Drawing.Point(3, 64);
            this.grbBen.Name = "grbBen";
            this.grbBen.Size = new System.Drawing.Size(868, 186);
            this.grbBen.TabIndex = 2;
            this.grbBen.TabStop = false;
            this.grbBen.Text = "Δικαιούχοι";
            // 
            // ckbLegalEntity
            // 
            this.ckbLegalEntity.AutoSize = true;
            this.ckbLegalEntity.Location = new System.Drawing.Point(97, 21);
            this.ckbLegalEntity.Name = "ckbLegalEntity";
            this.ckbLegalEntity.Size = new System.Drawing.Size(109, 17);
            this.ckbLegalEntity.TabIndex = 1;
            this.ckbLegalEntity.Text = "Νομικά πρόσωπα";
            this.ckbLegalEntity.UseVisualStyleBackColor = true;
            this.ckbLegalEntity.CheckedChanged += new System.EventHandler(this.ckbLegalEntity_CheckedChanged);
            // 
            // pnlA2Address
            // 
            this.pnlA2Address.BackgroundImage = global::KtimaStatement.Properties.Resources.A2;
            this.pnlA2Address.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlA2Address.Controls.Add(this.txbBenCountry);
            this.pnlA2Address.Controls.Add(this.txbBenStreet);
            this.pnlA2Address.Controls.Add(this.txbBenTk);
            this.pnlA2Address.Controls.Add(this.txbBenFax);
            this.pnlA2Address.Controls.Add(this.txbBenMobile);
            this.pnlA2Address.Controls.Add(this.txbBenPobox);
            this.pnlA2Address.Controls.Add(this.txbBenPerEn);
            this.pnlA2Address.Controls.Add(this.txbBenPhone);
            this.pnlA2Address.Controls.Add(this.txbBenEmail);
            this.pnlA2Address.Controls.Add(this.txbBenDimos);
            this.pnlA2Address.Controls.Add(this.txbBenStreetNum);
            this.pnlA2Address.Controls.Add(this.txbBenKinotita);
            this.pnlA2Address.Location = new System.Drawing.Point(3, 580);
            this.pnlA2Address.MaximumSize = new System.Drawing.Size(868, 97);
            this.pnlA2Address.MinimumSize = new System.Drawing.Size(868, 97);
            this.pnlA2Address.Name = "pnlA2Address";
            this.pnlA2Address.Size = new System.Drawing.Size(868, 97);
            this.pnlA2Address.TabIndex = 5;
            // 
            // txbBenStreet
            // 
            this.txbBenStreet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txbBenStreet.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txbBenStreet.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsBen, "street", true));
            this.txbBenStreet.Location = new System.Drawing.Point(3, 38);
            this.txbBenStreet.MaxLength = 50;
            this.txbBenStreet.Name = "txbBenStreet";
            this.txbBenStreet.Size = new System.Drawing.Size(229, 20);
            this.txbBenStreet.TabIndex = 0;
            // 
            // pnlA2LegalEntity
            // 
            this.pnlA2LegalEntity.BackgroundImage = global::KtimaStatement.Properties.Resources.A2_Legal;
            this.pnlA2LegalEntity.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pnlA2LegalEntity.Controls.Add(this.pnlPlaceHolder3_LegalEntity);
            this.pnlA2LegalEntity.Controls.Add(this.pnlPlaceHolder2_LegalEntity);
            this.pnlA2LegalEntity.Controls.Add(this.pnlPlaceHolder1_LegalEntity);
            this.pnlA2LegalEntity.Controls.Add(this.legal_entity_nameTextBox);
            this.pnlA2LegalEntity.Controls.Add(this.txbLegalEntitySeat);
            this.pnlA2LegalEntity.Controls.Add(this.cmbLegalEntity);
            this.pnlA2LegalEntity.Location = new System.Drawing.Point(877, 252);
            this.pnlA2LegalEntity.Name = "pnlA2LegalEntity";
            this.pnlA2LegalEntity.Size = new System.Drawing.Size(868, 98);
            this.pnlA2LegalEntity.TabIndex = 4;
            this.pnlA2LegalEntity.Visible = false;
            // 
            // pnlPlaceHolder3_LegalEntity
            // 
            this.pnlPlaceHolder3_LegalEntity.Location = new System.Drawing.Point(6, 75);
            this.pnlPlaceHolder3_LegalEntity.Name = "pnlPlaceHolder3_LegalEntity";
            this.pnlPlaceHolder3_LegalEntity.Size = new System.Drawing.Size(208, 21);
            this.pnlPlaceHolder3_LegalEntity.TabIndex = 3;
            // 
            // pnlPlaceHolder2_LegalEntity
            // 
            this.pnlPlaceHolder2_LegalEntity.Location = new System.Drawing.Point(489, 73);
            this.pnlPlaceHolder2_LegalEntity.Name = "pnlPlaceHolder2_LegalEntity";
            this.pnlPlaceHolder2_LegalEntity.Size = new System.Drawing.Size(366, 21);
            this.pnlPlaceHolder2_LegalEntity.TabIndex = 5;
            // 
            // pnlPlaceHolder1_LegalEntity
            // 
            this.pnlPlaceHolder1_LegalEntity.Location = new System.Drawing.Point(9, 38);
            this.pnlPlaceHolder1_LegalEntity.Name = "pnlPlaceHolder1_LegalEntity";
            this.pnlPlaceHolder1_LegalEntity.Size = new System.Drawing.Size(449, 21);
            this.pnlPlaceHolder1_LegalEntity.TabIndex = 0;
            // 
            // legal_entity_nameTextBox
            // 
            this.legal_entity_nameTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsBen, "legal_entity_name", true));
            this.legal_entity_nameTextBox.Location = new System.Drawing.Point(464, 38);
            this.legal_entity_nameTextBox.Name = "legal_entity_nameTextBox";
            this.legal_entity_nameTextBox.Size = new System.Drawing.Size(224, 20);
            this.legal_entity_nameTextBox.TabIndex = 1;
            // 
            // txbLegalEntitySeat
            // 
            this.txbLegalEntitySeat.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsBen, "legal_entity_seat", true));
            this.txbLegalEntitySeat.Location = new System.Drawing.Point(220, 74);
            this.txbLegalEntitySeat.Name = "txbLegalEntitySeat";
            this.txbLegalEntitySeat.Size = new System.Drawing.Size(208, 20);
            this.txbLegalEntitySeat.TabIndex = 4;
            // 
            // cmbLegalEntity
            // 
            this.cmbLegalEntity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLegalEntity.DropDownWidth = 260;
            this.cmbLegalEntity.FormattingEnabled = true;
            this.cmbLegalEntity.Location = new System.Drawing.Point(701, 37);
            this.cmbLegalEntity.Name = "cmbLegalEntity";
            this.cmbLegalEntity.Size = new System.Drawing.Size(154, 21);
            this.cmbLegalEntity.TabIndex = 2;
            this.cmbLegalEntity.SelectedIndexChanged += new System.EventHandler(this.cmbLegalEntity_SelectedIndexChanged);
            // 
            // timerSearchFilter
            // 
            this.timerSearchFilter.Interval = 2700;
            this.timerSearchFilter.Tick += new System.EventHandler(this.TimerSearchFilter_Tick);
            // 
            // tspMenu
            // 
            this.tspMenu.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tspMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dropDownDocuments,
            this.dropDownChoices});
            this.tspMenu.Location = new System.Drawing.Point(0, 0);
            this.tspMenu.Name = "tspMenu";
            this.tspMenu.Size = new System.Drawing.Size(930, 25);
            this.tspMenu.TabIndex = 0;
            this.tspMenu.Text = "toolStrip1";
            // 
            // dropDownDocuments
            // 
            this.dropDownDocuments.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.dropDownDocuments.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itemInvoice,
            this.itemPersonalData,
            this.itemAuthorization});
            this.dropDownDocuments.Image = ((System.Drawing.Image)(resources.GetObject("dropDownDocuments.Image")));
            this.dropDownDocuments.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.dropDownDocuments.Name = "dropDownDocuments";
            this.dropDownDocuments.Size = new System.Drawing.Size(69, 22);
            this.dropDownDocuments.Text = "Έγγραφα";
            this.dropDownDocuments.ToolTipText = "Εκτύπωση εγγράφων";
            // 
            // itemInvoice
            // 
            this.itemInvoice.Name = "itemInvoice";
            this.itemInvoice.Size = new System.Drawing.Size(193, 22);
            this.itemInvoice.Text = "Τιμολόγιο";
            this.itemInvoice.Click += new System.EventHandler(this.dropDownItem_Click);
            // 
            // itemPersonalData
            // 
            this.itemPersonalData.Name = "itemPersonalData";
            this.itemPersonalData.Size = new System.Drawing.Size(193, 22);
            this.itemPersonalData.Text = "Προσωπικά δεδομένα";
            this.itemPersonalData.ToolTipText = "Βεβαίωση προσωπικών δεδομένων";
            this.itemPersonalData.Click += new System.EventHandler(this.dropDownItem_Click);
            // 
            // itemAuthorization
            // 
            this.itemAuthorization.Name = "itemAuthorization";
            this.itemAuthorization.Size = new System.Drawing.Size(193, 22);
            this.itemAuthorization.Text = "Εξουσιοδότηση";
            this.itemAuthorization.Click += new System.EventHandler(this.dropDownItem_Click);
            // 
            // dropDownChoices
            // 
            this.dropDownChoices.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.dropDownChoices.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itemStatistics,
            this.itemManual,
            this.itemLicense,
            this.itemCheckForUpdates,
            this.itemAboutBox});
            this.dropDownChoices.Image = ((System.Drawing.Image)(resources.GetObject("dropDownChoices.Image")));
            this.dropDownChoices.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.dropDownChoices.Name = "dropDownChoices";
            this.dropDownChoices.Size = new System.Drawing.Size(67, 22);
            this.dropDownChoices.Text = "Επιλογές";
            // 
            // itemStatistics
            // 
            this.itemStatistics.Name = "itemStatistics";
            this.itemStatistics.Size = new System.Drawing.Size(197, 22);
            this.itemStatistics.Text = "Στατιστικά στοιχεία";
            this.itemStatistics.Click += new System.EventHandler(this.dropDownItem_Click);
            // 
            // itemManual
            // 
            this.itemManual.Name = "itemManual";
            this.itemManual.Size = new System.Drawing.Size(197, 22);
            this.itemManual.Text = "Εγχειρίδιο χρήσης";
            this.itemManual.Click += new System.EventHandler(this.dropDownItem_Click);
            // 
            // itemLicense
            // 
            this.itemLicense.Name = "itemLicense";
            this.itemLicense.Size = new System.Drawing.Size(197, 22);
            this.itemLicense.Text = "Άδεια χρήσης";
            this.itemLicense.Click += new System.EventHandler(this.dropDownItem_Click);
            // 
            // itemCheckForUpdates
            // 
            this.itemCheckForUpdates.Name = "itemCheckForUpdates";
            this.itemCheckForUpdates.Size = new System.Drawing.Size(197, 22);
            this.itemCheckForUpdates.Text = "Έλεγχος ενημερώσεων";
            this.itemCheckForUpdates.Click += new System.EventHandler(this.dropDownItem_Click);
            // 
            // itemAboutBox
            // 
            this.itemAboutBox.Name = "itemAboutBox";
            this.itemAboutBox.Size = new System.Drawing.Size(197, 22);
            this.itemAboutBox.Text = "Περί KtimaLog";
            this.itemAboutBox.Click += new System.EventHandler(this.dropDownItem_Click);
            // 
            // itemPasteProp
            // 
            this.itemPasteProp.Name = "itemPasteProp";
            this.itemPasteProp.Size = new System.Drawing.Size(202, 22);
            this.itemPasteProp.Text = "Επικόλληση ιδιοκτησίας";
            this.itemPasteProp.Click += new System.EventHandler(this.itemPasteProp_Click);
            // 
            // bsBen
            // 
            this.bsBen.DataSource = typeof(KtimaStatement.BEN);
            this.bsBen.CurrentChanged += new System.EventHandler(this.bsBen_CurrentChanged);
            // 
            // txbBenAfm
            // 
            this.txbBenAfm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txbBenAfm.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txbBenAfm.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsBen, "afm", true));
            this.txbBenAfm.Location = new System.Drawing.Point(1, 1);
            this.txbBenAfm.MaxLength = 9;
            this.txbBenAfm.Name = "txbBenAfm";
            this.txbBenAfm.Size = new System.Drawing.Size(361, 20);
            this.txbBenAfm.TabIndex = 0;
            this.txbBenAfm.Validating += new System.ComponentModel.CancelEventHandler(this.txbBenAfm_Validating);
            // 
            // txbBenSurname_Seat
            // 
            this.txbBenSurname_Seat.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txbBenSurname_Seat.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txbBenSurname_Seat.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsBen, "surname", true));
            this.txbBenSurname_Seat.Location = new System.Drawing.Point(1, 1);
            this.txbBenSurname_Seat.MaxLength = 250;
            this.txbBenSurname_Seat.Name = "txbBenSurname_Seat";
            this.txbBenSurname_Seat.Size = new System.Drawing.Size(783, 20);
            this.txbBenSurname_Seat.TabIndex = 0;
            // 
            // txbBenName
            // 
            this.txbBenName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txbBenName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txbBenName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsBen, "name", true));
            this.txbBenName.Location = new System.Drawing.Point(70, 113);
            this.txbBenName.MaxLength = 50;
            this.txbBenName.Name = "txbBenName";
            this.txbBenName.Size = new System.Drawing.Size(356, 20);
            this.txbBenName.TabIndex = 3;
            // 
            // txbBen_Sname
            // 
            this.txbBen_Sname.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txbBen_Sname.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txbBen_Sname.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsBen, "s_name", true));
            this.txbBen_Sname.Location = new System.Drawing.Point(613, 292);
            this.txbBen_Sname.MaxLength = 50;
            this.txbBen_Sname.Name = "txbBen_Sname";
            this.txbBen_Sname.Size = new System.Drawing.Size(243, 20);
            this.txbBen_Sname.TabIndex = 16;
            // 
            // txbBen_Ssurname
            // 
            this.txbBen_Ssurname.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txbBen_Ssurname.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txbBen_Ssurname.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsBen, "s_surname", true));
            this.txbBen_Ssurname.Location = new System.Drawing.Point(117, 292);
            this.txbBen_Ssurname.MaxLength = 250;
            this.txbBen_Ssurname.Name = "txbBen_Ssurname";
            this.txbBen_Ssurname.Size = new System.Drawing.Size(386, 20);
            this.txbBen_Ssurname.TabIndex = 15;
            // 
            // txbBen_Mname
            // 
            this.txbBen_Mname.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txbBen_Mname.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txbBen_Mname.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsBen, "m_name", true));
            this.txbBen_Mname.Location = new System.Drawing.Point(612, 255);
            this.txbBen_Mname.MaxLength = 50;
            this.txbBen_Mname.Name = "txbBen_Mname";
            this.txbBen_Mname.Size = new System.Drawing.Size(243, 20);
            this.txbBen_Mname.TabIndex = 14;
            // 
            // txbBen_Msurname
            // 
            this.txbBen_Msurname.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txbBen_Msurname.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txbBen_Msurname.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsBen, "m_surname", true));
            this.txbBen_Msurname.Location = new System.Drawing.Point(118, 255);
            this.txbBen_Msurname.MaxLength = 250;
            this.txbBen_Msurname.Name = "txbBen_Msurname";
            this.txbBen_Msurname.Size = new System.Drawing.Size(386, 20);
            this.txbBen_Msurname.TabIndex = 13;
            // 
            // txbBen_Fname
            // 
            this.txbBen_Fname.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txbBen_Fname.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txbBen_Fname.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsBen, "f_name", true));
            this.txbBen_Fname.Location = new System.Drawing.Point(612, 220);
            this.txbBen_Fname.MaxLength = 50;
            this.txbBen_Fname.Name = "txbBen_Fname";
            this.txbBen_Fname.Size = new System.Drawing.Size(243, 20);
            this.txbBen_Fname.TabIndex = 12;
            // 
            // txbBen_Fsurname
            // 
            this.txbBen_Fsurname.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txbBen_Fsurname.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txbBen_Fsurname.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsBen, "f_surname", true));
            this.txbBen_Fsurname.Location = new System.Drawing.Point(117, 220);
            this.txbBen_Fsurname.MaxLength = 250;
            this.txbBen_Fsurname.Name = "txbBen_Fsurname";
            this.txbBen_Fsurname.Size = new System.Drawing.Size(386, 20);
            this.txbBen_Fsurname.TabIndex = 11;
            // 
            // txbBenBirthplace
            // 
            this.txbBenBirthplace.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txbBenBirthplace.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txbBenBirthplace.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsBen, "birth_place", true));
            this.txbBenBirthplace.Location = new System.Drawing.Point(8, 153);
            this.txbBenBirthplace.MaxLength = 50;
            this.txbBenBirthplace.Name = "txbBenBirthplace";
            this.txbBenBirthplace.Size = new System.Drawing.Size(270, 20);
            this.txbBenBirthplace.TabIndex = 5;
            // 
            // txbBenCountry
            // 
            this.txbBenCountry.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txbBenCountry.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txbBenCountry.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsBen, "country", true));
            this.txbBenCountry.Location = new System.Drawing.Point(161, 74);
            this.txbBenCountry.MaxLength = 50;
            this.txbBenCountry.Name = "txbBenCountry";
            this.txbBenCountry.Size = new System.Drawing.Size(99, 20);
            this.txbBenCountry.TabIndex = 7;
            // 
            // txbBenTk
            // 
            this.txbBenTk.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txbBenTk.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txbBenTk.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsBen, "tk", true));
            this.txbBenTk.Location = new System.Drawing.Point(731, 38);
            this.txbBenTk.MaxLength = 11;
            this.txbBenTk.Name = "txbBenTk";
            this.txbBenTk.Size = new System.Drawing.Size(64, 20);
            this.txbBenTk.TabIndex = 4;
            // 
            // txbBenFax
            // 
            this.txbBenFax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txbBenFax.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txbBenFax.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsBen, "fax", true));
            this.txbBenFax.Location = new System.Drawing.Point(735, 74);
            this.txbBenFax.MaxLength = 50;
            this.txbBenFax.Name = "txbBenFax";
            this.txbBenFax.Size = new System.Drawing.Size(124, 20);
            this.txbBenFax.TabIndex = 11;
            // 
            // txbBenMobile
            // 
            this.txbBenMobile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txbBenMobile.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txbBenMobile.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsBen, "mobile_phone", true));
            this.txbBenMobile.Location = new System.Drawing.Point(427, 74);
            this.txbBenMobile.MaxLength = 50;
            this.txbBenMobile.Name = "txbBenMobile";
            this.txbBenMobile.Size = new System.Drawing.Size(136, 20);
            this.txbBenMobile.TabIndex = 9;
            // 
            // txbBenPobox
            // 
            this.txbBenPobox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txbBenPobox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txbBenPobox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsBen, "pobox", true));
            this.txbBenPobox.Location = new System.Drawing.Point(803, 38);
            this.txbBenPobox.MaxLength = 50;
            this.txbBenPobox.Name = "txbBenPobox";
            this.txbBenPobox.Size = new System.Drawing.Size(54, 20);
            this.txbBenPobox.TabIndex = 5;
            // 
            // txbBenPerEn
            // 
            this.txbBenPerEn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txbBenPerEn.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txbBenPerEn.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsBen, "perif_en", true));
            this.txbBenPerEn.Location = new System.Drawing.Point(5, 74);
            this.txbBenPerEn.MaxLength = 100;
            this.txbBenPerEn.Name = "txbBenPerEn";
            this.txbBenPerEn.Size = new System.Drawing.Size(149, 20);
            this.txbBenPerEn.TabIndex = 6;
            // 
            // txbBenPhone
            // 
            this.txbBenPhone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txbBenPhone.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txbBenPhone.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsBen, "phone", true));
            this.txbBenPhone.Location = new System.Drawing.Point(266, 74);
            this.txbBenPhone.MaxLength = 50;
            this.txbBenPhone.Name = "txbBenPhone";
            this.txbBenPhone.Size = new System.Drawing.Size(147, 20);
            this.txbBenPhone.TabIndex = 8;
            // 
            // txbBenDimos
            // 
            this.txbBenDimos.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txbBenDimos.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txbBenDimos.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsBen, "dimos", true));
            this.txbBenDimos.Location = new System.Drawing.Point(498, 38);
            this.txbBenDimos.MaxLength = 100;
            this.txbBenDimos.Name = "txbBenDimos";
            this.txbBenDimos.Size = new System.Drawing.Size(224, 20);
            this.txbBenDimos.TabIndex = 3;
            // 
            // txbBenKinotita
            // 
            this.txbBenKinotita.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txbBenKinotita.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txbBenKinotita.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsBen, "kinotita", true));
            this.txbBenKinotita.Location = new System.Drawing.Point(307, 38);
            this.txbBenKinotita.MaxLength = 100;
            this.txbBenKinotita.Name = "txbBenKinotita";
            this.txbBenKinotita.Size = new System.Drawing.Size(186, 20);
            this.txbBenKinotita.TabIndex = 2;
            // 
            // txbStatementDate
            // 
            this.txbStatementDate.DataPropertyName = "Date";
            this.txbStatementDate.HeaderText = "Ημερομηνία";
            this.txbStatementDate.MaxInputLength = 10;
            this.txbStatementDate.Name = "txbStatementDate";
            this.txbStatementDate.ReadOnly = true;
            // 
            // bsStatement
            // 
            this.bsStatement.DataSource = typeof(KtimaStatement.STATEMENT);
            // 
            // isexoterikouDataGridViewCheckBoxColumn
            // 
            this.isexoterikouDataGridViewCheckBoxColumn.DataPropertyName = "is_exoterikou";
            this.isexoterikouDataGridViewCheckBoxColumn.HeaderText = "Κάτοικος εξωτερικού";
            this.isexoterikouDataGridViewCheckBoxColumn.Name = "isexoterikouDataGridViewCheckBoxColumn";
            // 
            // streetDataGridViewTextBoxColumn
            // 
            this.streetDataGridViewTextBoxColumn.DataPropertyName = "street";
            this.streetDataGridViewTextBoxColumn.HeaderText = "Οδός";
            this.streetDataGridViewTextBoxColumn.Name = "streetDataGridViewTextBoxColumn";
            // 
            // streetnumDataGridViewTextBoxColumn
            // 
            this.streetnumDataGridViewTextBoxColumn.DataPropertyName = "street_num";
            this.streetnumDataGridViewTextBoxColumn.HeaderText = "Αριθμός κατοικίας";
            this.streetnumDataGridViewTextBoxColumn.Name = "streetnumDataGridViewTextBoxColumn";
            // 
            // kinotitaDataGridViewTextBoxColumn
            // 
            this.kinotitaDataGridViewTextBoxColumn.DataPropertyName = "kinotita";
            this.kinotitaDataGridViewTextBoxColumn.HeaderText = "Κοινότητα";
            this.kinotitaDataGridViewTextBoxColumn.Name = "kinotitaDataGridViewTextBoxColumn";
            // 
            // dimosDataGridViewTextBoxColumn
            // 
            this.dimosDataGridViewTextBoxColumn.DataPropertyName = "dimos";
            this.dimosDataGridViewTextBoxColumn.HeaderText = "Δήμος";
            this.dimosDataGridViewTextBoxColumn.Name = "dimosDataGridViewTextBoxColumn";
            // 
            // tkDataGridViewTextBoxColumn
            // 
            this.tkDataGridViewTextBoxColumn.DataPropertyName = "tk";
            this.tkDataGridViewTextBoxColumn.HeaderText = "Τ.Κ";
            this.tkDataGridViewTextBoxColumn.Name = "tkDataGridViewTextBoxColumn";
            // 
            // poboxDataGridViewTextBoxColumn
            // 
            this.poboxDataGridViewTextBoxColumn.DataPropertyName = "pobox";
            this.poboxDataGridViewTextBoxColumn.HeaderText = "Τ.Θ";
            this.poboxDataGridViewTextBoxColumn.Name = "poboxDataGridViewTextBoxColumn";
            // 
            // perifenDataGridViewTextBoxColumn
            // 
            this.perifenDataGridViewTextBoxColumn.DataPropertyName = "perif_en";
            this.perifenDataGridViewTextBoxColumn.HeaderText = "Περιφερειακή ενότητα";
            this.perifenDataGridViewTextBoxColumn.Name = "perifenDataGridViewTextBoxColumn";
            // 
            // countryDataGridViewTextBoxColumn
            // 
            this.countryDataGridViewTextBoxColumn.DataPropertyName = "country";
            this.countryDataGridViewTextBoxColumn.HeaderText = "Χώρα";
            this.countryDataGridViewTextBoxColumn.Name = "countryDataGridViewTextBoxColumn";
            // 
            // phoneDataGridViewTextBoxColumn
            // 
            this.phoneDataGridViewTextBoxColumn.DataPropertyName = "phone";
            this.phoneDataGridViewTextBoxColumn.HeaderText = "Τηλέφωνο";
            this.phoneDataGridViewTextBoxColumn.Name = "phoneDataGridViewTextBoxColumn";
            // 
            // mobilephoneDataGridViewTextBoxColumn
            // 
            this.mobilephoneDataGridViewTextBoxColumn.DataPropertyName = "mobile_phone";
            this.mobilephoneDataGridViewTextBoxColumn.HeaderText = "Κινητό";
            this.mobilephoneDataGridViewTextBoxColumn.Name = "mobilephoneDataGridViewTextBoxColumn";
            // 
            // emailDataGridViewTextBoxColumn
            // 
            this.emailDataGridViewTextBoxColumn.DataPropertyName = "email";
            this.emailDataGridViewTextBoxColumn.HeaderText = "e-mail";
            this.emailDataGridViewTextBoxColumn.Name = "emailDataGridViewTextBoxColumn";
            // 
            // faxDataGridViewTextBoxColumn
            // 
            this.faxDataGridViewTextBoxColumn.DataPropertyName = "fax";
            this.faxDataGridViewTextBoxColumn.HeaderText = "fax";
            this.faxDataGridViewTextBoxColumn.Name = "faxDataGridViewTextBoxColumn";
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(930, 834);
            this.Controls.Add(this.pnlA2LegalEntity);
            this.Controls.Add(this.pnlA1PhysicalEntity);
            this.Controls.Add(this.pnlA2Address);
            this.Controls.Add(this.tspMenu);
            this.Controls.Add(this.grbStatementGrid);
            this.Controls.Add(this.grbBen);
            this.Controls.Add(this.grbSearch);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(946, 872);
            this.Name = "frmMain";
            this.Text = "Δικαιούχοι - Δηλώσεις";
            this.Shown += new System.EventHandler(this.frmMain_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.gridBen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridStatement)).EndInit();
            this.pnlA1PhysicalEntity.ResumeLayout(false);
            this.pnlA1PhysicalEntity.PerformLayout();
            this.pnlPlaceHolder3_PhysicalEntity.ResumeLayout(false);
            this.pnlPlaceHolder3_PhysicalEntity.PerformLayout();
            this.pnlPlaceHolder2_PhysicalEntity.ResumeLayout(false);
            this.pnlPlaceHolder2_PhysicalEntity.PerformLayout();
            this.pnlPlaceHolder1_PhysicalEntity.ResumeLayout(false);
            this.pnlPlaceHolder1_PhysicalEntity.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navigatorBen)).EndInit();
            this.navigatorBen.ResumeLayout(false);
            this.navigatorBen.PerformLayout();
            this.cmsStatement.ResumeLayout(false);
            this.cmsBen.ResumeLayout(false);
            this.grbSearch.ResumeLayout(false);
            this.grbSearch.PerformLayout();
            this.grbStatementGrid.ResumeLayout(false);
            this.grbBen.ResumeLayout(false);
            this.grbBen.PerformLayout();
            this.pnlA2Address.ResumeLayout(false);
            this.pnlA2Address.PerformLayout();
            this.pnlA2LegalEntity.ResumeLayout(false);
            this.pnlA2LegalEntity.PerformLayout();
            this.tspMenu.ResumeLayout(false);
            this.tspMenu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsBen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsStatement)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.BindingSource bsBen;
        private System.Windows.Forms.Panel pnlA1PhysicalEntity;
        private System.Windows.Forms.TextBox txbBenIdNum;
        private System.Windows.Forms.TextBox txbBenIdDate;
        private System.Windows.Forms.TextBox txbBenIdIssuer;
        private System.Windows.Forms.TextBox txbBenStreetNum;
        private System.Windows.Forms.CheckBox ckbBenIsMinor;
        private System.Windows.Forms.TextBox txbBenEmail;
        private System.Windows.Forms.RadioButton rdbBenIsExoterikou;
        private System.Windows.Forms.RadioButton rdbBenIsEsoterikou;
        private System.Windows.Controls.DigitBox txbBenAfm;
        private System.Windows.Controls.DigitBox txbBenTk;
        private System.Windows.Controls.DigitBox txbBenPobox;
        private System.Windows.Controls.DigitBox txbBenFax;
        private System.Windows.Controls.DigitBox txbBenMobile;
        private System.Windows.Controls.DigitBox txbBenPhone;
        private System.Windows.Controls.AlphaBox txbBenSurname_Seat;
        private System.Windows.Controls.AlphaBox txbBenName;
        private System.Windows.Controls.AlphaBox txbBen_Ssurname;
        private System.Windows.Controls.AlphaBox txbBen_Mname;
        private System.Windows.Controls.AlphaBox txbBen_Msurname;
        private System.Windows.Controls.AlphaBox txbBen_Fname;
        private System.Windows.Controls.AlphaBox txbBen_Fsurname;
        private System.Windows.Controls.AlphaBox txbBenBirthplace;
        private System.Windows.Controls.AlphaBox txbBen_Sname;
        private System.Windows.Controls.AlphaBox txbBenDimos;
        private System.Windows.Controls.AlphaBox txbBenKinotita;
        private System.Windows.Forms.TextBox txbBenStreet;
        private System.Windows.Controls.AlphaBox txbBenCountry;
        private System.Windows.Controls.AlphaBox txbBenPerEn;
        private System.Windows.Forms.DataGridView gridBen;
        private System.Windows.Forms.Button btnCreateStatement;
        private System.Windows.Forms.ComboBox cmbSearchField;
        private System.Windows.Forms.TextBox txbSearchText;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.BindingSource bsStatement;
        private System.Windows.Forms.DataGridView gridStatement;
        private System.Windows.Forms.TextBox txbBenBirthDate;
        private System.Windows.Forms.ToolTip toolTipMain;
        private System.Windows.Forms.BindingNavigator navigatorBen;
        private System.Windows.Forms.ToolStripButton itemAddBen;
        private System.Windows.Forms.ToolStripButton itemDeleteBen;
        private System.Windows.Forms.ToolStripButton itemSaveBen;
        private System.Windows.Forms.Button btnDeleteStatement;
        private System.Windows.Forms.ContextMenuStrip cmsStatement;
        private System.Windows.Forms.ToolStripMenuItem itemCopyStatement;
        private System.Windows.Forms.ContextMenuStrip cmsBen;
        private System.Windows.Forms.ToolStripMenuItem itemPasteStatement;
        private System.Windows.Forms.GroupBox grbSearch;
        private System.Windows.Forms.GroupBox grbStatementGrid;
        private System.Windows.Forms.GroupBox grbBen;
        private System.Windows.Forms.CheckBox ckbLegalEntity;
        private System.Windows.Forms.Panel pnlA2Address;
        private System.Windows.Forms.Panel pnlA2LegalEntity;
        private System.Windows.Forms.TextBox txbLegalEntitySeat;
        private System.Windows.Forms.TextBox legal_entity_nameTextBox;
        private System.Windows.Forms.ComboBox cmbLegalEntity;
        private System.Windows.Forms.DataGridViewTextBoxColumn surname;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLegalEntitySeat;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLegalEntityName;
        private System.Windows.Forms.DataGridViewTextBoxColumn name;
        private System.Windows.Forms.DataGridViewTextBoxColumn afm;
        private System.Windows.Forms.DataGridViewTextBoxColumn birth_place;
        private System.Windows.Forms.DataGridViewTextBoxColumn txbBenBirthDateGrid;
        private System.Windows.Forms.DataGridViewCheckBoxColumn isminor;
        private System.Windows.Forms.DataGridViewTextBoxColumn idnum;
        private System.Windows.Forms.DataGridViewTextBoxColumn idissuer;
        private System.Windows.Forms.DataGridViewTextBoxColumn iddate;
        private System.Windows.Forms.DataGridViewTextBoxColumn fsurname;
        private System.Windows.Forms.DataGridViewTextBoxColumn fname;
        private System.Windows.Forms.DataGridViewTextBoxColumn msurname;
        private System.Windows.Forms.DataGridViewTextBoxColumn mname;
        private System.Windows.Forms.DataGridViewTextBoxColumn ssurname;
        private System.Windows.Forms.DataGridViewTextBoxColumn sname;
        private System.Windows.Forms.DataGridViewCheckBoxColumn isexoterikouDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn streetDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn streetnumDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn kinotitaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dimosDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn tkDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn poboxDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn perifenDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn countryDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn phoneDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn mobilephoneDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn emailDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn faxDataGridViewTextBoxColumn;
        private System.Windows.Forms.Panel pnlPlaceHolder3_PhysicalEntity;
        private System.Windows.Forms.Panel pnlPlaceHolder2_PhysicalEntity;
        private System.Windows.Forms.Panel pnlPlaceHolder1_PhysicalEntity;
        private System.Windows.Forms.Panel pnlPlaceHolder3_LegalEntity;
        private System.Windows.Forms.Panel pnlPlaceHolder2_LegalEntity;
        private System.Windows.Forms.Panel pnlPlaceHolder1_LegalEntity;
        private System.Windows.Forms.Timer timerSearchFilter;
        private System.Windows.Forms.ToolStrip tspMenu;
        private System.Windows.Forms.ToolStripDropDownButton dropDownDocuments;
        private System.Windows.Forms.ToolStripMenuItem itemInvoice;
        private System.Windows.Forms.ToolStripMenuItem itemPersonalData;
        private System.Windows.Forms.ToolStripMenuItem itemAuthorization;
        private System.Windows.Forms.ToolStripDropDownButton dropDownChoices;
        private System.Windows.Forms.ToolStripMenuItem itemStatistics;
        private System.Windows.Forms.ToolStripMenuItem itemManual;
        private System.Windows.Forms.ToolStripMenuItem itemLicense;
        private System.Windows.Forms.ToolStripMenuItem itemCheckForUpdates;
        private System.Windows.Forms.DataGridViewTextBoxColumn txbStatementDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn dimos;
        private System.Windows.Forms.DataGridViewTextBoxColumn dim_en;
        private System.Windows.Forms.DataGridViewTextBoxColumn kinotita;
        private System.Windows.Forms.DataGridViewTextBoxColumn place;
        private System.Windows.Forms.DataGridViewTextBoxColumn periferia;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDocumentFormat;
        private System.Windows.Forms.DataGridViewLinkColumn colNbrOfRights;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colCompleted;
        private System.Windows.Forms.ToolStripMenuItem itemAboutBox;
        private System.Windows.Forms.ToolStripMenuItem itemChangeDocType;
        private System.Windows.Forms.ToolStripMenuItem itemPasteProp;
    }
}
