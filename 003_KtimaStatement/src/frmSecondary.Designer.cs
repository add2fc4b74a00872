namespace KtimaStatement
{
    partial class frmSecondary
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSecondary));
            this.tbpContactInfo = new System.Windows.Forms.TabPage();
            this.btnSuggest = new System.Windows.Forms.Button();
            this.pnlRightsLabel = new System.Windows.Forms.Panel();
            this.lblRights = new System.Windows.Forms.Label();
            this.bsStatement = new System.Windows.Forms.BindingSource(this.components);
            this.pnlDocsLabel = new System.Windows.Forms.Panel();
            this.txbNumberOfDocs = new System.Windows.Forms.TextBox();
            this.navigatorDelegate = new System.Windows.Forms.BindingNavigator(this.components);
            this.lblNavigatorDelegate = new System.Windows.Forms.ToolStripLabel();
            this.itemAddDelegate = new System.Windows.Forms.ToolStripButton();
            this.itemDeleteDelegate = new System.Windows.Forms.ToolStripButton();
            this.gridDelegate = new System.Windows.Forms.DataGridView();
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bsDelegate = new System.Windows.Forms.BindingSource(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.pnlContact = new System.Windows.Forms.Panel();
            this.txbContactSurname = new System.Windows.Controls.AlphaBox();
            this.bsContact = new System.Windows.Forms.BindingSource(this.components);
            this.txbContactName = new System.Windows.Controls.AlphaBox();
            this.txbContact_Fname = new System.Windows.Controls.AlphaBox();
            this.txbContactFax = new System.Windows.Controls.DigitBox();
            this.txbContactStreet = new System.Windows.Forms.TextBox();
            this.txbContactEmail = new System.Windows.Forms.TextBox();
            this.txbContactStreetNum = new System.Windows.Forms.TextBox();
            this.txbContactMobile = new System.Windows.Controls.DigitBox();
            this.txbContactKinotita = new System.Windows.Controls.AlphaBox();
            this.txbContactPhone = new System.Windows.Controls.DigitBox();
            this.txbContactInfoDimos = new System.Windows.Controls.AlphaBox();
            this.txbContactCountry = new System.Windows.Controls.AlphaBox();
            this.txbContactTk = new System.Windows.Controls.DigitBox();
            this.txbContactPerEn = new System.Windows.Controls.AlphaBox();
            this.txbContactPobox = new System.Windows.Controls.DigitBox();
            this.rdbContactDown = new System.Windows.Forms.RadioButton();
            this.rdbContactUp = new System.Windows.Forms.RadioButton();
            this.txbEmailAlt = new System.Windows.Forms.TextBox();
            this.tbpOTA = new System.Windows.Forms.TabPage();
            this.navigatorScannedDocFilePath = new System.Windows.Forms.BindingNavigator(this.components);
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.itemAddScannedFilePath = new System.Windows.Forms.ToolStripButton();
            this.itemDeleteScannedDocFilePath = new System.Windows.Forms.ToolStripButton();
            this.gridScannedDoc = new System.Windows.Forms.DataGridView();
            this.colScannedDocFilepath = new System.Windows.Forms.DataGridViewLinkColumn();
            this.colScannedDocType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.bsScannedDocFilePath = new System.Windows.Forms.BindingSource(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.lsvDimoi = new System.Windows.Forms.ListView();
            this.cmbKinotites = new System.Windows.Forms.ComboBox();
            this.lblDimEnot = new System.Windows.Forms.Label();
            this.lblKinot = new System.Windows.Forms.Label();
            this.cmbPeriferia = new System.Windows.Forms.ComboBox();
            this.cmbPerEnot = new System.Windows.Forms.ComboBox();
            this.lblPerifEnot = new System.Windows.Forms.Label();
            this.lblPeriferia = new System.Windows.Forms.Label();
            this.tabHeadControl = new System.Windows.Forms.TabControl();
            this.toolTipSecondary = new System.Windows.Forms.ToolTip(this.components);
            this.btnPrintStatement = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnDeleteProp = new System.Windows.Forms.Button();
            this.btnCopyProp = new System.Windows.Forms.Button();
            this.btnAddNewProp = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.lbl1 = new System.Windows.Forms.Label();
            this.bsLutScannedDocType = new System.Windows.Forms.BindingSource(this.components);
            this.cmsPropTabPage = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.itemCopyProp = new System.Windows.Forms.ToolStripMenuItem();
            this.tbpContactInfo.SuspendLayout();
            this.pnlRightsLabel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsStatement)).BeginInit();
            this.pnlDocsLabel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navigatorDelegate)).BeginInit();
            this.navigatorDelegate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDelegate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDelegate)).BeginInit();
            this.panel2.SuspendLayout();
            this.pnlContact.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsContact)).BeginInit();
            this.tbpOTA.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navigatorScannedDocFilePath)).BeginInit();
            this.navigatorScannedDocFilePath.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridScannedDoc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsScannedDocFilePath)).BeginInit();
            this.panel1.SuspendLayout();
            this.tabHeadControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsLutScannedDocType)).BeginInit();
            this.cmsPropTabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbpContactInfo
            // 
            this.tbpContactInfo.AutoScroll = true;
            this.tbpContactInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbpContactInfo.Controls.Add(this.btnSuggest);
            this.tbpContactInfo.Controls.Add(this.pnlRightsLabel);
            this.tbpContactInfo.Controls.Add(this.pnlDocsLabel);
            this.tbpContactInfo.Controls.Add(this.navigatorDelegate);
            this.tbpContactInfo.Controls.Add(this.gridDelegate);
            this.tbpContactInfo.Controls.Add(this.panel2);
            this.tbpContactInfo.Location = new System.Drawing.Point(4, 22);
            this.tbpContactInfo.Name = "tbpContactInfo";
            this.tbpContactInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tbpContactInfo.Size = new System.Drawing.Size(961, 881);
            this.tbpContactInfo.TabIndex = 1;
            this.tbpContactInfo.Text = "Λοιπά στοιχεία επικοινωνίας";
            this.tbpContactInfo.UseVisualStyleBackColor = true;
            // 
            // btnSuggest
            // 
            this.btnSuggest.Location = new System.Drawing.Point(213, 47);
            this.btnSuggest.Name = "btnSuggest";
            this.btnSuggest.Size = new System.Drawing.Size(120, 36);
            this.btnSuggest.TabIndex = 98;
            this.btnSuggest.Text = "Προτεινόμενος αριθμός";
            this.btnSuggest.UseVisualStyleBackColor = true;
            this.btnSuggest.Click += new System.EventHandler(this.btnSuggest_Click);
            // 
            // pnlRightsLabel
            // 
            this.pnlRightsLabel.BackgroundImage = global::KtimaStatement.Properties.Resources.pnlA3_1;
            this.pnlRightsLabel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pnlRightsLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlRightsLabel.Controls.Add(this.lblRights);
            this.pnlRightsLabel.Location = new System.Drawing.Point(339, 3);
            this.pnlRightsLabel.Name = "pnlRightsLabel";
            this.pnlRightsLabel.Size = new System.Drawing.Size(528, 35);
            this.pnlRightsLabel.TabIndex = 9;
            // 
            // lblRights
            // 
            this.lblRights.AutoSize = true;
            this.lblRights.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsStatement, "LabelRights", true));
            this.lblRights.Location = new System.Drawing.Point(413, 11);
            this.lblRights.Name = "lblRights";
            this.lblRights.Size = new System.Drawing.Size(47, 13);
            this.lblRights.TabIndex = 0;
            this.lblRights.Text = "# Rights";
            // 
            // pnlDocsLabel
            // 
            this.pnlDocsLabel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlDocsLabel.BackgroundImage")));
            this.pnlDocsLabel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pnlDocsLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlDocsLabel.Controls.Add(this.txbNumberOfDocs);
            this.pnlDocsLabel.Location = new System.Drawing.Point(340, 47);
            this.pnlDocsLabel.Name = "pnlDocsLabel";
            this.pnlDocsLabel.Size = new System.Drawing.Size(527, 36);
            this.pnlDocsLabel.TabIndex = 10;
            // 
            // txbNumberOfDocs
            // 
            this.txbNumberOfDocs.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsStatement, "LabelTotalDocs", true));
            this.txbNumberOfDocs.Location = new System.Drawing.Point(415, 8);
            this.txbNumberOfDocs.MaxLength = 3;
            this.txbNumberOfDocs.Name = "txbNumberOfDocs";
            this.txbNumberOfDocs.Size = new System.Drawing.Size(26, 20);
            this.txbNumberOfDocs.TabIndex = 0;
            this.txbNumberOfDocs.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbNumberOfDocs_KeyPress);
            // 
            // navigatorDelegate
            // 
            this.navigatorDelegate.AddNewItem = null;
            this.navigatorDelegate.CountItem = null;
            this.navigatorDelegate.DeleteItem = null;
            this.navigatorDelegate.Dock = System.Windows.Forms.DockStyle.None;
            this.navigatorDelegate.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.navigatorDelegate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblNavigatorDelegate,
            this.itemAddDelegate,
            this.itemDeleteDelegate});
            this.navigatorDelegate.Location = new System.Drawing.Point(3, 58);
            this.navigatorDelegate.MoveFirstItem = null;
            this.navigatorDelegate.MoveLastItem = null;
            this.navigatorDelegate.MoveNextItem = null;
            this.navigatorDelegate.MovePreviousItem = null;
            this.navigatorDelegate.Name = "navigatorDelegate";
            this.navigatorDelegate.PositionItem = null;
            this.navigatorDelegate.Size = new System.Drawing.Size(132, 25);
            this.navigatorDelegate.TabIndex = 0;
            this.navigatorDelegate.Text = "bindingNavigator1";
            // 
            // lblNavigatorDelegate
            // 
            this.lblNavigatorDelegate.Name = "lblNavigatorDelegate";
            this.lblNavigatorDelegate.Size = new System.Drawing.Size(83, 22);
            this.lblNavigatorDelegate.Text = "Πληρεξούσιος";
            // 
            // itemAddDelegate
            // 
            this.itemAddDelegate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.itemAddDelegate.Image = ((System.Drawing.Image)(resources.GetObject("itemAddDelegate.Image")));
            this.itemAddDelegate.Name = "itemAddDelegate";
            this.itemAddDelegate.RightToLeftAutoMirrorImage = true;
            this.itemAddDelegate.Size = new System.Drawing.Size(23, 22);
            this.itemAddDelegate.Text = "Add new";
            this.itemAddDelegate.ToolTipText = "Προσθήκη πληρεξούσιου/αντιπροσώπου";
            this.itemAddDelegate.Click += new System.EventHandler(this.ItemAddDelegate_Click);
            // 
            // itemDeleteDelegate
            // 
            this.itemDeleteDelegate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.itemDeleteDelegate.Image = ((System.Drawing.Image)(resources.GetObject("itemDeleteDelegate.Image")));
            this.itemDeleteDelegate.Name = "itemDeleteDelegate";
            this.itemDeleteDelegate.RightToLeftAutoMirrorImage = true;
            this.itemDeleteDelegate.Size = new System.Drawing.Size(23, 22);
            this.itemDeleteDelegate.Text = "Delete";
            this.itemDeleteDelegate.ToolTipText = "Διαγραφή πληρεξούσιου/αντιπροσώπου";
            this.itemDeleteDelegate.Click += new System.EventHandler(this.ItemDeleteDelegate_Click);
            // 
            // gridDelegate
            // 
            this.gridDelegate.AllowUserToAddRows = false;
            this.gridDelegate.AllowUserToDeleteRows = false;
            this.gridDelegate.AllowUserToResizeRows = false;
            this.gridDelegate.AutoGenerateColumns = false;
            this.gridDelegate.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridDelegate.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewCheckBoxColumn1,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4,
            this.dataGridViewTextBoxColumn6,
            this.dataGridViewTextBoxColumn5});
            this.gridDelegate.DataSource = this.bsDelegate;
            this.gridDelegate.Location = new System.Drawing.Point(3, 89);
            this.gridDelegate.Name = "gridDelegate";
            this.gridDelegate.Size = new System.Drawing.Size(865, 154);
            this.gridDelegate.TabIndex = 1;
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.DataPropertyName = "DelegateTypeText";
            this.dataGridViewCheckBoxColumn1.HeaderText = "Πληρεξούσιος";
            this.dataGridViewCheckBoxColumn1.Items.AddRange(new object[] {
            "Πληρεξούσιος",
            "Νόμιμος Αντιπρόσωπος"});
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            this.dataGridViewCheckBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "surname";
            this.dataGridViewTextBoxColumn3.HeaderText = "Επίθετο";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "name";
            this.dataGridViewTextBoxColumn4.HeaderText = "Όνομα";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.DataPropertyName = "f_surname";
            this.dataGridViewTextBoxColumn6.HeaderText = "Επώνυμο πατρός";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.DataPropertyName = "f_name";
            this.dataGridViewTextBoxColumn5.HeaderText = "Όνομα πατρός";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            // 
            // bsDelegate
            // 
            this.bsDelegate.AllowNew = true;
            this.bsDelegate.DataSource = typeof(KtimaStatement.DELEGATE);
            // 
            // panel2
            // 
            this.panel2.BackgroundImage = global::KtimaStatement.Properties.Resources.A3;
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.pnlContact);
            this.panel2.Controls.Add(this.rdbContactDown);
            this.panel2.Controls.Add(this.rdbContactUp);
            this.panel2.Controls.Add(this.txbEmailAlt);
            this.panel2.Location = new System.Drawing.Point(3, 268);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(863, 232);
            this.panel2.TabIndex = 97;
            // 
            // pnlContact
            // 
            this.pnlContact.Controls.Add(this.txbContactSurname);
            this.pnlContact.Controls.Add(this.txbContactName);
            this.pnlContact.Controls.Add(this.txbContact_Fname);
            this.pnlContact.Controls.Add(this.txbContactFax);
            this.pnlContact.Controls.Add(this.txbContactStreet);
            this.pnlContact.Controls.Add(this.txbContactEmail);
            this.pnlContact.Controls.Add(this.txbContactStreetNum);
            this.pnlContact.Controls.Add(this.txbContactMobile);
            this.pnlContact.Controls.Add(this.txbContactKinotita);
            this.pnlContact.Controls.Add(this.txbContactPhone);
            this.pnlContact.Controls.Add(this.txbContactInfoDimos);
            this.pnlContact.Controls.Add(this.txbContactCountry);
            this.pnlContact.Controls.Add(this.txbContactTk);
            this.pnlContact.Controls.Add(this.txbContactPerEn);
            this.pnlContact.Controls.Add(this.txbContactPobox);
            this.pnlContact.Location = new System.Drawing.Point(3, 127);
            this.pnlContact.Name = "pnlContact";
            this.pnlContact.Size = new System.Drawing.Size(862, 100);
            this.pnlContact.TabIndex = 99;
            // 
            // txbContactSurname
            // 
            this.txbContactSurname.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txbContactSurname.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txbContactSurname.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsContact, "surname", true));
            this.txbContactSurname.Location = new System.Drawing.Point(3, 0);
            this.txbContactSurname.MaxLength = 250;
            this.txbContactSurname.Name = "txbContactSurname";
            this.txbContactSurname.Size = new System.Drawing.Size(318, 20);
            this.txbContactSurname.TabIndex = 0;
            // 
            // bsContact
            // 
            this.bsContact.DataSource = typeof(KtimaStatement.CONTACT_INFO);
            // 
            // txbContactName
            // 
            this.txbContactName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txbContactName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txbContactName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsContact, "name", true));
            this.txbContactName.Location = new System.Drawing.Point(327, 0);
            this.txbContactName.MaxLength = 50;
            this.txbContactName.Name = "txbContactName";
            this.txbContactName.Size = new System.Drawing.Size(303, 20);
            this.txbContactName.TabIndex = 1;
            // 
            // txbContact_Fname
            // 
            this.txbContact_Fname.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txbContact_Fname.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txbContact_Fname.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsContact, "f_name", true));
            this.txbContact_Fname.Location = new System.Drawing.Point(636, 0);
            this.txbContact_Fname.MaxLength = 50;
            this.txbContact_Fname.Name = "txbContact_Fname";
            this.txbContact_Fname.Size = new System.Drawing.Size(219, 20);
            this.txbContact_Fname.TabIndex = 2;
            // 
            // txbContactFax
            // 
            this.txbContactFax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txbContactFax.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsContact, "fax", true));
            this.txbContactFax.Location = new System.Drawing.Point(755, 73);
            this.txbContactFax.MaxLength = 11;
            this.txbContactFax.Name = "txbContactFax";
            this.txbContactFax.Size = new System.Drawing.Size(100, 20);
            this.txbContactFax.TabIndex = 14;
            // 
            // txbContactStreet
            // 
            this.txbContactStreet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txbContactStreet.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txbContactStreet.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsContact, "street", true));
            this.txbContactStreet.Location = new System.Drawing.Point(3, 36);
            this.txbContactStreet.MaxLength = 50;
            this.txbContactStreet.Name = "txbContactStreet";
            this.txbContactStreet.Size = new System.Drawing.Size(232, 20);
            this.txbContactStreet.TabIndex = 3;
            // 
            // txbContactEmail
            // 
            this.txbContactEmail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txbContactEmail.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsContact, "email", true));
            this.txbContactEmail.Location = new System.Drawing.Point(572, 73);
            this.txbContactEmail.MaxLength = 50;
            this.txbContactEmail.Name = "txbContactEmail";
            this.txbContactEmail.Size = new System.Drawing.Size(174, 20);
            this.txbContactEmail.TabIndex = 13;
            // 
            // txbContactStreetNum
            // 
            this.txbContactStreetNum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txbContactStreetNum.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txbContactStreetNum.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsContact, "street_num", true));
            this.txbContactStreetNum.Location = new System.Drawing.Point(245, 36);
            this.txbContactStreetNum.MaxLength = 50;
            this.txbContactStreetNum.Name = "txbContactStreetNum";
            this.txbContactStreetNum.Size = new System.Drawing.Size(54, 20);
            this.txbContactStreetNum.TabIndex = 4;
            // 
            // txbContactMobile
            // 
            this.txbContactMobile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txbContactMobile.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsContact, "mobile", true));
            this.txbContactMobile.Location = new System.Drawing.Point(425, 73);
            this.txbContactMobile.MaxLength = 50;
            this.txbContactMobile.Name = "txbContactMobile";
            this.txbContactMobile.Size = new System.Drawing.Size(137, 20);
            this.txbContactMobile.TabIndex = 12;
            // 
            // txbContactKinotita
            // 
            this.txbContactKinotita.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txbContactKinotita.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txbContactKinotita.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsContact, "kinotita", true));
            this.txbContactKinotita.Location = new System.Drawing.Point(309, 36);
            this.txbContactKinotita.MaxLength = 50;
            this.txbContactKinotita.Name = "txbContactKinotita";
            this.txbContactKinotita.Size = new System.Drawing.Size(212, 20);
            this.txbContactKinotita.TabIndex = 5;
            // 
            // txbContactPhone
            // 
            this.txbContactPhone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txbContactPhone.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsContact, "phone", true));
            this.txbContactPhone.Location = new System.Drawing.Point(266, 73);
            this.txbContactPhone.MaxLength = 50;
            this.txbContactPhone.Name = "txbContactPhone";
            this.txbContactPhone.Size = new System.Drawing.Size(149, 20);
            this.txbContactPhone.TabIndex = 11;
            // 
            // txbContactInfoDimos
            // 
            this.txbContactInfoDimos.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txbContactInfoDimos.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txbContactInfoDimos.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsContact, "dimos", true));
            this.txbContactInfoDimos.Location = new System.Drawing.Point(529, 36);
            this.txbContactInfoDimos.MaxLength = 50;
            this.txbContactInfoDimos.Name = "txbContactInfoDimos";
            this.txbContactInfoDimos.Size = new System.Drawing.Size(191, 20);
            this.txbContactInfoDimos.TabIndex = 6;
            // 
            // txbContactCountry
            // 
            this.txbContactCountry.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txbContactCountry.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txbContactCountry.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsContact, "country", true));
            this.txbContactCountry.Location = new System.Drawing.Point(145, 73);
            this.txbContactCountry.MaxLength = 50;
            this.txbContactCountry.Name = "txbContactCountry";
            this.txbContactCountry.Size = new System.Drawing.Size(111, 20);
            this.txbContactCountry.TabIndex = 10;
            // 
            // txbContactTk
            // 
            this.txbContactTk.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txbContactTk.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsContact, "tk", true));
            this.txbContactTk.Location = new System.Drawing.Point(726, 36);
            this.txbContactTk.MaxLength = 11;
            this.txbContactTk.Name = "txbContactTk";
            this.txbContactTk.Size = new System.Drawing.Size(64, 20);
            this.txbContactTk.TabIndex = 7;
            // 
            // txbContactPerEn
            // 
            this.txbContactPerEn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txbContactPerEn.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txbContactPerEn.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsContact, "periferia", true));
            this.txbContactPerEn.Location = new System.Drawing.Point(3, 73);
            this.txbContactPerEn.MaxLength = 50;
            this.txbContactPerEn.Name = "txbContactPerEn";
            this.txbContactPerEn.Size = new System.Drawing.Size(136, 20);
            this.txbContactPerEn.TabIndex = 9;
            // 
            // txbContactPobox
            // 
            this.txbContactPobox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txbContactPobox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsContact, "pobox", true));
            this.txbContactPobox.Location = new System.Drawing.Point(796, 36);
            this.txbContactPobox.MaxLength = 8;
            this.txbContactPobox.Name = "txbContactPobox";
            this.txbContactPobox.Size = new System.Drawing.Size(59, 20);
            this.txbContactPobox.TabIndex = 8;
            // 
            // rdbContactDown
            // 
            this.rdbContactDown.AutoSize = true;
            this.rdbContactDown.Location = new System.Drawing.Point(580, 27);
            this.rdbContactDown.Name = "rdbContactDown";
            this.rdbContactDown.Size = new System.Drawing.Size(14, 13);
            this.rdbContactDown.TabIndex = 1;
            this.rdbContactDown.UseVisualStyleBackColor = true;
            // 
            // rdbContactUp
            // 
            this.rdbContactUp.AutoSize = true;
            this.rdbContactUp.Location = new System.Drawing.Point(307, 27);
            this.rdbContactUp.Name = "rdbContactUp";
            this.rdbContactUp.Size = new System.Drawing.Size(14, 13);
            this.rdbContactUp.TabIndex = 0;
            this.rdbContactUp.UseVisualStyleBackColor = true;
            // 
            // txbEmailAlt
            // 
            this.txbEmailAlt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txbEmailAlt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsContact, "email_alt", true));
            this.txbEmailAlt.Location = new System.Drawing.Point(541, 57);
            this.txbEmailAlt.MaxLength = 50;
            this.txbEmailAlt.Name = "txbEmailAlt";
            this.txbEmailAlt.Size = new System.Drawing.Size(308, 20);
            this.txbEmailAlt.TabIndex = 2;
            // 
            // tbpOTA
            // 
            this.tbpOTA.BackColor = System.Drawing.Color.Silver;
            this.tbpOTA.Controls.Add(this.navigatorScannedDocFilePath);
            this.tbpOTA.Controls.Add(this.gridScannedDoc);
            this.tbpOTA.Controls.Add(this.panel1);
            this.tbpOTA.Location = new System.Drawing.Point(4, 22);
            this.tbpOTA.Name = "tbpOTA";
            this.tbpOTA.Padding = new System.Windows.Forms.Padding(3);
            this.tbpOTA.Size = new System.Drawing.Size(961, 881);
            this.tbpOTA.TabIndex = 0;
            this.tbpOTA.Text = "OTA";
            // 
            // navigatorScannedDocFilePath
            // 
            this.navigatorScannedDocFilePath.AddNewItem = null;
            this.navigatorScannedDocFilePath.CountItem = null;
            this.navigatorScannedDocFilePath.DeleteItem = null;
            this.navigatorScannedDocFilePath.Dock = System.Windows.Forms.DockStyle.None;
            this.navigatorScannedDocFilePath.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.navigatorScannedDocFilePath.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.itemAddScannedFilePath,
            this.itemDeleteScannedDocFilePath});
            this.navigatorScannedDocFilePath.Location = new System.Drawing.Point(15, 426);
            this.navigatorScannedDocFilePath.MoveFirstItem = null;
            this.navigatorScannedDocFilePath.MoveLastItem = null;
            this.navigatorScannedDocFilePath.MoveNextItem = null;
            this.navigatorScannedDocFilePath.MovePreviousItem = null;
            this.navigatorScannedDocFilePath.Name = "navigatorScannedDocFilePath";
            this.navigatorScannedDocFilePath.PositionItem = null;
            this.navigatorScannedDocFilePath.Size = new System.Drawing.Size(217, 25);
            this.navigatorScannedDocFilePath.TabIndex = 13;
            this.navigatorScannedDocFilePath.Text = "bindingNavigator1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(168, 22);
            this.toolStripLabel1.Text = "Σαρωμένες εικόνες εγγράφων";
            // 
            // itemAddScannedFilePath
            // 
            this.itemAddScannedFilePath.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.itemAddScannedFilePath.Image = ((System.Drawing.Image)(resources.GetObject("itemAddScannedFilePath.Image")));
            this.itemAddScannedFilePath.Name = "itemAddScannedFilePath";
            this.itemAddScannedFilePath.RightToLeftAutoMirrorImage = true;
            this.itemAddScannedFilePath.Size = new System.Drawing.Size(23, 22);
            this.itemAddScannedFilePath.Text = "Add new";
            this.itemAddScannedFilePath.ToolTipText = "Προσθήκη διαδρομής σαρωμένου αρχείου";
            this.itemAddScannedFilePath.Click += new System.EventHandler(this.itemAddScannedFilePath_Click);
            // 
            // itemDeleteScannedDocFilePath
            // 
            this.itemDeleteScannedDocFilePath.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.itemDeleteScannedDocFilePath.Image = ((System.Drawing.Image)(resources.GetObject("itemDeleteScannedDocFilePath.Image")));
            this.itemDeleteScannedDocFilePath.Name = "itemDeleteScannedDocFilePath";
            this.itemDeleteScannedDocFilePath.RightToLeftAutoMirrorImage = true;
            this.itemDeleteScannedDocFilePath.Size = new System.Drawing.Size(23, 22);
            this.itemDeleteScannedDocFilePath.Text = "Delete";
            this.itemDeleteScannedDocFilePath.ToolTipText = "Διαγραφή διαδρομής σαρωμένου αρχείου";
            this.itemDeleteScannedDocFilePath.Click += new System.EventHandler(this.itemDeleteScannedDocFilePath_Click);
            // 
            // gridScannedDoc
            // 
            this.gridScannedDoc.AllowUserToAddRows = false;
            this.gridScannedDoc.AllowUserToDeleteRows = false;
            this.gridScannedDoc.AllowUserToResizeRows = false;
            this.gridScannedDoc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridScannedDoc.AutoGenerateColumns = false;
            this.gridScannedDoc.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridScannedDoc.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colScannedDocFilepath,
            this.colScannedDocType});
            this.gridScannedDoc.DataSource = this.bsScannedDocFilePath;
            this.gridScannedDoc.Location = new System.Drawing.Point(15, 454);
            this.gridScannedDoc.Name = "gridScannedDoc";
            this.gridScannedDoc.Size = new System.Drawing.Size(808, 150);
            this.gridScannedDoc.TabIndex = 12;
            this.gridScannedDoc.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridScannedDoc_CellContentClick);
            this.gridScannedDoc.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.gridScannedDoc_DataBindingComplete);
            this.gridScannedDoc.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.gridScannedDoc_DataError);
            // 
            // colScannedDocFilepath
            // 
            this.colScannedDocFilepath.HeaderText = "Διαδρομή αρχείου στο δίσκο";
            this.colScannedDocFilepath.Name = "colScannedDocFilepath";
            this.colScannedDocFilepath.ReadOnly = true;
            this.colScannedDocFilepath.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colScannedDocFilepath.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colScannedDocFilepath.Width = 200;
            // 
            // colScannedDocType
            // 
            this.colScannedDocType.HeaderText = "Είδος σαρωμένου";
            this.colScannedDocType.Name = "colScannedDocType";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.lsvDimoi);
            this.panel1.Controls.Add(this.cmbKinotites);
            this.panel1.Controls.Add(this.lblDimEnot);
            this.panel1.Controls.Add(this.lblKinot);
            this.panel1.Controls.Add(this.cmbPeriferia);
            this.panel1.Controls.Add(this.cmbPerEnot);
            this.panel1.Controls.Add(this.lblPerifEnot);
            this.panel1.Controls.Add(this.lblPeriferia);
            this.panel1.Location = new System.Drawing.Point(15, 24);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(812, 342);
            this.panel1.TabIndex = 11;
            // 
            // lsvDimoi
            // 
            this.lsvDimoi.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lsvDimoi.CheckBoxes = true;
            this.lsvDimoi.Location = new System.Drawing.Point(152, 113);
            this.lsvDimoi.Name = "lsvDimoi";
            this.lsvDimoi.Size = new System.Drawing.Size(655, 152);
            this.lsvDimoi.TabIndex = 2;
            this.lsvDimoi.UseCompatibleStateImageBehavior = false;
            this.lsvDimoi.View = System.Windows.Forms.View.List;
            // 
            // cmbKinotites
            // 
            this.cmbKinotites.FormattingEnabled = true;
            this.cmbKinotites.Location = new System.Drawing.Point(152, 299);
            this.cmbKinotites.Name = "cmbKinotites";
            this.cmbKinotites.Size = new System.Drawing.Size(213, 21);
            this.cmbKinotites.TabIndex = 3;
            // 
            // lblDimEnot
            // 
            this.lblDimEnot.AutoSize = true;
            this.lblDimEnot.Location = new System.Drawing.Point(11, 113);
            this.lblDimEnot.Name = "lblDimEnot";
            this.lblDimEnot.Size = new System.Drawing.Size(109, 13);
            this.lblDimEnot.TabIndex = 8;
            this.lblDimEnot.Text = "Δήμος (Καλλικράτης)";
            // 
            // lblKinot
            // 
            this.lblKinot.AutoSize = true;
            this.lblKinot.Location = new System.Drawing.Point(11, 302);
            this.lblKinot.Name = "lblKinot";
            this.lblKinot.Size = new System.Drawing.Size(80, 13);
            this.lblKinot.TabIndex = 9;
            this.lblKinot.Text = "Δ/Τ Κοινότητα";
            // 
            // cmbPeriferia
            // 
            this.cmbPeriferia.FormattingEnabled = true;
            this.cmbPeriferia.Location = new System.Drawing.Point(152, 20);
            this.cmbPeriferia.Name = "cmbPeriferia";
            this.cmbPeriferia.Size = new System.Drawing.Size(213, 21);
            this.cmbPeriferia.TabIndex = 0;
            // 
            // cmbPerEnot
            // 
            this.cmbPerEnot.FormattingEnabled = true;
            this.cmbPerEnot.Location = new System.Drawing.Point(152, 67);
            this.cmbPerEnot.Name = "cmbPerEnot";
            this.cmbPerEnot.Size = new System.Drawing.Size(213, 21);
            this.cmbPerEnot.TabIndex = 1;
            // 
            // lblPerifEnot
            // 
            this.lblPerifEnot.AutoSize = true;
            this.lblPerifEnot.Location = new System.Drawing.Point(11, 70);
            this.lblPerifEnot.Name = "lblPerifEnot";
            this.lblPerifEnot.Size = new System.Drawing.Size(122, 13);
            this.lblPerifEnot.TabIndex = 7;
            this.lblPerifEnot.Text = "Περιφερειακή Ενότητα";
            // 
            // lblPeriferia
            // 
            this.lblPeriferia.AutoSize = true;
            this.lblPeriferia.Location = new System.Drawing.Point(11, 20);
            this.lblPeriferia.Name = "lblPeriferia";
            this.lblPeriferia.Size = new System.Drawing.Size(65, 13);
            this.lblPeriferia.TabIndex = 6;
            this.lblPeriferia.Text = "Περιφέρεια";
            // 
            // tabHeadControl
            // 
            this.tabHeadControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabHeadControl.Controls.Add(this.tbpOTA);
            this.tabHeadControl.Controls.Add(this.tbpContactInfo);
            this.tabHeadControl.Location = new System.Drawing.Point(0, 0);
            this.tabHeadControl.Name = "tabHeadControl";
            this.tabHeadControl.SelectedIndex = 0;
            this.tabHeadControl.ShowToolTips = true;
            this.tabHeadControl.Size = new System.Drawing.Size(969, 907);
            this.tabHeadControl.TabIndex = 0;
            this.tabHeadControl.SelectedIndexChanged += new System.EventHandler(this.tabHeadControl_SelectedIndexChanged);
            this.tabHeadControl.Deselecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabHeadControl_Deselecting);
            this.tabHeadControl.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tabHeadControl_MouseClick);
            // 
            // toolTipSecondary
            // 
            this.toolTipSecondary.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // btnPrintStatement
            // 
            this.btnPrintStatement.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrintStatement.BackgroundImage = global::KtimaStatement.Properties.Resources.print_png;
            this.btnPrintStatement.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPrintStatement.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.btnPrintStatement.Location = new System.Drawing.Point(978, 252);
            this.btnPrintStatement.Name = "btnPrintStatement";
            this.btnPrintStatement.Size = new System.Drawing.Size(40, 40);
            this.btnPrintStatement.TabIndex = 4;
            this.toolTipSecondary.SetToolTip(this.btnPrintStatement, "Εκτύπωση δήλωσης");
            this.btnPrintStatement.UseVisualStyleBackColor = true;
            this.btnPrintStatement.Click += new System.EventHandler(this.btnPrintStatement_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.BackgroundImage = global::KtimaStatement.Properties.Resources.save_btn;
            this.btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.btnSave.Location = new System.Drawing.Point(978, 206);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(40, 40);
            this.btnSave.TabIndex = 3;
            this.toolTipSecondary.SetToolTip(this.btnSave, "Αποθήκευση");
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDeleteProp
            // 
            this.btnDeleteProp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeleteProp.BackgroundImage = global::KtimaStatement.Properties.Resources.delBackground1;
            this.btnDeleteProp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDeleteProp.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.btnDeleteProp.Location = new System.Drawing.Point(978, 160);
            this.btnDeleteProp.Name = "btnDeleteProp";
            this.btnDeleteProp.Size = new System.Drawing.Size(40, 40);
            this.btnDeleteProp.TabIndex = 2;
            this.toolTipSecondary.SetToolTip(this.btnDeleteProp, "Διαγραφή δικαιώματος");
            this.btnDeleteProp.UseVisualStyleBackColor = true;
            this.btnDeleteProp.Click += new System.EventHandler(this.btnDeleteProp_Click);
            // 
            // btnCopyProp
            // 
            this.btnCopyProp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCopyProp.BackgroundImage = global::KtimaStatement.Properties.Resources.add_btn;
            this.btnCopyProp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCopyProp.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.btnCopyProp.Location = new System.Drawing.Point(978, 117);
            this.btnCopyProp.Name = "btnCopyProp";
            this.btnCopyProp.Size = new System.Drawing.Size(40, 40);
            this.btnCopyProp.TabIndex = 1;
            this.toolTipSecondary.SetToolTip(this.btnCopyProp, "Αντιγραφή ακινήτου");
            this.btnCopyProp.UseVisualStyleBackColor = true;
            this.btnCopyProp.Click += new System.EventHandler(this.btnAddCopyProp_Click);
            // 
            // btnAddNewProp
            // 
            this.btnAddNewProp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddNewProp.BackgroundImage = global::KtimaStatement.Properties.Resources.add_doc2;
            this.btnAddNewProp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAddNewProp.Location = new System.Drawing.Point(978, 298);
            this.btnAddNewProp.Name = "btnAddNewProp";
            this.btnAddNewProp.Size = new System.Drawing.Size(40, 40);
            this.btnAddNewProp.TabIndex = 5;
            this.toolTipSecondary.SetToolTip(this.btnAddNewProp, "Προσθήκη νέου ακινήτου");
            this.btnAddNewProp.UseVisualStyleBackColor = true;
            this.btnAddNewProp.Click += new System.EventHandler(this.btnAddCopyProp_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHelp.BackgroundImage = global::KtimaStatement.Properties.Resources.help;
            this.btnHelp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnHelp.Location = new System.Drawing.Point(978, 71);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(40, 40);
            this.btnHelp.TabIndex = 6;
            this.toolTipSecondary.SetToolTip(this.btnHelp, "Εμφάνιση βοήθειας");
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // lbl1
            // 
            this.lbl1.AutoSize = true;
            this.lbl1.Location = new System.Drawing.Point(763, 613);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(0, 13);
            this.lbl1.TabIndex = 7;
            // 
            // bsLutScannedDocType
            // 
            this.bsLutScannedDocType.DataSource = typeof(KtimaStatement.LUT_SCANNED_DOC);
            // 
            // cmsPropTabPage
            // 
            this.cmsPropTabPage.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itemCopyProp});
            this.cmsPropTabPage.Name = "cmsPropTabPage";
            this.cmsPropTabPage.Size = new System.Drawing.Size(199, 48);
            // 
            // itemCopyProp
            // 
            this.itemCopyProp.Name = "itemCopyProp";
            this.itemCopyProp.Size = new System.Drawing.Size(198, 22);
            this.itemCopyProp.Text = "Αντιγραφή ιδιοκτησίας";
            this.itemCopyProp.Click += new System.EventHandler(this.itemCopyProp_Click);
            // 
            // frmSecondary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1030, 911);
            this.Controls.Add(this.lbl1);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnAddNewProp);
            this.Controls.Add(this.btnPrintStatement);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnDeleteProp);
            this.Controls.Add(this.btnCopyProp);
            this.Controls.Add(this.tabHeadControl);
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(970, 930);
            this.Name = "frmSecondary";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Δηλώσεις ιδιοκτησίας";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSecondary_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSecondary_KeyDown);
            this.tbpContactInfo.ResumeLayout(false);
            this.tbpContactInfo.PerformLayout();
            this.pnlRightsLabel.ResumeLayout(false);
            this.pnlRightsLabel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsStatement)).EndInit();
            this.pnlDocsLabel.ResumeLayout(false);
            this.pnlDocsLabel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navigatorDelegate)).EndInit();
            this.navigatorDelegate.ResumeLayout(false);
            this.navigatorDelegate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDelegate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDelegate)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.pnlContact.ResumeLayout(false);
            this.pnlContact.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsContact)).EndInit();
            this.tbpOTA.ResumeLayout(false);
            this.tbpOTA.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navigatorScannedDocFilePath)).EndInit();
            this.navigatorScannedDocFilePath.ResumeLayout(false);
            this.navigatorScannedDocFilePath.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridScannedDoc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsScannedDocFilePath)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabHeadControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bsLutScannedDocType)).EndInit();
            this.cmsPropTabPage.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.BindingSource bsContact;
        private System.Windows.Forms.BindingSource bsDelegate;
        private System.Windows.Forms.Panel pnlRightsLabel;
        private System.Windows.Forms.Panel pnlDocsLabel;
        private System.Windows.Forms.Label lblRights;
        private System.Windows.Forms.BindingSource bsStatement;
        private System.Windows.Forms.TabPage tbpContactInfo;
        private System.Windows.Forms.BindingNavigator navigatorDelegate;
        private System.Windows.Forms.ToolStripButton itemAddDelegate;
        private System.Windows.Forms.ToolStripButton itemDeleteDelegate;
        private System.Windows.Forms.DataGridView gridDelegate;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel pnlContact;
        private System.Windows.Controls.AlphaBox txbContactSurname;
        private System.Windows.Controls.AlphaBox txbContactName;
        private System.Windows.Controls.AlphaBox txbContact_Fname;
        private System.Windows.Controls.DigitBox txbContactFax;
        private System.Windows.Forms.TextBox txbContactStreet;
        private System.Windows.Forms.TextBox txbContactEmail;
        private System.Windows.Forms.TextBox txbContactStreetNum;
        private System.Windows.Controls.DigitBox txbContactMobile;
        private System.Windows.Controls.AlphaBox txbContactKinotita;
        private System.Windows.Controls.DigitBox txbContactPhone;
        private System.Windows.Controls.AlphaBox txbContactInfoDimos;
        private System.Windows.Controls.AlphaBox txbContactCountry;
        private System.Windows.Controls.DigitBox txbContactTk;
        private System.Windows.Controls.AlphaBox txbContactPerEn;
        private System.Windows.Controls.DigitBox txbContactPobox;
        private System.Windows.Forms.RadioButton rdbContactDown;
        private System.Windows.Forms.RadioButton rdbContactUp;
        private System.Windows.Forms.TextBox txbEmailAlt;
        private System.Windows.Forms.TabPage tbpOTA;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ListView lsvDimoi;
        private System.Windows.Forms.ComboBox cmbKinotites;
        private System.Windows.Forms.Label lblDimEnot;
        private System.Windows.Forms.Label lblKinot;
        private System.Windows.Forms.ComboBox cmbPeriferia;
        private System.Windows.Forms.ComboBox cmbPerEnot;
        private System.Windows.Forms.Label lblPerifEnot;
        private System.Windows.Forms.Label lblPeriferia;
        private System.Windows.Forms.TabControl tabHeadControl;
        private System.Windows.Forms.Button btnCopyProp;
        private System.Windows.Forms.Button btnDeleteProp;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnPrintStatement;
        private System.Windows.Forms.ToolTip toolTipSecondary;
        private System.Windows.Forms.ToolStripLabel lblNavigatorDelegate;
        private System.Windows.Forms.Button btnAddNewProp;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.DataGridView gridScannedDoc;
        private System.Windows.Forms.BindingSource bsScannedDocFilePath;
        private System.Windows.Forms.BindingNavigator navigatorScannedDocFilePath;
        private System.Windows.Forms.ToolStripButton itemAddScannedFilePath;
        private System.Windows.Forms.ToolStripButton itemDeleteScannedDocFilePath;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.Label lbl1;
        private System.Windows.Forms.Button btnSuggest;
        private System.Windows.Forms.TextBox txbNumberOfDocs;
        private System.Windows.Forms.BindingSource bsLutScannedDocType;
        private System.Windows.Forms.DataGridViewLinkColumn colScannedDocFilepath;
        private System.Windows.Forms.DataGridViewComboBoxColumn colScannedDocType;
        private System.Windows.Forms.ContextMenuStrip cmsPropTabPage;
        private System.Windows.Forms.ToolStripMenuItem itemCopyProp;
    }
}
