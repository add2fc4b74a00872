namespace KtimaStatement.UIForms
{
    partial class frmAuthorization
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAuthorization));
            this.grbAuthIssuer = new System.Windows.Forms.GroupBox();
            this.btnPrintAsPdf = new System.Windows.Forms.Button();
            this.btnPrintAsDocX = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnPreviewAsDocX = new System.Windows.Forms.Button();
            this.txbIdDate = new System.Windows.Forms.TextBox();
            this.lblIdDate = new System.Windows.Forms.Label();
            this.txbCity = new System.Windows.Forms.TextBox();
            this.lblCity = new System.Windows.Forms.Label();
            this.txbPlaceOfSign = new System.Windows.Forms.TextBox();
            this.txbIdIssuer = new System.Windows.Forms.TextBox();
            this.txbIdNumber = new System.Windows.Forms.TextBox();
            this.txbAddress = new System.Windows.Forms.TextBox();
            this.txbFather = new System.Windows.Forms.TextBox();
            this.txbName = new System.Windows.Forms.TextBox();
            this.lblPlaceOfSign = new System.Windows.Forms.Label();
            this.lblIdIssuer = new System.Windows.Forms.Label();
            this.lblIdNumber = new System.Windows.Forms.Label();
            this.lblAddress = new System.Windows.Forms.Label();
            this.lblFather = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.grbAuthorizer = new System.Windows.Forms.GroupBox();
            this.txbAuthorizerDoy = new System.Windows.Forms.TextBox();
            this.lblDoy = new System.Windows.Forms.Label();
            this.txbAuthorizerAfm = new System.Windows.Forms.TextBox();
            this.txbAuthorizerIdDate = new System.Windows.Forms.TextBox();
            this.lblAuthorizerIdDate = new System.Windows.Forms.Label();
            this.txbAuthorizerIdIssuer = new System.Windows.Forms.TextBox();
            this.txbAuthorizerIdNumber = new System.Windows.Forms.TextBox();
            this.txbAuthorizerBirthPlace = new System.Windows.Forms.TextBox();
            this.txbAuthorizerBirthdate = new System.Windows.Forms.TextBox();
            this.txbAuthorizerKinotitaTkCountry = new System.Windows.Forms.TextBox();
            this.txbAuthorizerAddress = new System.Windows.Forms.TextBox();
            this.txbAuthorizerSpouseName = new System.Windows.Forms.TextBox();
            this.txbAuthorizerMotherName = new System.Windows.Forms.TextBox();
            this.txbAuthorizerFatherName = new System.Windows.Forms.TextBox();
            this.txbAuthorizerSurname = new System.Windows.Forms.TextBox();
            this.txbAuthorizerName = new System.Windows.Forms.TextBox();
            this.lblAuthorizerAfm = new System.Windows.Forms.Label();
            this.lblAuthorizerIdIssuer = new System.Windows.Forms.Label();
            this.lblAuthorizerIdNumber = new System.Windows.Forms.Label();
            this.lblAuthorizerBirthPlace = new System.Windows.Forms.Label();
            this.lblAuthorizerBirthdate = new System.Windows.Forms.Label();
            this.labelAuthorizerKinotitaTkCountry = new System.Windows.Forms.Label();
            this.lblAuthorizerAddress = new System.Windows.Forms.Label();
            this.lblAuthorizerSpouseName = new System.Windows.Forms.Label();
            this.lblAthorizerMotherName = new System.Windows.Forms.Label();
            this.lblAuthorizerFatherName = new System.Windows.Forms.Label();
            this.llbAuthorizerSurname = new System.Windows.Forms.Label();
            this.lblAuthorizerName = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnTemplateFilePath = new System.Windows.Forms.ToolStripButton();
            this.grbAuthIssuer.SuspendLayout();
            this.grbAuthorizer.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbAuthIssuer
            // 
            this.grbAuthIssuer.Controls.Add(this.btnPrintAsPdf);
            this.grbAuthIssuer.Controls.Add(this.btnPrintAsDocX);
            this.grbAuthIssuer.Controls.Add(this.btnCancel);
            this.grbAuthIssuer.Controls.Add(this.btnPreviewAsDocX);
            this.grbAuthIssuer.Controls.Add(this.txbIdDate);
            this.grbAuthIssuer.Controls.Add(this.lblIdDate);
            this.grbAuthIssuer.Controls.Add(this.txbCity);
            this.grbAuthIssuer.Controls.Add(this.lblCity);
            this.grbAuthIssuer.Controls.Add(this.txbPlaceOfSign);
            this.grbAuthIssuer.Controls.Add(this.txbIdIssuer);
            this.grbAuthIssuer.Controls.Add(this.txbIdNumber);
            this.grbAuthIssuer.Controls.Add(this.txbAddress);
            this.grbAuthIssuer.Controls.Add(this.txbFather);
            this.grbAuthIssuer.Controls.Add(this.txbName);
            this.grbAuthIssuer.Controls.Add(this.lblPlaceOfSign);
            this.grbAuthIssuer.Controls.Add(this.lblIdIssuer);
            this.grbAuthIssuer.Controls.Add(this.lblIdNumber);
            this.grbAuthIssuer.Controls.Add(this.lblAddress);
            this.grbAuthIssuer.Controls.Add(this.lblFather);
            this.grbAuthIssuer.Controls.Add(this.lblName);
            this.grbAuthIssuer.Location = new System.Drawing.Point(453, 28);
            this.grbAuthIssuer.Name = "grbAuthIssuer";
            this.grbAuthIssuer.Size = new System.Drawing.Size(477, 393);
            this.grbAuthIssuer.TabIndex = 1;
            this.grbAuthIssuer.TabStop = false;
            this.grbAuthIssuer.Text = "Στοιχεία εξουσιοδοτούμενου";
            // 
            // btnPrintAsPdf
            // 
            this.btnPrintAsPdf.Location = new System.Drawing.Point(142, 359);
            this.btnPrintAsPdf.Name = "btnPrintAsPdf";
            this.btnPrintAsPdf.Size = new System.Drawing.Size(114, 23);
            this.btnPrintAsPdf.TabIndex = 16;
            this.btnPrintAsPdf.Text = "Εκτύπωση ως pdf";
            this.btnPrintAsPdf.UseVisualStyleBackColor = true;
            this.btnPrintAsPdf.Click += new System.EventHandler(this.btnPrintAsPdf_Click);
            // 
            // btnPrintAsDocX
            // 
            this.btnPrintAsDocX.Location = new System.Drawing.Point(22, 359);
            this.btnPrintAsDocX.Name = "btnPrintAsDocX";
            this.btnPrintAsDocX.Size = new System.Drawing.Size(114, 23);
            this.btnPrintAsDocX.TabIndex = 10;
            this.btnPrintAsDocX.Text = "Εκτύπωση ως docx";
            this.btnPrintAsDocX.UseVisualStyleBackColor = true;
            this.btnPrintAsDocX.Click += new System.EventHandler(this.btnPrintAsDocX_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(270, 359);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(96, 23);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Επιστροφή";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnPreviewAsDocX
            // 
            this.btnPreviewAsDocX.Location = new System.Drawing.Point(372, 359);
            this.btnPreviewAsDocX.Name = "btnPreviewAsDocX";
            this.btnPreviewAsDocX.Size = new System.Drawing.Size(96, 23);
            this.btnPreviewAsDocX.TabIndex = 17;
            this.btnPreviewAsDocX.Text = "Προεπισκόπηση";
            this.btnPreviewAsDocX.UseVisualStyleBackColor = true;
            this.btnPreviewAsDocX.Click += new System.EventHandler(this.btnPreviewAsDocX_Click);
            // 
            // txbIdDate
            // 
            this.txbIdDate.Location = new System.Drawing.Point(181, 153);
            this.txbIdDate.Name = "txbIdDate";
            this.txbIdDate.Size = new System.Drawing.Size(287, 20);
            this.txbIdDate.TabIndex = 6;
            // 
            // lblIdDate
            // 
            this.lblIdDate.AutoSize = true;
            this.lblIdDate.Location = new System.Drawing.Point(6, 156);
            this.lblIdDate.Name = "lblIdDate";
            this.lblIdDate.Size = new System.Drawing.Size(151, 13);
            this.lblIdDate.TabIndex = 15;
            this.lblIdDate.Text = "Ημ/νία έκδοσης ταυτότητας";
            // 
            // txbCity
            // 
            this.txbCity.Location = new System.Drawing.Point(181, 75);
            this.txbCity.Name = "txbCity";
            this.txbCity.Size = new System.Drawing.Size(287, 20);
            this.txbCity.TabIndex = 3;
            // 
            // lblCity
            // 
            this.lblCity.AutoSize = true;
            this.lblCity.Location = new System.Drawing.Point(7, 78);
            this.lblCity.Name = "lblCity";
            this.lblCity.Size = new System.Drawing.Size(31, 13);
            this.lblCity.TabIndex = 13;
            this.lblCity.Text = "Πόλη";
            // 
            // txbPlaceOfSign
            // 
            this.txbPlaceOfSign.Location = new System.Drawing.Point(181, 205);
            this.txbPlaceOfSign.Name = "txbPlaceOfSign";
            this.txbPlaceOfSign.Size = new System.Drawing.Size(287, 20);
            this.txbPlaceOfSign.TabIndex = 8;
            // 
            // txbIdIssuer
            // 
            this.txbIdIssuer.Location = new System.Drawing.Point(181, 179);
            this.txbIdIssuer.Name = "txbIdIssuer";
            this.txbIdIssuer.Size = new System.Drawing.Size(287, 20);
            this.txbIdIssuer.TabIndex = 7;
            // 
            // txbIdNumber
            // 
            this.txbIdNumber.Location = new System.Drawing.Point(181, 127);
            this.txbIdNumber.Name = "txbIdNumber";
            this.txbIdNumber.Size = new System.Drawing.Size(287, 20);
            this.txbIdNumber.TabIndex = 5;
            // 
            // txbAddress
            // 
            this.txbAddress.Location = new System.Drawing.Point(181, 101);
            this.txbAddress.Name = "txbAddress";
            this.txbAddress.Size = new System.Drawing.Size(287, 20);
            this.txbAddress.TabIndex = 4;
            // 
            // txbFather
            // 
            this.txbFather.Location = new System.Drawing.Point(181, 49);
            this.txbFather.Name = "txbFather";
            this.txbFather.Size = new System.Drawing.Size(287, 20);
            this.txbFather.TabIndex = 2;
            // 
            // txbName
            // 
            this.txbName.Location = new System.Drawing.Point(181, 23);
            this.txbName.Name = "txbName";
            this.txbName.Size = new System.Drawing.Size(287, 20);
            this.txbName.TabIndex = 1;
            // 
            // lblPlaceOfSign
            // 
            this.lblPlaceOfSign.AutoSize = true;
            this.lblPlaceOfSign.Location = new System.Drawing.Point(7, 208);
            this.lblPlaceOfSign.Name = "lblPlaceOfSign";
            this.lblPlaceOfSign.Size = new System.Drawing.Size(82, 13);
            this.lblPlaceOfSign.TabIndex = 5;
            this.lblPlaceOfSign.Text = "Τόπος έκδοσης";
            // 
            // lblIdIssuer
            // 
            this.lblIdIssuer.AutoSize = true;
            this.lblIdIssuer.Location = new System.Drawing.Point(6, 182);
            this.lblIdIssuer.Name = "lblIdIssuer";
            this.lblIdIssuer.Size = new System.Drawing.Size(113, 13);
            this.lblIdIssuer.TabIndex = 4;
            this.lblIdIssuer.Text = "Εκδότης ταυτότητας";
            // 
            // lblIdNumber
            // 
            this.lblIdNumber.AutoSize = true;
            this.lblIdNumber.Location = new System.Drawing.Point(6, 130);
            this.lblIdNumber.Name = "lblIdNumber";
            this.lblIdNumber.Size = new System.Drawing.Size(112, 13);
            this.lblIdNumber.TabIndex = 3;
            this.lblIdNumber.Text = "Αριθμός ταυτότητας";
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Location = new System.Drawing.Point(7, 104);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(60, 13);
            this.lblAddress.TabIndex = 2;
            this.lblAddress.Text = "Διεύθυνση";
            // 
            // lblFather
            // 
            this.lblFather.AutoSize = true;
            this.lblFather.Location = new System.Drawing.Point(7, 52);
            this.lblFather.Name = "lblFather";
            this.lblFather.Size = new System.Drawing.Size(129, 13);
            this.lblFather.TabIndex = 1;
            this.lblFather.Text = "Ονοματεπώνυμο πατρός";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(7, 26);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(89, 13);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Ονοματεπώνυμο";
            // 
            // grbAuthorizer
            // 
            this.grbAuthorizer.Controls.Add(this.txbAuthorizerDoy);
            this.grbAuthorizer.Controls.Add(this.lblDoy);
            this.grbAuthorizer.Controls.Add(this.txbAuthorizerAfm);
            this.grbAuthorizer.Controls.Add(this.txbAuthorizerIdDate);
            this.grbAuthorizer.Controls.Add(this.lblAuthorizerIdDate);
            this.grbAuthorizer.Controls.Add(this.txbAuthorizerIdIssuer);
            this.grbAuthorizer.Controls.Add(this.txbAuthorizerIdNumber);
            this.grbAuthorizer.Controls.Add(this.txbAuthorizerBirthPlace);
            this.grbAuthorizer.Controls.Add(this.txbAuthorizerBirthdate);
            this.grbAuthorizer.Controls.Add(this.txbAuthorizerKinotitaTkCountry);
            this.grbAuthorizer.Controls.Add(this.txbAuthorizerAddress);
            this.grbAuthorizer.Controls.Add(this.txbAuthorizerSpouseName);
            this.grbAuthorizer.Controls.Add(this.txbAuthorizerMotherName);
            this.grbAuthorizer.Controls.Add(this.txbAuthorizerFatherName);
            this.grbAuthorizer.Controls.Add(this.txbAuthorizerSurname);
            this.grbAuthorizer.Controls.Add(this.txbAuthorizerName);
            this.grbAuthorizer.Controls.Add(this.lblAuthorizerAfm);
            this.grbAuthorizer.Controls.Add(this.lblAuthorizerIdIssuer);
            this.grbAuthorizer.Controls.Add(this.lblAuthorizerIdNumber);
            this.grbAuthorizer.Controls.Add(this.lblAuthorizerBirthPlace);
            this.grbAuthorizer.Controls.Add(this.lblAuthorizerBirthdate);
            this.grbAuthorizer.Controls.Add(this.labelAuthorizerKinotitaTkCountry);
            this.grbAuthorizer.Controls.Add(this.lblAuthorizerAddress);
            this.grbAuthorizer.Controls.Add(this.lblAuthorizerSpouseName);
            this.grbAuthorizer.Controls.Add(this.lblAthorizerMotherName);
            this.grbAuthorizer.Controls.Add(this.lblAuthorizerFatherName);
            this.grbAuthorizer.Controls.Add(this.llbAuthorizerSurname);
            this.grbAuthorizer.Controls.Add(this.lblAuthorizerName);
            this.grbAuthorizer.Location = new System.Drawing.Point(12, 28);
            this.grbAuthorizer.Name = "grbAuthorizer";
            this.grbAuthorizer.Size = new System.Drawing.Size(435, 393);
            this.grbAuthorizer.TabIndex = 0;
            this.grbAuthorizer.TabStop = false;
            this.grbAuthorizer.Text = "Στοιχεία εξουσιοδοτών";
            // 
            // txbAuthorizerDoy
            // 
            this.txbAuthorizerDoy.Location = new System.Drawing.Point(142, 361);
            this.txbAuthorizerDoy.Name = "txbAuthorizerDoy";
            this.txbAuthorizerDoy.Size = new System.Drawing.Size(287, 20);
            this.txbAuthorizerDoy.TabIndex = 13;
            // 
            // lblDoy
            // 
            this.lblDoy.AutoSize = true;
            this.lblDoy.Location = new System.Drawing.Point(9, 364);
            this.lblDoy.Name = "lblDoy";
            this.lblDoy.Size = new System.Drawing.Size(35, 13);
            this.lblDoy.TabIndex = 46;
            this.lblDoy.Text = "Δ.Ο.Υ";
            // 
            // txbAuthorizerAfm
            // 
            this.txbAuthorizerAfm.Location = new System.Drawing.Point(142, 335);
            this.txbAuthorizerAfm.Name = "txbAuthorizerAfm";
            this.txbAuthorizerAfm.Size = new System.Drawing.Size(287, 20);
            this.txbAuthorizerAfm.TabIndex = 12;
            // 
            // txbAuthorizerIdDate
            // 
            this.txbAuthorizerIdDate.Location = new System.Drawing.Point(142, 309);
            this.txbAuthorizerIdDate.Name = "txbAuthorizerIdDate";
            this.txbAuthorizerIdDate.Size = new System.Drawing.Size(287, 20);
            this.txbAuthorizerIdDate.TabIndex = 11;
            // 
            // lblAuthorizerIdDate
            // 
            this.lblAuthorizerIdDate.AutoSize = true;
            this.lblAuthorizerIdDate.Location = new System.Drawing.Point(9, 312);
            this.lblAuthorizerIdDate.Name = "lblAuthorizerIdDate";
            this.lblAuthorizerIdDate.Size = new System.Drawing.Size(86, 13);
            this.lblAuthorizerIdDate.TabIndex = 43;
            this.lblAuthorizerIdDate.Text = "Ημ/νία έκδοσης";
            // 
            // txbAuthorizerIdIssuer
            // 
            this.txbAuthorizerIdIssuer.Location = new System.Drawing.Point(142, 283);
            this.txbAuthorizerIdIssuer.Name = "txbAuthorizerIdIssuer";
            this.txbAuthorizerIdIssuer.Size = new System.Drawing.Size(287, 20);
            this.txbAuthorizerIdIssuer.TabIndex = 10;
            // 
            // txbAuthorizerIdNumber
            // 
            this.txbAuthorizerIdNumber.Location = new System.Drawing.Point(142, 257);
            this.txbAuthorizerIdNumber.Name = "txbAuthorizerIdNumber";
            this.txbAuthorizerIdNumber.Size = new System.Drawing.Size(287, 20);
            this.txbAuthorizerIdNumber.TabIndex = 9;
            // 
            // txbAuthorizerBirthPlace
            // 
            this.txbAuthorizerBirthPlace.Location = new System.Drawing.Point(142, 231);
            this.txbAuthorizerBirthPlace.Name = "txbAuthorizerBirthPlace";
            this.txbAuthorizerBirthPlace.Size = new System.Drawing.Size(287, 20);
            this.txbAuthorizerBirthPlace.TabIndex = 8;
            // 
            // txbAuthorizerBirthdate
            // 
            this.txbAuthorizerBirthdate.Location = new System.Drawing.Point(142, 205);
            this.txbAuthorizerBirthdate.Name = "txbAuthorizerBirthdate";
            this.txbAuthorizerBirthdate.Size = new System.Drawing.Size(287, 20);
            this.txbAuthorizerBirthdate.TabIndex = 7;
            // 
            // txbAuthorizerKinotitaTkCountry
            // 
            this.txbAuthorizerKinotitaTkCountry.Location = new System.Drawing.Point(142, 179);
            this.txbAuthorizerKinotitaTkCountry.Name = "txbAuthorizerKinotitaTkCountry";
            this.txbAuthorizerKinotitaTkCountry.Size = new System.Drawing.Size(287, 20);
            this.txbAuthorizerKinotitaTkCountry.TabIndex = 6;
            // 
            // txbAuthorizerAddress
            // 
            this.txbAuthorizerAddress.Location = new System.Drawing.Point(142, 153);
            this.txbAuthorizerAddress.Name = "txbAuthorizerAddress";
            this.txbAuthorizerAddress.Size = new System.Drawing.Size(287, 20);
            this.txbAuthorizerAddress.TabIndex = 5;
            // 
            // txbAuthorizerSpouseName
            // 
            this.txbAuthorizerSpouseName.Location = new System.Drawing.Point(142, 127);
            this.txbAuthorizerSpouseName.Name = "txbAuthorizerSpouseName";
            this.txbAuthorizerSpouseName.Size = new System.Drawing.Size(287, 20);
            this.txbAuthorizerSpouseName.TabIndex = 4;
            // 
            // txbAuthorizerMotherName
            // 
            this.txbAuthorizerMotherName.Location = new System.Drawing.Point(142, 101);
            this.txbAuthorizerMotherName.Name = "txbAuthorizerMotherName";
            this.txbAuthorizerMotherName.Size = new System.Drawing.Size(287, 20);
            this.txbAuthorizerMotherName.TabIndex = 3;
            // 
            // txbAuthorizerFatherName
            // 
            this.txbAuthorizerFatherName.Location = new System.Drawing.Point(142, 75);
            this.txbAuthorizerFatherName.Name = "txbAuthorizerFatherName";
            this.txbAuthorizerFatherName.Size = new System.Drawing.Size(287, 20);
            this.txbAuthorizerFatherName.TabIndex = 2;
            // 
            // txbAuthorizerSurname
            // 
            this.txbAuthorizerSurname.Location = new System.Drawing.Point(142, 49);
            this.txbAuthorizerSurname.Name = "txbAuthorizerSurname";
            this.txbAuthorizerSurname.Size = new System.Drawing.Size(287, 20);
            this.txbAuthorizerSurname.TabIndex = 1;
            // 
            // txbAuthorizerName
            // 
            this.txbAuthorizerName.Location = new System.Drawing.Point(142, 23);
            this.txbAuthorizerName.Name = "txbAuthorizerName";
            this.txbAuthorizerName.Size = new System.Drawing.Size(287, 20);
            this.txbAuthorizerName.TabIndex = 0;
            // 
            // lblAuthorizerAfm
            // 
            this.lblAuthorizerAfm.AutoSize = true;
            this.lblAuthorizerAfm.Location = new System.Drawing.Point(7, 338);
            this.lblAuthorizerAfm.Name = "lblAuthorizerAfm";
            this.lblAuthorizerAfm.Size = new System.Drawing.Size(38, 13);
            this.lblAuthorizerAfm.TabIndex = 30;
            this.lblAuthorizerAfm.Text = "Α.Φ.Μ";
            // 
            // lblAuthorizerIdIssuer
            // 
            this.lblAuthorizerIdIssuer.AutoSize = true;
            this.lblAuthorizerIdIssuer.Location = new System.Drawing.Point(7, 286);
            this.lblAuthorizerIdIssuer.Name = "lblAuthorizerIdIssuer";
            this.lblAuthorizerIdIssuer.Size = new System.Drawing.Size(113, 13);
            this.lblAuthorizerIdIssuer.TabIndex = 29;
            this.lblAuthorizerIdIssuer.Text = "Εκδότης ταυτότητας";
            // 
            // lblAuthorizerIdNumber
            // 
            this.lblAuthorizerIdNumber.AutoSize = true;
            this.lblAuthorizerIdNumber.Location = new System.Drawing.Point(7, 260);
            this.lblAuthorizerIdNumber.Name = "lblAuthorizerIdNumber";
            this.lblAuthorizerIdNumber.Size = new System.Drawing.Size(112, 13);
            this.lblAuthorizerIdNumber.TabIndex = 28;
            this.lblAuthorizerIdNumber.Text = "Αριθμός ταυτότητας";
            // 
            // lblAuthorizerBirthPlace
            // 
            this.lblAuthorizerBirthPlace.AutoSize = true;
            this.lblAuthorizerBirthPlace.Location = new System.Drawing.Point(3, 234);
            this.lblAuthorizerBirthPlace.Name = "lblAuthorizerBirthPlace";
            this.lblAuthorizerBirthPlace.Size = new System.Drawing.Size(89, 13);
            this.lblAuthorizerBirthPlace.TabIndex = 27;
            this.lblAuthorizerBirthPlace.Text = "Τόπος γέννησης";
            // 
            // lblAuthorizerBirthdate
            // 
            this.lblAuthorizerBirthdate.AutoSize = true;
            this.lblAuthorizerBirthdate.Location = new System.Drawing.Point(7, 208);
            this.lblAuthorizerBirthdate.Name = "lblAuthorizerBirthdate";
            this.lblAuthorizerBirthdate.Size = new System.Drawing.Size(93, 13);
            this.lblAuthorizerBirthdate.TabIndex = 26;
            this.lblAuthorizerBirthdate.Text = "Ημ/νία γέννησης";
            // 
            // labelAuthorizerKinotitaTkCountry
            // 
            this.labelAuthorizerKinotitaTkCountry.AutoSize = true;
            this.labelAuthorizerKinotitaTkCountry.Location = new System.Drawing.Point(6, 182);
            this.labelAuthorizerKinotitaTkCountry.Name = "labelAuthorizerKinotitaTkCountry";
            this.labelAuthorizerKinotitaTkCountry.Size = new System.Drawing.Size(86, 13);
            this.labelAuthorizerKinotitaTkCountry.TabIndex = 23;
            this.labelAuthorizerKinotitaTkCountry.Text = "Πόλη -ΤΚ - Χώρα";
            // 
            // lblAuthorizerAddress
            // 
            this.lblAuthorizerAddress.AutoSize = true;
            this.lblAuthorizerAddress.Location = new System.Drawing.Point(6, 156);
            this.lblAuthorizerAddress.Name = "lblAuthorizerAddress";
            this.lblAuthorizerAddress.Size = new System.Drawing.Size(60, 13);
            this.lblAuthorizerAddress.TabIndex = 22;
            this.lblAuthorizerAddress.Text = "Διεύθυνση";
            // 
            // lblAuthorizerSpouseName
            // 
            this.lblAuthorizerSpouseName.AutoSize = true;
            this.lblAuthorizerSpouseName.Location = new System.Drawing.Point(6, 130);
            this.lblAuthorizerSpouseName.Name = "lblAuthorizerSpouseName";
            this.lblAuthorizerSpouseName.Size = new System.Drawing.Size(94, 13);
            this.lblAuthorizerSpouseName.TabIndex = 21;
            this.lblAuthorizerSpouseName.Text = "Ον/νυμο συζύγου";
            // 
            // lblAthorizerMotherName
            // 
            this.lblAthorizerMotherName.AutoSize = true;
            this.lblAthorizerMotherName.Location = new System.Drawing.Point(6, 104);
            this.lblAthorizerMotherName.Name = "lblAthorizerMotherName";
            this.lblAthorizerMotherName.Size = new System.Drawing.Size(88, 13);
            this.lblAthorizerMotherName.TabIndex = 20;
            this.lblAthorizerMotherName.Text = "Ον/νυμο μητρός";
            // 
            // lblAuthorizerFatherName
            // 
            this.lblAuthorizerFatherName.AutoSize = true;
            this.lblAuthorizerFatherName.Location = new System.Drawing.Point(6, 78);
            this.lblAuthorizerFatherName.Name = "lblAuthorizerFatherName";
            this.lblAuthorizerFatherName.Size = new System.Drawing.Size(89, 13);
            this.lblAuthorizerFatherName.TabIndex = 19;
            this.lblAuthorizerFatherName.Text = "Ον/νυμο πατρός";
            // 
            // llbAuthorizerSurname
            // 
            this.llbAuthorizerSurname.AutoSize = true;
            this.llbAuthorizerSurname.Location = new System.Drawing.Point(6, 52);
            this.llbAuthorizerSurname.Name = "llbAuthorizerSurname";
            this.llbAuthorizerSurname.Size = new System.Drawing.Size(46, 13);
            this.llbAuthorizerSurname.TabIndex = 18;
            this.llbAuthorizerSurname.Text = "Επίθετο";
            // 
            // lblAuthorizerName
            // 
            this.lblAuthorizerName.AutoSize = true;
            this.lblAuthorizerName.Location = new System.Drawing.Point(6, 26);
            this.lblAuthorizerName.Name = "lblAuthorizerName";
            this.lblAuthorizerName.Size = new System.Drawing.Size(41, 13);
            this.lblAuthorizerName.TabIndex = 17;
            this.lblAuthorizerName.Text = "Όνομα";
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnTemplateFilePath});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(938, 25);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btnTemplateFilePath
            // 
            this.btnTemplateFilePath.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnTemplateFilePath.Image = ((System.Drawing.Image)(resources.GetObject("btnTemplateFilePath.Image")));
            this.btnTemplateFilePath.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnTemplateFilePath.Name = "btnTemplateFilePath";
            this.btnTemplateFilePath.Size = new System.Drawing.Size(142, 22);
            this.btnTemplateFilePath.Text = "Επιλογή πρότυπου docx";
            this.btnTemplateFilePath.Click += new System.EventHandler(this.btnTemplateFilePath_Click);
            // 
            // frmAuthorization
            // 
            this.AcceptButton = this.btnPrintAsDocX;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(938, 431);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.grbAuthorizer);
            this.Controls.Add(this.grbAuthIssuer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(954, 469);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(954, 469);
            this.Name = "frmAuthorization";
            this.Text = "Εξουσιοδότηση";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmAuthorization_FormClosing);
            this.grbAuthIssuer.ResumeLayout(false);
            this.grbAuthIssuer.PerformLayout();
            this.grbAuthorizer.ResumeLayout(false);
            this.grbAuthorizer.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox grbAuthIssuer;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblPlaceOfSign;
        private System.Windows.Forms.Label lblIdIssuer;
        private System.Windows.Forms.Label lblIdNumber;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.Label lblFather;
        private System.Windows.Forms.TextBox txbPlaceOfSign;
        private System.Windows.Forms.TextBox txbIdIssuer;
        private System.Windows.Forms.TextBox txbIdNumber;
        private System.Windows.Forms.TextBox txbAddress;
        private System.Windows.Forms.TextBox txbFather;
        private System.Windows.Forms.TextBox txbName;
        private System.Windows.Forms.Button btnPrintAsDocX;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnPreviewAsDocX;
        private System.Windows.Forms.TextBox txbIdDate;
        private System.Windows.Forms.Label lblIdDate;
        private System.Windows.Forms.TextBox txbCity;
        private System.Windows.Forms.Label lblCity;
        private System.Windows.Forms.GroupBox grbAuthorizer;
        private System.Windows.Forms.Label lblAuthorizerAddress;
        private System.Windows.Forms.Label lblAuthorizerSpouseName;
        private System.Windows.Forms.Label lblAthorizerMotherName;
        private System.Windows.Forms.Label lblAuthorizerFatherName;
        private System.Windows.Forms.Label lblAuthorizerName;
        private System.Windows.Forms.TextBox txbAuthorizerAfm;
        private System.Windows.Forms.TextBox txbAuthorizerIdDate;
        private System.Windows.Forms.Label lblAuthorizerIdDate;
        private System.Windows.Forms.TextBox txbAuthorizerIdIssuer;
        private System.Windows.Forms.TextBox txbAuthorizerIdNumber;
        private System.Windows.Forms.TextBox txbAuthorizerBirthPlace;
        private System.Windows.Forms.TextBox txbAuthorizerBirthdate;
        private System.Windows.Forms.TextBox txbAuthorizerKinotitaTkCountry;
        private System.Windows.Forms.TextBox txbAuthorizerAddress;
        private System.Windows.Forms.TextBox txbAuthorizerSpouseName;
        private System.Windows.Forms.TextBox txbAuthorizerMotherName;
        private System.Windows.Forms.TextBox txbAuthorizerFatherName;
        private System.Windows.Forms.TextBox txbAuthorizerName;
        private System.Windows.Forms.Label lblAuthorizerAfm;
        private System.Windows.Forms.Label lblAuthorizerIdIssuer;
        private System.Windows.Forms.Label lblAuthorizerIdNumber;
        private System.Windows.Forms.Label lblAuthorizerBirthPlace;
        private System.Windows.Forms.Label lblAuthorizerBirthdate;
        private System.Windows.Forms.Label labelAuthorizerKinotitaTkCountry;
        private System.Windows.Forms.TextBox txbAuthorizerDoy;
        private System.Windows.Forms.Label lblDoy;
        private System.Windows.Forms.TextBox txbAuthorizerSurname;
        private System.Windows.Forms.Label llbAuthorizerSurname;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnTemplateFilePath;
        private System.Windows.Forms.Button btnPrintAsPdf;
    }
}
