namespace KtimaStatement
{
    using KtimaStatement.ControllerExtensions;
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Windows;
    using System.Windows.Forms;

    public partial class RightControl
    {
        private IContainer components = null;
        private TabControl tbcBldAndSub;
        private TabPage tbpBld;
        private BindingNavigator navigatorBld;
        private ToolStripButton itemAddBld;
        private ToolStripButton itemDeleteBld;
        private TabPage tbpSubProp;
        private BindingNavigator navigatorFollowup;
        private ToolStripButton itemAddFollowup;
        private ToolStripButton itemDeleteFollowup;
        private Panel pnlProp;
        private RadioButton rdbPropOutOfPlan;
        private RadioButton rdbPropInPlan;
        private System.Windows.Controls.DecimalBox txbPropArea;
        private TextBox txbPropLocation;
        private System.Windows.Controls.DigitBox txbPropTk;
        private TextBox txbPropStreetNum;
        private TextBox txbPropStreet;
        private BindingSource bsLandUse;
        private BindingSource bsBld;
        private BindingSource bsFollowup;
        private BindingSource bsProp;
        private DataGridView gridBld;
        private DataGridView gridFollowup;
        private Panel pnlRights_part1;
        private ComboBox cmbRightType;
        private BindingSource bsRightType;
        private Panel pnlRights_part2;
        private DataGridView gridDoc;
        private BindingSource bsDoc;
        private BindingNavigator navigatorDoc;
        private ToolStripButton itemAddDoc;
        private ToolStripButton itemDeleteDoc;
        private TextBox txbDouliaDescription;
        private BindingSource bsWayownType;
        private TextBox txbRightFraction;
        private Panel pnlDocOther;
        private CheckBox ckb2;
        private CheckBox ckb1;
        private ComboBox cmbLandUse;
        private BindingSource bsDocOther;
        private DataGridView gridDocOther;
        private BindingNavigator navigatorDocOther;
        private ToolStripButton itemAddDocOther;
        private ToolStripButton itemDeleteDocOther;
        private ToolTip toolTipRightControl;
        private TabControl tbcProp;
        private TabPage tbpProp;
        private TabPage tbpLocation;
        private Panel pnlLocationPart1;
        private Panel pnlTabLocationLabel1;
        private Panel pnlTabLocationLabel2;
        private Panel pnlTabLocationComments;
        private RichTextBox txbPropComment;
        private CheckBox ckbWms;
        private CheckBox ckbPropTopo;
        private CheckBox ckbPropTopoOther;
        private Panel pnlGridPropGps;
        private BindingNavigator navigatorPropGps;
        private ToolStripButton itemAddPropGps;
        private BindingSource bsPropGps;
        private ToolStripButton itemDeletePropGps;
        private CheckBox ckbPropGps;
        private DataGridView gridPropNeighbor;
        private BindingSource bsPropNeighbor;
        private BindingNavigator navigatorPropNeighbor;
        private ToolStripButton itemAddPropNeighbor;
        private ToolStripButton itemDeletePropNeighbor;
        private DataGridView gridPropCoowner;
        private BindingSource bsPropCoowner;
        private BindingNavigator navigatorPropCoowner;
        private ToolStripButton itemAddPropCoowner;
        private ToolStripButton itemDeletePropCoowner;
        private System.Windows.Controls.DigitBox txbPropTopoYear;
        private BindingSource bsPropTopo;
        private System.Windows.Controls.DecimalBox txbPropTopoArea;
        private BindingSource bsPropTopoOther;
        private System.Windows.Controls.DecimalBox txbPropTopoOtherArea;
        private System.Windows.Controls.DigitBox txbPropTopoOtherYear;
        private TabPage tbpMap;
        private Panel pnlMap;
        private SplitContainer splitContainer1;
        private DataGridView gridPropGps;
        private DataGridViewTextBoxColumn colCoownerSurname;
        private DataGridViewTextBoxColumn colCoownerName;
        private DataGridViewTextBoxColumn colCoownerFName;
        private DataGridViewTextBoxColumn colNeighborSurname;
        private DataGridViewTextBoxColumn colNeighbor;
        private ToolStripLabel lblNavigatorBld;
        private ToolStripLabel lblNavigatorFollowup;
        private ToolStripLabel lblNavigationDoc;
        private ToolStripLabel lblNavigationDocOther;
        private ToolStripLabel lblNavigatorGps;
        private SharpMap.Forms.ToolBar.MapZoomToolStrip mapToolStrip;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripDropDownButton dropdownMapChoises;
        private ToolStripMenuItem itemAddPin;
        private ToolStripMenuItem itemDrawPolygone;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem itemLoadShape;
        private ToolStripMenuItem itemLoadDfx;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem itemClearMap;
        private ToolStripDropDownButton dropdownMapBackground;
        private ToolStripSeparator itemSeparatorCustom;
        private ToolStripMenuItem itemDeactivateBackground;
        private CheckBox ckbPrintPolCoord;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem itemSavePolygonCoordAsCsv;
        private ToolStripSeparator itemSeparatorXzy;
        private ToolStripMenuItem itemCustomBackgroundManager;
        private Label lblError;
        private ToolStripMenuItem itemStopDraw;
        private BindingSource bsLandUseAst;
        private ToolStripMenuItem itemLoadKmlKmzShape;
        private ToolStripMenuItem itemLoadKmlKmzFile;
        private ToolStripMenuItem itemXyzBackgroundManager;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem itemDxfCoordToCsv;
        private RadioButton rdbMix;
        private RadioButton rdbVertical;
        private RadioButton rdbHorizontal;
        private GroupBox grbSubPropRadioButtons;
        private DataGridViewTextBoxColumn colX;
        private DataGridViewTextBoxColumn colY;
        private DataGridViewComboBoxColumn cmbOther;
        private DataGridViewButtonColumn colGridDocOtherButton;
        private DataGridViewLinkColumn colGridDocOtherFilePath;
        private DataGridViewTextBoxColumn colDescription;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DataGridViewComboBoxColumn dataGridViewTextBoxColumn6;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private DataGridViewComboBoxColumn dataGridViewTextBoxColumn9;
        private DataGridViewComboBoxColumn cmbFollowupLandUse;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private DataGridViewComboBoxColumn comboDocType;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private DataGridViewTextBoxColumn txbDocDate;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn18;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn19;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn20;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn21;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn22;
        private DataGridViewComboBoxColumn cmbLegalWayown;
        private DataGridViewTextBoxColumn Fraction;
        private DataGridViewButtonColumn colGridDocButton;
        private DataGridViewLinkColumn colGridDocFilePath;
        private DataGridViewTextBoxColumn colRegitryDate;
        private Button btnAreaAutocomplete;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            this.Controls.Clear();
            base.Dispose(disposing);
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RightControl));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tbcBldAndSub = new System.Windows.Forms.TabControl();
            this.tbpBld = new System.Windows.Forms.TabPage();
            this.gridBld = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.bsLandUseAst = new System.Windows.Forms.BindingSource(this.components);
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.bsBld = new System.Windows.Forms.BindingSource(this.components);
            this.navigatorBld = new System.Windows.Forms.BindingNavigator(this.components);
            this.lblNavigatorBld = new System.Windows.Forms.ToolStripLabel();
            this.itemAddBld = new System.Windows.Forms.ToolStripButton();
            this.itemDeleteBld = new System.Windows.Forms.ToolStripButton();
            this.tbpSubProp = new System.Windows.Forms.TabPage();
            this.grbSubPropRadioButtons = new System.Windows.Forms.GroupBox();
            this.rdbMix = new System.Windows.Forms.RadioButton();
            this.rdbVertical = new System.Windows.Forms.RadioButton();
            this.rdbHorizontal = new System.Windows.Forms.RadioButton();
            this.gridFollowup = new System.Windows.Forms.DataGridView();
            this.cmbFollowupLandUse = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.bsLandUse = new System.Windows.Forms.BindingSource(this.components);
            this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bsFollowup = new System.Windows.Forms.BindingSource(this.components);
            this.navigatorFollowup = new System.Windows.Forms.BindingNavigator(this.components);
            this.lblNavigatorFollowup = new System.Windows.Forms.ToolStripLabel();
            this.itemAddFollowup = new System.Windows.Forms.ToolStripButton();
            this.itemDeleteFollowup = new System.Windows.Forms.ToolStripButton();
            this.pnlDocOther = new System.Windows.Forms.Panel();
            this.ckb2 = new System.Windows.Forms.CheckBox();
            this.ckb1 = new System.Windows.Forms.CheckBox();
            this.navigatorDoc = new System.Windows.Forms.BindingNavigator(this.components);
            this.lblNavigationDoc = new System.Windows.Forms.ToolStripLabel();
            this.itemAddDoc = new System.Windows.Forms.ToolStripButton();
            this.itemDeleteDoc = new System.Windows.Forms.ToolStripButton();
            this.gridDoc = new System.Windows.Forms.DataGridView();
            this.comboDocType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewTextBoxColumn14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txbDocDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmbLegalWayown = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.bsWayownType = new System.Windows.Forms.BindingSource(this.components);
            this.Fraction = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGridDocButton = new System.Windows.Forms.DataGridViewButtonColumn();
            this.colGridDocFilePath = new System.Windows.Forms.DataGridViewLinkColumn();
            this.colRegitryDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bsDoc = new System.Windows.Forms.BindingSource(this.components);
            this.pnlRights_part2 = new System.Windows.Forms.Panel();
            this.txbRightFraction = new System.Windows.Forms.TextBox();
            this.bsProp = new System.Windows.Forms.BindingSource(this.components);
            this.txbDouliaDescription = new System.Windows.Forms.TextBox();
            this.pnlRights_part1 = new System.Windows.Forms.Panel();
            this.cmbRightType = new System.Windows.Forms.ComboBox();
            this.bsRightType = new System.Windows.Forms.BindingSource(this.components);
            this.pnlProp = new System.Windows.Forms.Panel();
            this.btnAreaAutocomplete = new System.Windows.Forms.Button();
            this.cmbLandUse = new System.Windows.Forms.ComboBox();
            this.rdbPropOutOfPlan = new System.Windows.Forms.RadioButton();
            this.rdbPropInPlan = new System.Windows.Forms.RadioButton();
            this.txbPropArea = new System.Windows.Controls.DecimalBox();
            this.txbPropLocation = new System.Windows.Forms.TextBox();
            this.txbPropTk = new System.Windows.Controls.DigitBox();
            this.txbPropStreetNum = new System.Windows.Forms.TextBox();
            this.txbPropStreet = new System.Windows.Forms.TextBox();
            this.bsDocOther = new System.Windows.Forms.BindingSource(this.components);
            this.gridDocOther = new System.Windows.Forms.DataGridView();
            this.cmbOther = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colGridDocOtherButton = new System.Windows.Forms.DataGridViewButtonColumn();
            this.colGridDocOtherFilePath = new System.Windows.Forms.DataGridViewLinkColumn();
            this.colDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.navigatorDocOther = new System.Windows.Forms.BindingNavigator(this.components);
            this.lblNavigationDocOther = new System.Windows.Forms.ToolStripLabel();
            this.itemAddDocOther = new System.Windows.Forms.ToolStripButton();
            this.itemDeleteDocOther = new System.Windows.Forms.ToolStripButton();
            this.toolTipRightControl = new System.Windows.Forms.ToolTip(this.components);
            this.ckbPrintPolCoord = new System.Windows.Forms.CheckBox();
            this.navigatorPropGps = new System.Windows.Forms.BindingNavigator(this.components);
            this.bsPropGps = new System.Windows.Forms.BindingSource(this.components);
            this.lblNavigatorGps = new System.Windows.Forms.ToolStripLabel();
            this.itemAddPropGps = new System.Windows.Forms.ToolStripButton();
            this.itemDeletePropGps = new System.Windows.Forms.ToolStripButton();
            this.tbcProp = new System.Windows.Forms.TabControl();
            this.tbpProp = new System.Windows.Forms.TabPage();
            this.tbpLocation = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.navigatorPropCoowner = new System.Windows.Forms.BindingNavigator(this.components);
            this.bsPropCoowner = new System.Windows.Forms.BindingSource(this.components);
            this.itemAddPropCoowner = new System.Windows.Forms.ToolStripButton();
            this.itemDeletePropCoowner = new System.Windows.Forms.ToolStripButton();
            this.gridPropCoowner = new System.Windows.Forms.DataGridView();
            this.colCoownerSurname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCoownerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCoownerFName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.navigatorPropNeighbor = new System.Windows.Forms.BindingNavigator(this.components);
            this.bsPropNeighbor = new System.Windows.Forms.BindingSource(this.components);
            this.itemAddPropNeighbor = new System.Windows.Forms.ToolStripButton();
            this.itemDeletePropNeighbor = new System.Windows.Forms.ToolStripButton();
            this.gridPropNeighbor = new System.Windows.Forms.DataGridView();
            this.colNeighborSurname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNeighbor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlTabLocationComments = new System.Windows.Forms.Panel();
            this.txbPropComment = new System.Windows.Forms.RichTextBox();
            this.pnlTabLocationLabel2 = new System.Windows.Forms.Panel();
            this.pnlGridPropGps = new System.Windows.Forms.Panel();
            this.gridPropGps = new System.Windows.Forms.DataGridView();
            this.colX = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlTabLocationLabel1 = new System.Windows.Forms.Panel();
            this.pnlLocationPart1 = new System.Windows.Forms.Panel();
            this.txbPropTopoOtherArea = new System.Windows.Controls.DecimalBox();
            this.txbPropTopoOtherYear = new System.Windows.Controls.DigitBox();
            this.txbPropTopoArea = new System.Windows.Controls.DecimalBox();
            this.txbPropTopoYear = new System.Windows.Controls.DigitBox();
            this.ckbPropGps = new System.Windows.Forms.CheckBox();
            this.ckbPropTopoOther = new System.Windows.Forms.CheckBox();
            this.ckbPropTopo = new System.Windows.Forms.CheckBox();
            this.ckbWms = new System.Windows.Forms.CheckBox();
            this.tbpMap = new System.Windows.Forms.TabPage();
            this.mapToolStrip = new SharpMap.Forms.ToolBar.MapZoomToolStrip(this.components);
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.dropdownMapChoises = new System.Windows.Forms.ToolStripDropDownButton();
            this.itemAddPin = new System.Windows.Forms.ToolStripMenuItem();
            this.itemDrawPolygone = new System.Windows.Forms.ToolStripMenuItem();
            this.itemLoadKmlKmzShape = new System.Windows.Forms.ToolStripMenuItem();
            this.itemStopDraw = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.itemLoadShape = new System.Windows.Forms.ToolStripMenuItem();
            this.itemLoadDfx = new System.Windows.Forms.ToolStripMenuItem();
            this.itemLoadKmlKmzFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.itemSavePolygonCoordAsCsv = new System.Windows.Forms.ToolStripMenuItem();
            this.itemDxfCoordToCsv = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.itemClearMap = new System.Windows.Forms.ToolStripMenuItem();
            this.dropdownMapBackground = new System.Windows.Forms.ToolStripDropDownButton();
            this.itemXyzBackgroundManager = new System.Windows.Forms.ToolStripMenuItem();
            this.itemSeparatorXzy = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.itemCustomBackgroundManager = new System.Windows.Forms.ToolStripMenuItem();
            this.itemSeparatorCustom = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.itemDeactivateBackground = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlMap = new System.Windows.Forms.Panel();
            this.lblError = new System.Windows.Forms.Label();
            this.bsPropTopo = new System.Windows.Forms.BindingSource(this.components);
            this.bsPropTopoOther = new System.Windows.Forms.BindingSource(this.components);
            this.tbcBldAndSub.SuspendLayout();
            this.tbpBld.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridBld)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsLandUseAst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsBld)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navigatorBld)).BeginInit();
            this.navigatorBld.SuspendLayout();
            this.tbpSubProp.SuspendLayout();
            this.grbSubPropRadioButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridFollowup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsLandUse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsFollowup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navigatorFollowup)).BeginInit();
            this.navigatorFollowup.SuspendLayout();
            this.pnlDocOther.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navigatorDoc)).BeginInit();
            this.navigatorDoc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDoc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsWayownType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDoc)).BeginInit();
            this.pnlRights_part2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsProp)).BeginInit();
            this.pnlRights_part1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsRightType)).BeginInit();
            this.pnlProp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsDocOther)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridDocOther)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navigatorDocOther)).BeginInit();
            this.navigatorDocOther.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navigatorPropGps)).BeginInit();
            this.navigatorPropGps.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsPropGps)).BeginInit();
            this.tbcProp.SuspendLayout();
            this.tbpProp.SuspendLayout();
            this.tbpLocation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navigatorPropCoowner)).BeginInit();
            this.navigatorPropCoowner.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsPropCoowner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridPropCoowner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navigatorPropNeighbor)).BeginInit();
            this.navigatorPropNeighbor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsPropNeighbor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridPropNeighbor)).BeginInit();
            this.pnlTabLocationComments.SuspendLayout();
            this.pnlGridPropGps.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridPropGps)).BeginInit();
            this.pnlLocationPart1.SuspendLayout();
            this.tbpMap.SuspendLayout();
            this.mapToolStrip.SuspendLayout();
            this.pnlMap.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsPropTopo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPropTopoOther)).BeginInit();
            this.SuspendLayout();
            // 
            // tbcBldAndSub
            // 
            this.tbcBldAndSub.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.tbcBldAndSub.Controls.Add(this.tbpBld);
            this.tbcBldAndSub.Controls.Add(this.tbpSubProp);
            this.tbcBldAndSub.Location = new System.Drawing.Point(9, 129);
            this.tbcBldAndSub.Name = "tbcBldAndSub";
            this.tbcBldAndSub.SelectedIndex = 0;
            this.tbcBldAndSub.ShowToolTips = true;
            this.tbcBldAndSub.Size = new System.Drawing.Size(898, 311);
            this.tbcBldAndSub.TabIndex = 1;
            this.tbcBldAndSub.Selected += new System.Windows.Forms.TabControlEventHandler(this.tbcBldAndSub_Selected);
            this.tbcBldAndSub.Deselected += new System.Windows.Forms.TabControlEventHandler(this.tbcBldAndSub_Deselected);
            // 
            // tbpBld
            // 
            this.tbpBld.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbpBld.Controls.Add(this.gridBld);
            this.tbpBld.Controls.Add(this.navigatorBld);
            this.tbpBld.Location = new System.Drawing.Point(4, 22);
            this.tbpBld.Name = "tbpBld";
            this.tbpBld.Padding = new System.Windows.Forms.Padding(3);
            this.tbpBld.Size = new System.Drawing.Size(890, 285);
            this.tbpBld.TabIndex = 0;
            this.tbpBld.Text = "Κτίρια";
            this.tbpBld.UseVisualStyleBackColor = true;
            // 
            // gridBld
            // 
            this.gridBld.AllowUserToAddRows = false;
            this.gridBld.AllowUserToDeleteRows = false;
            this.gridBld.AllowUserToResizeRows = false;
            this.gridBld.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gridBld.AutoGenerateColumns = false;
            this.gridBld.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridBld.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4,
            this.dataGridViewTextBoxColumn5,
            this.dataGridViewTextBoxColumn6,
            this.dataGridViewTextBoxColumn7,
            this.dataGridViewTextBoxColumn8,
            this.dataGridViewTextBoxColumn9});
            this.gridBld.DataSource = this.bsBld;
            this.gridBld.Location = new System.Drawing.Point(3, 30);
            this.gridBld.MultiSelect = false;
            this.gridBld.Name = "gridBld";
            this.gridBld.Size = new System.Drawing.Size(879, 204);
            this.gridBld.TabIndex = 1;
            this.gridBld.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.grid_DataError);
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "year";
            this.dataGridViewTextBoxColumn3.HeaderText = "Έτος";
            this.dataGridViewTextBoxColumn3.MaxInputLength = 4;
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.Width = 80;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "tot_floors";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn4.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewTextBoxColumn4.HeaderText = "Συνολικός αριθμός ορόφων(πλην υπογείων)";
            this.dataGridViewTextBoxColumn4.MaxInputLength = 4;
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.DataPropertyName = "area_floors";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "N2";
            this.dataGridViewTextBoxColumn5.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewTextBoxColumn5.HeaderText = "Συνολικό εμβαδόν ορόφων σε τ.μ. (πλην υπογείων)";
            this.dataGridViewTextBoxColumn5.MaxInputLength = 16;
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.Width = 150;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn6.DataPropertyName = "floors_use_code";
            this.dataGridViewTextBoxColumn6.DataSource = this.bsLandUseAst;
            this.dataGridViewTextBoxColumn6.DisplayMember = "land_use_descr";
            this.dataGridViewTextBoxColumn6.HeaderText = "Χρήση κτιρίου";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewTextBoxColumn6.ValueMember = "land_use_id";
            this.dataGridViewTextBoxColumn6.Width = 94;
            // 
            // bsLandUseAst
            // 
            this.bsLandUseAst.DataSource = typeof(LUT_LAND_USE);
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.DataPropertyName = "tot_floors_under";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn7.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewTextBoxColumn7.HeaderText = "Συνολικός αριθμός υπογείων";
            this.dataGridViewTextBoxColumn7.MaxInputLength = 4;
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.DataPropertyName = "area_under";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "N2";
            dataGridViewCellStyle4.NullValue = null;
            this.dataGridViewTextBoxColumn8.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewTextBoxColumn8.HeaderText = "Συνολικό εμβαδόν υπογείων σε τ.μ.";
            this.dataGridViewTextBoxColumn8.MaxInputLength = 16;
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn9.DataPropertyName = "floors_under_use_code";
            this.dataGridViewTextBoxColumn9.DataSource = this.bsLandUseAst;
            this.dataGridViewTextBoxColumn9.DisplayMember = "land_use_descr";
            this.dataGridViewTextBoxColumn9.HeaderText = "Χρήση υπογείων";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn9.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewTextBoxColumn9.ValueMember = "land_use_id";
            this.dataGridViewTextBoxColumn9.Width = 105;
            // 
            // bsBld
            // 
            this.bsBld.DataSource = typeof(BLD);
            // 
            // navigatorBld
            // 
            this.navigatorBld.AddNewItem = null;
            this.navigatorBld.CountItem = null;
            this.navigatorBld.DeleteItem = null;
            this.navigatorBld.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.navigatorBld.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblNavigatorBld,
            this.itemAddBld,
            this.itemDeleteBld});
            this.navigatorBld.Location = new System.Drawing.Point(3, 3);
            this.navigatorBld.MoveFirstItem = null;
            this.navigatorBld.MoveLastItem = null;
            this.navigatorBld.MoveNextItem = null;
            this.navigatorBld.MovePreviousItem = null;
            this.navigatorBld.Name = "navigatorBld";
            this.navigatorBld.PositionItem = null;
            this.navigatorBld.Size = new System.Drawing.Size(882, 25);
            this.navigatorBld.TabIndex = 0;
            this.navigatorBld.Text = "bindingNavigator1";
            // 
            // lblNavigatorBld
            // 
            this.lblNavigatorBld.Name = "lblNavigatorBld";
            this.lblNavigatorBld.Size = new System.Drawing.Size(40, 22);
            this.lblNavigatorBld.Text = "Κτίρια";
            // 
            // itemAddBld
            // 
            this.itemAddBld.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.itemAddBld.Image = ((System.Drawing.Image)(resources.GetObject("itemAddBld.Image")));
            this.itemAddBld.Name = "itemAddBld";
            this.itemAddBld.RightToLeftAutoMirrorImage = true;
            this.itemAddBld.Size = new System.Drawing.Size(23, 22);
            this.itemAddBld.Text = "Add new";
            this.itemAddBld.ToolTipText = "Προσθήκη νέου κτιρίου";
            this.itemAddBld.Click += new System.EventHandler(this.itemAdd_Click);
            // 
            // itemDeleteBld
            // 
            this.itemDeleteBld.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.itemDeleteBld.Image = ((System.Drawing.Image)(resources.GetObject("itemDeleteBld.Image")));
            this.itemDeleteBld.Name = "itemDeleteBld";
            this.itemDeleteBld.RightToLeftAutoMirrorImage = true;
            this.itemDeleteBld.Size = new System.Drawing.Size(23, 22);
            this.itemDeleteBld.Text = "Delete";
            this.itemDeleteBld.ToolTipText = "Διαγραφή κτιρίου";
            this.itemDeleteBld.Click += new System.EventHandler(this.itemDelete_Click);
            // 
            // tbpSubProp
            // 
            this.tbpSubProp.AutoScroll = true;
            this.tbpSubProp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbpSubProp.Controls.Add(this.grbSubPropRadioButtons);
            this.tbpSubProp.Controls.Add(this.gridFollowup);
            this.tbpSubProp.Controls.Add(this.navigatorFollowup);
            this.tbpSubProp.Location = new System.Drawing.Point(4, 22);
            this.tbpSubProp.Name = "tbpSubProp";
            this.tbpSubProp.Padding = new System.Windows.Forms.Padding(3);
            this.tbpSubProp.Size = new System.Drawing.Size(890, 285);
            this.tbpSubProp.TabIndex = 1;
            this.tbpSubProp.Text = "Διηρημένη";
            this.tbpSubProp.UseVisualStyleBackColor = true;
            // 
            // grbSubPropRadioButtons
            // 
            this.grbSubPropRadioButtons.Controls.Add(this.rdbMix);
            this.grbSubPropRadioButtons.Controls.Add(this.rdbVertical);
            this.grbSubPropRadioButtons.Controls.Add(this.rdbHorizontal);
            this.grbSubPropRadioButtons.Location = new System.Drawing.Point(728, 6);
            this.grbSubPropRadioButtons.Name = "grbSubPropRadioButtons";
            this.grbSubPropRadioButtons.Size = new System.Drawing.Size(115, 85);
            this.grbSubPropRadioButtons.TabIndex = 6;
            this.grbSubPropRadioButtons.TabStop = false;
            this.grbSubPropRadioButtons.Text = "Τύπος ιδιοκτησίας";
            // 
            // rdbMix
            // 
            this.rdbMix.AutoSize = true;
            this.rdbMix.Location = new System.Drawing.Point(6, 65);
            this.rdbMix.Name = "rdbMix";
            this.rdbMix.Size = new System.Drawing.Size(68, 17);
            this.rdbMix.TabIndex = 2;
            this.rdbMix.TabStop = true;
            this.rdbMix.Text = "Σύνθετη";
            this.rdbMix.UseVisualStyleBackColor = true;
            // 
            // rdbVertical
            // 
            this.rdbVertical.AutoSize = true;
            this.rdbVertical.Location = new System.Drawing.Point(6, 42);
            this.rdbVertical.Name = "rdbVertical";
            this.rdbVertical.Size = new System.Drawing.Size(62, 17);
            this.rdbVertical.TabIndex = 1;
            this.rdbVertical.TabStop = true;
            this.rdbVertical.Text = "Κάθετη";
            this.rdbVertical.UseVisualStyleBackColor = true;
            // 
            // rdbHorizontal
            // 
            this.rdbHorizontal.AutoSize = true;
            this.rdbHorizontal.Location = new System.Drawing.Point(6, 19);
            this.rdbHorizontal.Name = "rdbHorizontal";
            this.rdbHorizontal.Size = new System.Drawing.Size(74, 17);
            this.rdbHorizontal.TabIndex = 0;
            this.rdbHorizontal.TabStop = true;
            this.rdbHorizontal.Text = "Οριζόντια";
            this.rdbHorizontal.UseVisualStyleBackColor = true;
            // 
            // gridFollowup
            // 
            this.gridFollowup.AllowUserToAddRows = false;
            this.gridFollowup.AllowUserToDeleteRows = false;
            this.gridFollowup.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gridFollowup.AutoGenerateColumns = false;
            this.gridFollowup.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridFollowup.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cmbFollowupLandUse,
            this.dataGridViewTextBoxColumn11,
            this.dataGridViewTextBoxColumn12,
            this.dataGridViewTextBoxColumn13});
            this.gridFollowup.DataSource = this.bsFollowup;
            this.gridFollowup.Location = new System.Drawing.Point(3, 187);
            this.gridFollowup.Name = "gridFollowup";
            this.gridFollowup.Size = new System.Drawing.Size(875, 90);
            this.gridFollowup.TabIndex = 2;
            this.gridFollowup.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.grid_DataError);
            // 
            // cmbFollowupLandUse
            // 
            this.cmbFollowupLandUse.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.cmbFollowupLandUse.DataPropertyName = "followup_use_code";
            this.cmbFollowupLandUse.DataSource = this.bsLandUse;
            dataGridViewCellStyle5.Format = "F2";
            this.cmbFollowupLandUse.DefaultCellStyle = dataGridViewCellStyle5;
            this.cmbFollowupLandUse.DisplayMember = "land_use_descr";
            this.cmbFollowupLandUse.HeaderText = "Χρήση";
            this.cmbFollowupLandUse.Name = "cmbFollowupLandUse";
            this.cmbFollowupLandUse.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cmbFollowupLandUse.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.cmbFollowupLandUse.ValueMember = "land_use_id";
            this.cmbFollowupLandUse.Width = 64;
            // 
            // bsLandUse
            // 
            this.bsLandUse.DataSource = typeof(LUT_LAND_USE);
            // 
            // dataGridViewTextBoxColumn11
            // 
            this.dataGridViewTextBoxColumn11.DataPropertyName = "floor";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn11.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewTextBoxColumn11.HeaderText = "Όροφος";
            this.dataGridViewTextBoxColumn11.MaxInputLength = 50;
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            // 
            // dataGridViewTextBoxColumn12
            // 
            this.dataGridViewTextBoxColumn12.DataPropertyName = "area_num";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn12.DefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridViewTextBoxColumn12.HeaderText = "Αριθμός χώρου";
            this.dataGridViewTextBoxColumn12.MaxInputLength = 50;
            this.dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
            // 
            // dataGridViewTextBoxColumn13
            // 
            this.dataGridViewTextBoxColumn13.DataPropertyName = "area";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "N2";
            this.dataGridViewTextBoxColumn13.DefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridViewTextBoxColumn13.HeaderText = "Εμβαδόν σε τ.μ.";
            this.dataGridViewTextBoxColumn13.MaxInputLength = 16;
            this.dataGridViewTextBoxColumn13.Name = "dataGridViewTextBoxColumn13";
            // 
            // bsFollowup
            // 
            this.bsFollowup.DataSource = typeof(FOLLOWUP);
            // 
            // navigatorFollowup
            // 
            this.navigatorFollowup.AddNewItem = null;
            this.navigatorFollowup.CountItem = null;
            this.navigatorFollowup.DeleteItem = null;
            this.navigatorFollowup.Dock = System.Windows.Forms.DockStyle.None;
            this.navigatorFollowup.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.navigatorFollowup.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblNavigatorFollowup,
            this.itemAddFollowup,
            this.itemDeleteFollowup});
            this.navigatorFollowup.Location = new System.Drawing.Point(3, 162);
            this.navigatorFollowup.MoveFirstItem = null;
            this.navigatorFollowup.MoveLastItem = null;
            this.navigatorFollowup.MoveNextItem = null;
            this.navigatorFollowup.MovePreviousItem = null;
            this.navigatorFollowup.Name = "navigatorFollowup";
            this.navigatorFollowup.PositionItem = null;
            this.navigatorFollowup.Size = new System.Drawing.Size(160, 25);
            this.navigatorFollowup.TabIndex = 1;
            this.navigatorFollowup.Text = "bindingNavigator1";
            // 
            // lblNavigatorFollowup
            // 
            this.lblNavigatorFollowup.Name = "lblNavigatorFollowup";
            this.lblNavigatorFollowup.Size = new System.Drawing.Size(111, 22);
            this.lblNavigatorFollowup.Text = "Παρακολουθήματα";
            // 
            // itemAddFollowup
            // 
            this.itemAddFollowup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.itemAddFollowup.Image = ((System.Drawing.Image)(resources.GetObject("itemAddFollowup.Image")));
            this.itemAddFollowup.Name = "itemAddFollowup";
            this.itemAddFollowup.RightToLeftAutoMirrorImage = true;
            this.itemAddFollowup.Size = new System.Drawing.Size(23, 22);
            this.itemAddFollowup.Text = "Add new";
            this.itemAddFollowup.ToolTipText = "Προσθήκη διηρημένης";
            this.itemAddFollowup.Click += new System.EventHandler(this.itemAdd_Click);
            // 
            // itemDeleteFollowup
            // 
            this.itemDeleteFollowup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.itemDeleteFollowup.Image = ((System.Drawing.Image)(resources.GetObject("itemDeleteFollowup.Image")));
            this.itemDeleteFollowup.Name = "itemDeleteFollowup";
            this.itemDeleteFollowup.RightToLeftAutoMirrorImage = true;
            this.itemDeleteFollowup.Size = new System.Drawing.Size(23, 22);
            this.itemDeleteFollowup.Text = "Delete";
            this.itemDeleteFollowup.ToolTipText = "Διαγραφή διηρημένης";
            this.itemDeleteFollowup.Click += new System.EventHandler(this.itemDelete_Click);
            // 
            // pnlDocOther
            // 
            this.pnlDocOther.BackgroundImage = global::KtimaStatement.Properties.Resources.Doc_other;
            this.pnlDocOther.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pnlDocOther.Controls.Add(this.ckb2);
            this.pnlDocOther.Controls.Add(this.ckb1);
            this.pnlDocOther.Location = new System.Drawing.Point(9, 728);
            this.pnlDocOther.Name = "pnlDocOther";
            this.pnlDocOther.Size = new System.Drawing.Size(864, 32);
            this.pnlDocOther.TabIndex = 6;
            // 
            // ckb2
            // 
            this.ckb2.AutoSize = true;
            this.ckb2.Location = new System.Drawing.Point(660, 9);
            this.ckb2.Name = "ckb2";
            this.ckb2.Size = new System.Drawing.Size(15, 14);
            this.ckb2.TabIndex = 1;
            this.ckb2.UseVisualStyleBackColor = true;
            this.ckb2.CheckedChanged += new System.EventHandler(this.ckb_CheckedChanged);
            // 
            // ckb1
            // 
            this.ckb1.AutoSize = true;
            this.ckb1.Location = new System.Drawing.Point(300, 9);
            this.ckb1.Name = "ckb1";
            this.ckb1.Size = new System.Drawing.Size(15, 14);
            this.ckb1.TabIndex = 0;
            this.ckb1.UseVisualStyleBackColor = true;
            this.ckb1.CheckedChanged += new System.EventHandler(this.ckb_CheckedChanged);
            // 
            // navigatorDoc
            // 
            this.navigatorDoc.AddNewItem = null;
            this.navigatorDoc.CountItem = null;
            this.navigatorDoc.DeleteItem = null;
            this.navigatorDoc.Dock = System.Windows.Forms.DockStyle.None;
            this.navigatorDoc.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.navigatorDoc.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblNavigationDoc,
            this.itemAddDoc,
            this.itemDeleteDoc});
            this.navigatorDoc.Location = new System.Drawing.Point(7, 549);
            this.navigatorDoc.MoveFirstItem = null;
            this.navigatorDoc.MoveLastItem = null;
            this.navigatorDoc.MoveNextItem = null;
            this.navigatorDoc.MovePreviousItem = null;
            this.navigatorDoc.Name = "navigatorDoc";
            this.navigatorDoc.PositionItem = null;
            this.navigatorDoc.Size = new System.Drawing.Size(141, 25);
            this.navigatorDoc.TabIndex = 4;
            // 
            // lblNavigationDoc
            // 
            this.lblNavigationDoc.Name = "lblNavigationDoc";
            this.lblNavigationDoc.Size = new System.Drawing.Size(92, 22);
            this.lblNavigationDoc.Text = "Στοιχεία Τίτλων";
            // 
            // itemAddDoc
            // 
            this.itemAddDoc.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.itemAddDoc.Image = ((System.Drawing.Image)(resources.GetObject("itemAddDoc.Image")));
            this.itemAddDoc.Name = "itemAddDoc";
            this.itemAddDoc.RightToLeftAutoMirrorImage = true;
            this.itemAddDoc.Size = new System.Drawing.Size(23, 22);
            this.itemAddDoc.Text = "Add new";
            this.itemAddDoc.ToolTipText = "Προσθήκη εγγράφου";
            this.itemAddDoc.Click += new System.EventHandler(this.itemAdd_Click);
            // 
            // itemDeleteDoc
            // 
            this.itemDeleteDoc.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.itemDeleteDoc.Image = ((System.Drawing.Image)(resources.GetObject("itemDeleteDoc.Image")));
            this.itemDeleteDoc.Name = "itemDeleteDoc";
            this.itemDeleteDoc.RightToLeftAutoMirrorImage = true;
            this.itemDeleteDoc.Size = new System.Drawing.Size(23, 22);
            this.itemDeleteDoc.Text = "Delete";
            this.itemDeleteDoc.ToolTipText = "Διαγραφή εγγράφου";
            this.itemDeleteDoc.Click += new System.EventHandler(this.itemDelete_Click);
            // 
            // gridDoc
            // 
            this.gridDoc.AllowUserToAddRows = false;
            this.gridDoc.AllowUserToDeleteRows = false;
            this.gridDoc.AllowUserToResizeRows = false;
            this.gridDoc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gridDoc.AutoGenerateColumns = false;
            this.gridDoc.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridDoc.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.comboDocType,
            this.dataGridViewTextBoxColumn14,
            this.txbDocDate,
            this.dataGridViewTextBoxColumn16,
            this.dataGridViewTextBoxColumn18,
            this.dataGridViewTextBoxColumn19,
            this.dataGridViewTextBoxColumn20,
            this.dataGridViewTextBoxColumn21,
            this.dataGridViewTextBoxColumn22,
            this.cmbLegalWayown,
            this.Fraction,
            this.colGridDocButton,
            this.colGridDocFilePath,
            this.colRegitryDate});
            this.gridDoc.DataSource = this.bsDoc;
            this.gridDoc.Location = new System.Drawing.Point(6, 577);
            this.gridDoc.MultiSelect = false;
            this.gridDoc.Name = "gridDoc";
            this.gridDoc.Size = new System.Drawing.Size(899, 146);
            this.gridDoc.TabIndex = 5;
            this.gridDoc.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridDoc_CellContentClick);
            this.gridDoc.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.gridDoc_DataBindingComplete);
            this.gridDoc.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.grid_DataError);
            // 
            // comboDocType
            // 
            this.comboDocType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.comboDocType.HeaderText = "Είδος τίτλου";
            this.comboDocType.MaxDropDownItems = 60;
            this.comboDocType.Name = "comboDocType";
            this.comboDocType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.comboDocType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.comboDocType.Width = 87;
            // 
            // dataGridViewTextBoxColumn14
            // 
            this.dataGridViewTextBoxColumn14.DataPropertyName = "doc_num";
            this.dataGridViewTextBoxColumn14.HeaderText = "Αριθμός τίτλου";
            this.dataGridViewTextBoxColumn14.MaxInputLength = 11;
            this.dataGridViewTextBoxColumn14.Name = "dataGridViewTextBoxColumn14";
            // 
            // txbDocDate
            // 
            this.txbDocDate.DataPropertyName = "DocDate";
            this.txbDocDate.HeaderText = "Ημερομηνία τίτλου";
            this.txbDocDate.MaxInputLength = 10;
            this.txbDocDate.Name = "txbDocDate";
            // 
            // dataGridViewTextBoxColumn16
            // 
            this.dataGridViewTextBoxColumn16.DataPropertyName = "doc_issuer_name";
            this.dataGridViewTextBoxColumn16.HeaderText = "Εκδούσα αρχή/στοιχεία συμβολαιογράφου";
            this.dataGridViewTextBoxColumn16.MaxInputLength = 50;
            this.dataGridViewTextBoxColumn16.Name = "dataGridViewTextBoxColumn16";
            // 
            // dataGridViewTextBoxColumn18
            // 
            this.dataGridViewTextBoxColumn18.DataPropertyName = "govt_gaz";
            this.dataGridViewTextBoxColumn18.HeaderText = "Αρ. Τεύχους ΦΕΚ";
            this.dataGridViewTextBoxColumn18.MaxInputLength = 12;
            this.dataGridViewTextBoxColumn18.Name = "dataGridViewTextBoxColumn18";
            // 
            // dataGridViewTextBoxColumn19
            // 
            this.dataGridViewTextBoxColumn19.DataPropertyName = "rgst_name";
            this.dataGridViewTextBoxColumn19.HeaderText = "Υποθηκοφυλάκειο";
            this.dataGridViewTextBoxColumn19.MaxInputLength = 50;
            this.dataGridViewTextBoxColumn19.Name = "dataGridViewTextBoxColumn19";
            // 
            // dataGridViewTextBoxColumn20
            // 
            this.dataGridViewTextBoxColumn20.DataPropertyName = "rgst_vol";
            this.dataGridViewTextBoxColumn20.HeaderText = "Τόμος";
            this.dataGridViewTextBoxColumn20.MaxInputLength = 10;
            this.dataGridViewTextBoxColumn20.Name = "dataGridViewTextBoxColumn20";
            // 
            // dataGridViewTextBoxColumn21
            // 
            this.dataGridViewTextBoxColumn21.DataPropertyName = "rgst_num";
            this.dataGridViewTextBoxColumn21.HeaderText = "Αριθμός";
            this.dataGridViewTextBoxColumn21.MaxInputLength = 9;
            this.dataGridViewTextBoxColumn21.Name = "dataGridViewTextBoxColumn21";
            // 
            // dataGridViewTextBoxColumn22
            // 
            this.dataGridViewTextBoxColumn22.DataPropertyName = "rgst_sheet";
            this.dataGridViewTextBoxColumn22.HeaderText = "Φύλλο εγγραφής";
            this.dataGridViewTextBoxColumn22.MaxInputLength = 11;
            this.dataGridViewTextBoxColumn22.Name = "dataGridViewTextBoxColumn22";
            // 
            // cmbLegalWayown
            // 
            this.cmbLegalWayown.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.cmbLegalWayown.DataPropertyName = "wayown_id";
            this.cmbLegalWayown.DataSource = this.bsWayownType;
            this.cmbLegalWayown.DisplayMember = "wayown_descr";
            this.cmbLegalWayown.HeaderText = "Αιτία κτήσης";
            this.cmbLegalWayown.Name = "cmbLegalWayown";
            this.cmbLegalWayown.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cmbLegalWayown.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.cmbLegalWayown.ValueMember = "wayown_id";
            this.cmbLegalWayown.Width = 89;
            // 
            // bsWayownType
            // 
            this.bsWayownType.DataSource = typeof(LUT_WAYOWN);
            // 
            // Fraction
            // 
            this.Fraction.DataPropertyName = "Fraction";
            this.Fraction.HeaderText = "Ποσοστό δικαιώματος";
            this.Fraction.MaxInputLength = 16;
            this.Fraction.Name = "Fraction";
            // 
            // colGridDocButton
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.NullValue = "+";
            this.colGridDocButton.DefaultCellStyle = dataGridViewCellStyle9;
            this.colGridDocButton.HeaderText = "";
            this.colGridDocButton.Name = "colGridDocButton";
            this.colGridDocButton.Width = 20;
            // 
            // colGridDocFilePath
            // 
            this.colGridDocFilePath.DataPropertyName = "FilePath";
            this.colGridDocFilePath.HeaderText = "Αρχείο εγγράφου";
            this.colGridDocFilePath.Name = "colGridDocFilePath";
            this.colGridDocFilePath.ReadOnly = true;
            this.colGridDocFilePath.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colGridDocFilePath.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // colRegitryDate
            // 
            this.colRegitryDate.DataPropertyName = "DocRegistryDate";
            this.colRegitryDate.HeaderText = "Ημερομηνία μεταγραφής";
            this.colRegitryDate.Name = "colRegitryDate";
            // 
            // bsDoc
            // 
            this.bsDoc.DataSource = typeof(DOC);
            // 
            // pnlRights_part2
            // 
            this.pnlRights_part2.BackgroundImage = global::KtimaStatement.Properties.Resources.Rights_part2;
            this.pnlRights_part2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pnlRights_part2.Controls.Add(this.txbRightFraction);
            this.pnlRights_part2.Controls.Add(this.txbDouliaDescription);
            this.pnlRights_part2.Location = new System.Drawing.Point(6, 508);
            this.pnlRights_part2.Name = "pnlRights_part2";
            this.pnlRights_part2.Size = new System.Drawing.Size(864, 41);
            this.pnlRights_part2.TabIndex = 3;
            // 
            // txbRightFraction
            // 
            this.txbRightFraction.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txbRightFraction.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsProp, "Fraction", true));
            this.txbRightFraction.Location = new System.Drawing.Point(327, 10);
            this.txbRightFraction.MaxLength = 16;
            this.txbRightFraction.Name = "txbRightFraction";
            this.txbRightFraction.Size = new System.Drawing.Size(170, 20);
            this.txbRightFraction.TabIndex = 0;
            // 
            // bsProp
            // 
            this.bsProp.DataSource = typeof(PROP);
            // 
            // txbDouliaDescription
            // 
            this.txbDouliaDescription.AllowDrop = true;
            this.txbDouliaDescription.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.txbDouliaDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txbDouliaDescription.Enabled = false;
            this.txbDouliaDescription.Location = new System.Drawing.Point(649, 10);
            this.txbDouliaDescription.MaxLength = 250;
            this.txbDouliaDescription.Name = "txbDouliaDescription";
            this.txbDouliaDescription.Size = new System.Drawing.Size(210, 20);
            this.txbDouliaDescription.TabIndex = 1;
            // 
            // pnlRights_part1
            // 
            this.pnlRights_part1.BackgroundImage = global::KtimaStatement.Properties.Resources.Rights_part1;
            this.pnlRights_part1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pnlRights_part1.Controls.Add(this.cmbRightType);
            this.pnlRights_part1.Location = new System.Drawing.Point(6, 454);
            this.pnlRights_part1.Name = "pnlRights_part1";
            this.pnlRights_part1.Size = new System.Drawing.Size(864, 49);
            this.pnlRights_part1.TabIndex = 2;
            // 
            // cmbRightType
            // 
            this.cmbRightType.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bsProp, "right_type_id", true));
            this.cmbRightType.DataSource = this.bsRightType;
            this.cmbRightType.DisplayMember = "right_type_descr";
            this.cmbRightType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRightType.FormattingEnabled = true;
            this.cmbRightType.Location = new System.Drawing.Point(649, 25);
            this.cmbRightType.Name = "cmbRightType";
            this.cmbRightType.Size = new System.Drawing.Size(210, 21);
            this.cmbRightType.TabIndex = 1;
            this.cmbRightType.ValueMember = "right_type_id";
            this.cmbRightType.SelectionChangeCommitted += new System.EventHandler(this.cmbRightType_SelectionChangeCommitted);
            // 
            // bsRightType
            // 
            this.bsRightType.DataSource = typeof(LUT_RIGHT_TYPE);
            // 
            // pnlProp
            // 
            this.pnlProp.BackgroundImage = global::KtimaStatement.Properties.Resources.B1;
            this.pnlProp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pnlProp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlProp.Controls.Add(this.btnAreaAutocomplete);
            this.pnlProp.Controls.Add(this.cmbLandUse);
            this.pnlProp.Controls.Add(this.rdbPropOutOfPlan);
            this.pnlProp.Controls.Add(this.rdbPropInPlan);
            this.pnlProp.Controls.Add(this.txbPropArea);
            this.pnlProp.Controls.Add(this.txbPropLocation);
            this.pnlProp.Controls.Add(this.txbPropTk);
            this.pnlProp.Controls.Add(this.txbPropStreetNum);
            this.pnlProp.Controls.Add(this.txbPropStreet);
            this.pnlProp.Location = new System.Drawing.Point(9, 3);
            this.pnlProp.Name = "pnlProp";
            this.pnlProp.Size = new System.Drawing.Size(870, 124);
            this.pnlProp.TabIndex = 0;
            // 
            // btnAreaAutocomplete
            // 
            this.btnAreaAutocomplete.Location = new System.Drawing.Point(116, 94);
            this.btnAreaAutocomplete.Name = "btnAreaAutocomplete";
            this.btnAreaAutocomplete.Size = new System.Drawing.Size(135, 23);
            this.btnAreaAutocomplete.TabIndex = 8;
            this.btnAreaAutocomplete.Text = "Εμβαδόν από εντοπισμό";
            this.btnAreaAutocomplete.UseVisualStyleBackColor = true;
            this.btnAreaAutocomplete.Click += new System.EventHandler(this.btnAreaAutocomplete_Click);
            // 
            // cmbLandUse
            // 
            this.cmbLandUse.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bsProp, "land_use_code", true));
            this.cmbLandUse.DataSource = this.bsLandUse;
            this.cmbLandUse.DisplayMember = "land_use_descr";
            this.cmbLandUse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLandUse.DropDownWidth = 205;
            this.cmbLandUse.FormattingEnabled = true;
            this.cmbLandUse.Location = new System.Drawing.Point(268, 96);
            this.cmbLandUse.Name = "cmbLandUse";
            this.cmbLandUse.Size = new System.Drawing.Size(135, 21);
            this.cmbLandUse.TabIndex = 5;
            this.cmbLandUse.ValueMember = "land_use_id";
            // 
            // rdbPropOutOfPlan
            // 
            this.rdbPropOutOfPlan.AutoSize = true;
            this.rdbPropOutOfPlan.Checked = true;
            this.rdbPropOutOfPlan.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bsProp, "IsEktosSxediou", true));
            this.rdbPropOutOfPlan.Location = new System.Drawing.Point(833, 99);
            this.rdbPropOutOfPlan.Name = "rdbPropOutOfPlan";
            this.rdbPropOutOfPlan.Size = new System.Drawing.Size(14, 13);
            this.rdbPropOutOfPlan.TabIndex = 7;
            this.rdbPropOutOfPlan.TabStop = true;
            this.rdbPropOutOfPlan.UseVisualStyleBackColor = true;
            // 
            // rdbPropInPlan
            // 
            this.rdbPropInPlan.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bsProp, "is_entos_sxediou", true));
            this.rdbPropInPlan.Location = new System.Drawing.Point(785, 98);
            this.rdbPropInPlan.Name = "rdbPropInPlan";
            this.rdbPropInPlan.Size = new System.Drawing.Size(14, 13);
            this.rdbPropInPlan.TabIndex = 6;
            this.rdbPropInPlan.UseVisualStyleBackColor = true;
            // 
            // txbPropArea
            // 
            this.txbPropArea.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txbPropArea.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsProp, "area", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, "0", "N3"));
            this.txbPropArea.Location = new System.Drawing.Point(3, 96);
            this.txbPropArea.MaxLength = 16;
            this.txbPropArea.Name = "txbPropArea";
            this.txbPropArea.Size = new System.Drawing.Size(105, 20);
            this.txbPropArea.TabIndex = 4;
            this.txbPropArea.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txbPropLocation
            // 
            this.txbPropLocation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txbPropLocation.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txbPropLocation.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsProp, "location", true));
            this.txbPropLocation.Location = new System.Drawing.Point(459, 61);
            this.txbPropLocation.MaxLength = 50;
            this.txbPropLocation.Name = "txbPropLocation";
            this.txbPropLocation.Size = new System.Drawing.Size(400, 20);
            this.txbPropLocation.TabIndex = 3;
            // 
            // txbPropTk
            // 
            this.txbPropTk.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txbPropTk.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsProp, "tk", true));
            this.txbPropTk.Location = new System.Drawing.Point(361, 61);
            this.txbPropTk.MaxLength = 11;
            this.txbPropTk.Name = "txbPropTk";
            this.txbPropTk.Size = new System.Drawing.Size(92, 20);
            this.txbPropTk.TabIndex = 2;
            this.txbPropTk.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txbPropStreetNum
            // 
            this.txbPropStreetNum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txbPropStreetNum.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsProp, "street_num", true));
            this.txbPropStreetNum.Location = new System.Drawing.Point(268, 60);
            this.txbPropStreetNum.MaxLength = 50;
            this.txbPropStreetNum.Name = "txbPropStreetNum";
            this.txbPropStreetNum.Size = new System.Drawing.Size(87, 20);
            this.txbPropStreetNum.TabIndex = 1;
            this.txbPropStreetNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txbPropStreet
            // 
            this.txbPropStreet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txbPropStreet.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txbPropStreet.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsProp, "street", true));
            this.txbPropStreet.Location = new System.Drawing.Point(3, 61);
            this.txbPropStreet.MaxLength = 50;
            this.txbPropStreet.Name = "txbPropStreet";
            this.txbPropStreet.Size = new System.Drawing.Size(259, 20);
            this.txbPropStreet.TabIndex = 0;
            // 
            // gridDocOther
            // 
            this.gridDocOther.AllowUserToAddRows = false;
            this.gridDocOther.AllowUserToDeleteRows = false;
            this.gridDocOther.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gridDocOther.AutoGenerateColumns = false;
            this.gridDocOther.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridDocOther.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cmbOther,
            this.colGridDocOtherButton,
            this.colGridDocOtherFilePath,
            this.colDescription});
            this.gridDocOther.DataSource = this.bsDocOther;
            this.gridDocOther.Location = new System.Drawing.Point(6, 788);
            this.gridDocOther.Name = "gridDocOther";
            this.gridDocOther.Size = new System.Drawing.Size(897, 112);
            this.gridDocOther.TabIndex = 7;
            this.gridDocOther.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridDoc_CellContentClick);
            this.gridDocOther.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.gridDocOther_DataBindingComplete);
            this.gridDocOther.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.grid_DataError);
            // 
            // cmbOther
            // 
            this.cmbOther.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.cmbOther.HeaderText = "Είδος Εγγράφου";
            this.cmbOther.Name = "cmbOther";
            this.cmbOther.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cmbOther.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.cmbOther.Width = 5;
            // 
            // colGridDocOtherButton
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.NullValue = "+";
            this.colGridDocOtherButton.DefaultCellStyle = dataGridViewCellStyle10;
            this.colGridDocOtherButton.HeaderText = "";
            this.colGridDocOtherButton.Name = "colGridDocOtherButton";
            this.colGridDocOtherButton.ReadOnly = true;
            this.colGridDocOtherButton.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colGridDocOtherButton.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colGridDocOtherButton.ToolTipText = "Φόρτωση εγγράφου";
            this.colGridDocOtherButton.Width = 20;
            // 
            // colGridDocOtherFilePath
            // 
            this.colGridDocOtherFilePath.HeaderText = "Αρχείο εγγράφου";
            this.colGridDocOtherFilePath.Name = "colGridDocOtherFilePath";
            this.colGridDocOtherFilePath.ReadOnly = true;
            this.colGridDocOtherFilePath.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colGridDocOtherFilePath.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // colDescription
            // 
            this.colDescription.HeaderText = "Περιγραφή";
            this.colDescription.MaxInputLength = 50;
            this.colDescription.Name = "colDescription";
            // 
            // navigatorDocOther
            // 
            this.navigatorDocOther.AddNewItem = null;
            this.navigatorDocOther.CountItem = null;
            this.navigatorDocOther.DeleteItem = null;
            this.navigatorDocOther.Dock = System.Windows.Forms.DockStyle.None;
            this.navigatorDocOther.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.navigatorDocOther.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblNavigationDocOther,
            this.itemAddDocOther,
            this.itemDeleteDocOther});
            this.navigatorDocOther.Location = new System.Drawing.Point(8, 760);
            this.navigatorDocOther.MoveFirstItem = null;
            this.navigatorDocOther.MoveLastItem = null;
            this.navigatorDocOther.MoveNextItem = null;
            this.navigatorDocOther.MovePreviousItem = null;
            this.navigatorDocOther.Name = "navigatorDocOther";
            this.navigatorDocOther.PositionItem = null;
            this.navigatorDocOther.Size = new System.Drawing.Size(375, 25);
            this.navigatorDocOther.TabIndex = 8;
            this.navigatorDocOther.Text = "bindingNavigator1";
            // 
            // lblNavigationDocOther
            // 
            this.lblNavigationDocOther.Name = "lblNavigationDocOther";
            this.lblNavigationDocOther.Size = new System.Drawing.Size(326, 22);
            this.lblNavigationDocOther.Text = "Στοιχεία τίτλων χρησικτησίας κληρονομιάς χωρίς αποδοχή";
            // 
            // itemAddDocOther
            // 
            this.itemAddDocOther.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.itemAddDocOther.Image = ((System.Drawing.Image)(resources.GetObject("itemAddDocOther.Image")));
            this.itemAddDocOther.Name = "itemAddDocOther";
            this.itemAddDocOther.RightToLeftAutoMirrorImage = true;
            this.itemAddDocOther.Size = new System.Drawing.Size(23, 22);
            this.itemAddDocOther.Text = "Add new";
            this.itemAddDocOther.ToolTipText = "Προσθήκη εγγράφου";
            this.itemAddDocOther.Click += new System.EventHandler(this.itemAdd_Click);
            // 
            // itemDeleteDocOther
            // 
            this.itemDeleteDocOther.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.itemDeleteDocOther.Image = ((System.Drawing.Image)(resources.GetObject("itemDeleteDocOther.Image")));
            this.itemDeleteDocOther.Name = "itemDeleteDocOther";
            this.itemDeleteDocOther.RightToLeftAutoMirrorImage = true;
            this.itemDeleteDocOther.Size = new System.Drawing.Size(23, 22);
            this.itemDeleteDocOther.Text = "Delete";
            this.itemDeleteDocOther.ToolTipText = "Διαγραφή εγγράφου";
            this.itemDeleteDocOther.Click += new System.EventHandler(this.itemDelete_Click);
            // 
            // toolTipRightControl
            // 
            this.toolTipRightControl.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // ckbPrintPolCoord
            // 
            this.ckbPrintPolCoord.AutoSize = true;
            this.ckbPrintPolCoord.Location = new System.Drawing.Point(547, 8);
            this.ckbPrintPolCoord.Name = "ckbPrintPolCoord";
            this.ckbPrintPolCoord.Size = new System.Drawing.Size(219, 17);
            this.ckbPrintPolCoord.TabIndex = 18;
            this.ckbPrintPolCoord.Text = "Εκτύπωση συντεταγμένων πολυγώνου";
            this.toolTipRightControl.SetToolTip(this.ckbPrintPolCoord, "Οι συντεταγμένες του πολυγώνου εκτυπώνονται στο pdf");
            this.ckbPrintPolCoord.UseVisualStyleBackColor = true;
            this.ckbPrintPolCoord.Click += new System.EventHandler(this.ckbLocationTab_Click);
            // 
            // navigatorPropGps
            // 
            this.navigatorPropGps.AddNewItem = null;
            this.navigatorPropGps.BindingSource = this.bsPropGps;
            this.navigatorPropGps.CountItem = null;
            this.navigatorPropGps.DeleteItem = null;
            this.navigatorPropGps.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.navigatorPropGps.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblNavigatorGps,
            this.itemAddPropGps,
            this.itemDeletePropGps});
            this.navigatorPropGps.Location = new System.Drawing.Point(0, 0);
            this.navigatorPropGps.MoveFirstItem = null;
            this.navigatorPropGps.MoveLastItem = null;
            this.navigatorPropGps.MoveNextItem = null;
            this.navigatorPropGps.MovePreviousItem = null;
            this.navigatorPropGps.Name = "navigatorPropGps";
            this.navigatorPropGps.PositionItem = null;
            this.navigatorPropGps.Size = new System.Drawing.Size(867, 25);
            this.navigatorPropGps.TabIndex = 9;
            this.navigatorPropGps.Text = "bindingNavigator1";
            this.toolTipRightControl.SetToolTip(this.navigatorPropGps, "Προσθήκη συντεταγμένων");
            // 
            // lblNavigatorGps
            // 
            this.lblNavigatorGps.Name = "lblNavigatorGps";
            this.lblNavigatorGps.Size = new System.Drawing.Size(85, 22);
            this.lblNavigatorGps.Text = "Συντεταγμένες";
            // 
            // itemAddPropGps
            // 
            this.itemAddPropGps.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.itemAddPropGps.Image = ((System.Drawing.Image)(resources.GetObject("itemAddPropGps.Image")));
            this.itemAddPropGps.Name = "itemAddPropGps";
            this.itemAddPropGps.RightToLeftAutoMirrorImage = true;
            this.itemAddPropGps.Size = new System.Drawing.Size(23, 22);
            this.itemAddPropGps.Text = "Add new";
            this.itemAddPropGps.ToolTipText = "Προσθήκη συντεταγμένων";
            this.itemAddPropGps.Click += new System.EventHandler(this.itemAdd_Click);
            // 
            // itemDeletePropGps
            // 
            this.itemDeletePropGps.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.itemDeletePropGps.Image = ((System.Drawing.Image)(resources.GetObject("itemDeletePropGps.Image")));
            this.itemDeletePropGps.Name = "itemDeletePropGps";
            this.itemDeletePropGps.RightToLeftAutoMirrorImage = true;
            this.itemDeletePropGps.Size = new System.Drawing.Size(23, 22);
            this.itemDeletePropGps.Text = "Delete";
            this.itemDeletePropGps.ToolTipText = "Διαγραφή συντεταγμένων";
            this.itemDeletePropGps.Click += new System.EventHandler(this.itemDelete_Click);
            // 
            // tbcProp
            // 
            this.tbcProp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbcProp.Controls.Add(this.tbpProp);
            this.tbcProp.Controls.Add(this.tbpLocation);
            this.tbcProp.Controls.Add(this.tbpMap);
            this.tbcProp.Location = new System.Drawing.Point(3, 3);
            this.tbcProp.MinimumSize = new System.Drawing.Size(920, 930);
            this.tbcProp.Name = "tbcProp";
            this.tbcProp.SelectedIndex = 0;
            this.tbcProp.Size = new System.Drawing.Size(920, 930);
            this.tbcProp.TabIndex = 8;
            this.tbcProp.SelectedIndexChanged += new System.EventHandler(this.tbcProp_SelectedIndexChanged);
            // 
            // tbpProp
            // 
            this.tbpProp.Controls.Add(this.pnlProp);
            this.tbpProp.Controls.Add(this.navigatorDocOther);
            this.tbpProp.Controls.Add(this.tbcBldAndSub);
            this.tbpProp.Controls.Add(this.gridDocOther);
            this.tbpProp.Controls.Add(this.pnlDocOther);
            this.tbpProp.Controls.Add(this.pnlRights_part1);
            this.tbpProp.Controls.Add(this.pnlRights_part2);
            this.tbpProp.Controls.Add(this.navigatorDoc);
            this.tbpProp.Controls.Add(this.gridDoc);
            this.tbpProp.Location = new System.Drawing.Point(4, 22);
            this.tbpProp.Name = "tbpProp";
            this.tbpProp.Padding = new System.Windows.Forms.Padding(3);
            this.tbpProp.Size = new System.Drawing.Size(912, 904);
            this.tbpProp.TabIndex = 0;
            this.tbpProp.Text = "Στοιχεία ακινήτου";
            this.tbpProp.UseVisualStyleBackColor = true;
            // 
            // tbpLocation
            // 
            this.tbpLocation.Controls.Add(this.splitContainer1);
            this.tbpLocation.Controls.Add(this.pnlTabLocationComments);
            this.tbpLocation.Controls.Add(this.pnlTabLocationLabel2);
            this.tbpLocation.Controls.Add(this.pnlGridPropGps);
            this.tbpLocation.Controls.Add(this.pnlTabLocationLabel1);
            this.tbpLocation.Controls.Add(this.pnlLocationPart1);
            this.tbpLocation.Location = new System.Drawing.Point(4, 22);
            this.tbpLocation.Name = "tbpLocation";
            this.tbpLocation.Padding = new System.Windows.Forms.Padding(3);
            this.tbpLocation.Size = new System.Drawing.Size(912, 904);
            this.tbpLocation.TabIndex = 1;
            this.tbpLocation.Text = "Εντοπισμός ακινήτου";
            this.tbpLocation.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Location = new System.Drawing.Point(7, 478);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.navigatorPropCoowner);
            this.splitContainer1.Panel1.Controls.Add(this.gridPropCoowner);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.navigatorPropNeighbor);
            this.splitContainer1.Panel2.Controls.Add(this.gridPropNeighbor);
            this.splitContainer1.Size = new System.Drawing.Size(861, 151);
            this.splitContainer1.SplitterDistance = 500;
            this.splitContainer1.TabIndex = 10;
            // 
            // navigatorPropCoowner
            // 
            this.navigatorPropCoowner.AddNewItem = null;
            this.navigatorPropCoowner.BindingSource = this.bsPropCoowner;
            this.navigatorPropCoowner.CountItem = null;
            this.navigatorPropCoowner.DeleteItem = null;
            this.navigatorPropCoowner.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.navigatorPropCoowner.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itemAddPropCoowner,
            this.itemDeletePropCoowner});
            this.navigatorPropCoowner.Location = new System.Drawing.Point(0, 0);
            this.navigatorPropCoowner.MoveFirstItem = null;
            this.navigatorPropCoowner.MoveLastItem = null;
            this.navigatorPropCoowner.MoveNextItem = null;
            this.navigatorPropCoowner.MovePreviousItem = null;
            this.navigatorPropCoowner.Name = "navigatorPropCoowner";
            this.navigatorPropCoowner.PositionItem = null;
            this.navigatorPropCoowner.Size = new System.Drawing.Size(500, 25);
            this.navigatorPropCoowner.TabIndex = 1;
            this.navigatorPropCoowner.Text = "bindingNavigator1";
            // 
            // itemAddPropCoowner
            // 
            this.itemAddPropCoowner.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.itemAddPropCoowner.Image = ((System.Drawing.Image)(resources.GetObject("itemAddPropCoowner.Image")));
            this.itemAddPropCoowner.Name = "itemAddPropCoowner";
            this.itemAddPropCoowner.RightToLeftAutoMirrorImage = true;
            this.itemAddPropCoowner.Size = new System.Drawing.Size(23, 22);
            this.itemAddPropCoowner.Text = "Add new";
            this.itemAddPropCoowner.ToolTipText = "Προσθήκη συνιδιοκτήτη";
            this.itemAddPropCoowner.Click += new System.EventHandler(this.itemAdd_Click);
            // 
            // itemDeletePropCoowner
            // 
            this.itemDeletePropCoowner.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.itemDeletePropCoowner.Image = ((System.Drawing.Image)(resources.GetObject("itemDeletePropCoowner.Image")));
            this.itemDeletePropCoowner.Name = "itemDeletePropCoowner";
            this.itemDeletePropCoowner.RightToLeftAutoMirrorImage = true;
            this.itemDeletePropCoowner.Size = new System.Drawing.Size(23, 22);
            this.itemDeletePropCoowner.Text = "Delete";
            this.itemDeletePropCoowner.ToolTipText = "Διαγραφή συνιδιοκτήτη";
            this.itemDeletePropCoowner.Click += new System.EventHandler(this.itemDelete_Click);
            // 
            // gridPropCoowner
            // 
            this.gridPropCoowner.AllowUserToAddRows = false;
            this.gridPropCoowner.AllowUserToDeleteRows = false;
            this.gridPropCoowner.AllowUserToResizeRows = false;
            this.gridPropCoowner.AutoGenerateColumns = false;
            this.gridPropCoowner.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridPropCoowner.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCoownerSurname,
            this.colCoownerName,
            this.colCoownerFName});
            this.gridPropCoowner.DataSource = this.bsPropCoowner;
            this.gridPropCoowner.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gridPropCoowner.Location = new System.Drawing.Point(0, 28);
            this.gridPropCoowner.Name = "gridPropCoowner";
            this.gridPropCoowner.Size = new System.Drawing.Size(500, 123);
            this.gridPropCoowner.TabIndex = 0;
            // 
            // colCoownerSurname
            // 
            this.colCoownerSurname.DataPropertyName = "coowner_surname";
            this.colCoownerSurname.HeaderText = "Επώνυμο";
            this.colCoownerSurname.MaxInputLength = 150;
            this.colCoownerSurname.Name = "colCoownerSurname";
            // 
            // colCoownerName
            // 
            this.colCoownerName.DataPropertyName = "coowner_name";
            this.colCoownerName.HeaderText = "Όνομα";
            this.colCoownerName.MaxInputLength = 50;
            this.colCoownerName.Name = "colCoownerName";
            // 
            // colCoownerFName
            // 
            this.colCoownerFName.DataPropertyName = "coowner_f_name";
            this.colCoownerFName.HeaderText = "Πατρώνυμο";
            this.colCoownerFName.MaxInputLength = 50;
            this.colCoownerFName.Name = "colCoownerFName";
            // 
            // navigatorPropNeighbor
            // 
            this.navigatorPropNeighbor.AddNewItem = null;
            this.navigatorPropNeighbor.BindingSource = this.bsPropNeighbor;
            this.navigatorPropNeighbor.CountItem = null;
            this.navigatorPropNeighbor.DeleteItem = null;
            this.navigatorPropNeighbor.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.navigatorPropNeighbor.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itemAddPropNeighbor,
            this.itemDeletePropNeighbor});
            this.navigatorPropNeighbor.Location = new System.Drawing.Point(0, 0);
            this.navigatorPropNeighbor.MoveFirstItem = null;
            this.navigatorPropNeighbor.MoveLastItem = null;
            this.navigatorPropNeighbor.MoveNextItem = null;
            this.navigatorPropNeighbor.MovePreviousItem = null;
            this.navigatorPropNeighbor.Name = "navigatorPropNeighbor";
            this.navigatorPropNeighbor.PositionItem = null;
            this.navigatorPropNeighbor.Size = new System.Drawing.Size(357, 25);
            this.navigatorPropNeighbor.TabIndex = 9;
            this.navigatorPropNeighbor.Text = "bindingNavigator1";
            // 
            // itemAddPropNeighbor
            // 
            this.itemAddPropNeighbor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.itemAddPropNeighbor.Image = ((System.Drawing.Image)(resources.GetObject("itemAddPropNeighbor.Image")));
            this.itemAddPropNeighbor.Name = "itemAddPropNeighbor";
            this.itemAddPropNeighbor.RightToLeftAutoMirrorImage = true;
            this.itemAddPropNeighbor.Size = new System.Drawing.Size(23, 22);
            this.itemAddPropNeighbor.Text = "Add new";
            this.itemAddPropNeighbor.ToolTipText = "Προσθήκη γειτονικού ακινήτου";
            this.itemAddPropNeighbor.Click += new System.EventHandler(this.itemAdd_Click);
            // 
            // itemDeletePropNeighbor
            // 
            this.itemDeletePropNeighbor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.itemDeletePropNeighbor.Image = ((System.Drawing.Image)(resources.GetObject("itemDeletePropNeighbor.Image")));
            this.itemDeletePropNeighbor.Name = "itemDeletePropNeighbor";
            this.itemDeletePropNeighbor.RightToLeftAutoMirrorImage = true;
            this.itemDeletePropNeighbor.Size = new System.Drawing.Size(23, 22);
            this.itemDeletePropNeighbor.Text = "Delete";
            this.itemDeletePropNeighbor.ToolTipText = "Διαγραφή γειτονικού ακινήτου";
            this.itemDeletePropNeighbor.Click += new System.EventHandler(this.itemDelete_Click);
            // 
            // gridPropNeighbor
            // 
            this.gridPropNeighbor.AllowUserToAddRows = false;
            this.gridPropNeighbor.AllowUserToDeleteRows = false;
            this.gridPropNeighbor.AllowUserToResizeRows = false;
            this.gridPropNeighbor.AutoGenerateColumns = false;
            this.gridPropNeighbor.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridPropNeighbor.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colNeighborSurname,
            this.colNeighbor});
            this.gridPropNeighbor.DataSource = this.bsPropNeighbor;
            this.gridPropNeighbor.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gridPropNeighbor.Location = new System.Drawing.Point(0, 28);
            this.gridPropNeighbor.Name = "gridPropNeighbor";
            this.gridPropNeighbor.Size = new System.Drawing.Size(357, 123);
            this.gridPropNeighbor.TabIndex = 0;
            // 
            // colNeighborSurname
            // 
            this.colNeighborSurname.DataPropertyName = "neighbor_surname";
            this.colNeighborSurname.HeaderText = "Επώνυμο";
            this.colNeighborSurname.MaxInputLength = 150;
            this.colNeighborSurname.Name = "colNeighborSurname";
            // 
            // colNeighbor
            // 
            this.colNeighbor.DataPropertyName = "neighbor_name";
            this.colNeighbor.HeaderText = "Όνομα";
            this.colNeighbor.MaxInputLength = 50;
            this.colNeighbor.Name = "colNeighbor";
            // 
            // pnlTabLocationComments
            // 
            this.pnlTabLocationComments.BackgroundImage = global::KtimaStatement.Properties.Resources.D1_page3_comments;
            this.pnlTabLocationComments.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pnlTabLocationComments.Controls.Add(this.txbPropComment);
            this.pnlTabLocationComments.Location = new System.Drawing.Point(6, 635);
            this.pnlTabLocationComments.Name = "pnlTabLocationComments";
            this.pnlTabLocationComments.Size = new System.Drawing.Size(867, 91);
            this.pnlTabLocationComments.TabIndex = 3;
            // 
            // txbPropComment
            // 
            this.txbPropComment.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsProp, "comment", true));
            this.txbPropComment.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txbPropComment.Location = new System.Drawing.Point(0, 27);
            this.txbPropComment.MaxLength = 750;
            this.txbPropComment.Name = "txbPropComment";
            this.txbPropComment.Size = new System.Drawing.Size(867, 64);
            this.txbPropComment.TabIndex = 0;
            this.txbPropComment.Text = "";
            // 
            // pnlTabLocationLabel2
            // 
            this.pnlTabLocationLabel2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlTabLocationLabel2.BackgroundImage")));
            this.pnlTabLocationLabel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pnlTabLocationLabel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlTabLocationLabel2.Location = new System.Drawing.Point(7, 460);
            this.pnlTabLocationLabel2.Name = "pnlTabLocationLabel2";
            this.pnlTabLocationLabel2.Size = new System.Drawing.Size(316, 15);
            this.pnlTabLocationLabel2.TabIndex = 2;
            // 
            // pnlGridPropGps
            // 
            this.pnlGridPropGps.Controls.Add(this.gridPropGps);
            this.pnlGridPropGps.Controls.Add(this.navigatorPropGps);
            this.pnlGridPropGps.Location = new System.Drawing.Point(6, 283);
            this.pnlGridPropGps.Name = "pnlGridPropGps";
            this.pnlGridPropGps.Size = new System.Drawing.Size(867, 161);
            this.pnlGridPropGps.TabIndex = 3;
            // 
            // gridPropGps
            // 
            this.gridPropGps.AllowUserToAddRows = false;
            this.gridPropGps.AllowUserToDeleteRows = false;
            this.gridPropGps.AllowUserToResizeRows = false;
            this.gridPropGps.AutoGenerateColumns = false;
            this.gridPropGps.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridPropGps.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colX,
            this.colY});
            this.gridPropGps.DataSource = this.bsPropGps;
            this.gridPropGps.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gridPropGps.Location = new System.Drawing.Point(0, 31);
            this.gridPropGps.Name = "gridPropGps";
            this.gridPropGps.Size = new System.Drawing.Size(867, 130);
            this.gridPropGps.TabIndex = 10;
            this.gridPropGps.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.grid_DataError);
            // 
            // colX
            // 
            this.colX.DataPropertyName = "x";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.Format = "N3";
            this.colX.DefaultCellStyle = dataGridViewCellStyle11;
            this.colX.HeaderText = "Χ";
            this.colX.Name = "colX";
            // 
            // colY
            // 
            this.colY.DataPropertyName = "y";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle12.Format = "N3";
            this.colY.DefaultCellStyle = dataGridViewCellStyle12;
            this.colY.HeaderText = "Υ";
            this.colY.Name = "colY";
            // 
            // pnlTabLocationLabel1
            // 
            this.pnlTabLocationLabel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlTabLocationLabel1.BackgroundImage")));
            this.pnlTabLocationLabel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pnlTabLocationLabel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlTabLocationLabel1.Location = new System.Drawing.Point(511, 458);
            this.pnlTabLocationLabel1.Name = "pnlTabLocationLabel1";
            this.pnlTabLocationLabel1.Size = new System.Drawing.Size(197, 14);
            this.pnlTabLocationLabel1.TabIndex = 1;
            // 
            // pnlLocationPart1
            // 
            this.pnlLocationPart1.BackgroundImage = global::KtimaStatement.Properties.Resources.D1_page3_part13;
            this.pnlLocationPart1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pnlLocationPart1.Controls.Add(this.txbPropTopoOtherArea);
            this.pnlLocationPart1.Controls.Add(this.txbPropTopoOtherYear);
            this.pnlLocationPart1.Controls.Add(this.txbPropTopoArea);
            this.pnlLocationPart1.Controls.Add(this.txbPropTopoYear);
            this.pnlLocationPart1.Controls.Add(this.ckbPropGps);
            this.pnlLocationPart1.Controls.Add(this.ckbPropTopoOther);
            this.pnlLocationPart1.Controls.Add(this.ckbPropTopo);
            this.pnlLocationPart1.Controls.Add(this.ckbWms);
            this.pnlLocationPart1.Location = new System.Drawing.Point(6, 6);
            this.pnlLocationPart1.Name = "pnlLocationPart1";
            this.pnlLocationPart1.Size = new System.Drawing.Size(862, 274);
            this.pnlLocationPart1.TabIndex = 0;
            // 
            // txbPropTopoOtherArea
            // 
            this.txbPropTopoOtherArea.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txbPropTopoOtherArea.Enabled = false;
            this.txbPropTopoOtherArea.Location = new System.Drawing.Point(406, 203);
            this.txbPropTopoOtherArea.MaxLength = 16;
            this.txbPropTopoOtherArea.Name = "txbPropTopoOtherArea";
            this.txbPropTopoOtherArea.Size = new System.Drawing.Size(109, 20);
            this.txbPropTopoOtherArea.TabIndex = 7;
            this.txbPropTopoOtherArea.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txbPropTopoOtherYear
            // 
            this.txbPropTopoOtherYear.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txbPropTopoOtherYear.Enabled = false;
            this.txbPropTopoOtherYear.Location = new System.Drawing.Point(179, 203);
            this.txbPropTopoOtherYear.MaxLength = 4;
            this.txbPropTopoOtherYear.Name = "txbPropTopoOtherYear";
            this.txbPropTopoOtherYear.Size = new System.Drawing.Size(77, 20);
            this.txbPropTopoOtherYear.TabIndex = 6;
            this.txbPropTopoOtherYear.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txbPropTopoArea
            // 
            this.txbPropTopoArea.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txbPropTopoArea.Enabled = false;
            this.txbPropTopoArea.Location = new System.Drawing.Point(357, 106);
            this.txbPropTopoArea.MaxLength = 16;
            this.txbPropTopoArea.Name = "txbPropTopoArea";
            this.txbPropTopoArea.Size = new System.Drawing.Size(110, 20);
            this.txbPropTopoArea.TabIndex = 5;
            this.txbPropTopoArea.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txbPropTopoYear
            // 
            this.txbPropTopoYear.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txbPropTopoYear.Enabled = false;
            this.txbPropTopoYear.Location = new System.Drawing.Point(129, 106);
            this.txbPropTopoYear.MaxLength = 4;
            this.txbPropTopoYear.Name = "txbPropTopoYear";
            this.txbPropTopoYear.Size = new System.Drawing.Size(77, 20);
            this.txbPropTopoYear.TabIndex = 4;
            this.txbPropTopoYear.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // ckbPropGps
            // 
            this.ckbPropGps.AutoSize = true;
            this.ckbPropGps.Location = new System.Drawing.Point(647, 250);
            this.ckbPropGps.Name = "ckbPropGps";
            this.ckbPropGps.Size = new System.Drawing.Size(15, 14);
            this.ckbPropGps.TabIndex = 3;
            this.ckbPropGps.UseVisualStyleBackColor = true;
            // 
            // ckbPropTopoOther
            // 
            this.ckbPropTopoOther.AutoSize = true;
            this.ckbPropTopoOther.Location = new System.Drawing.Point(647, 178);
            this.ckbPropTopoOther.Name = "ckbPropTopoOther";
            this.ckbPropTopoOther.Size = new System.Drawing.Size(15, 14);
            this.ckbPropTopoOther.TabIndex = 2;
            this.ckbPropTopoOther.UseVisualStyleBackColor = true;
            // 
            // ckbPropTopo
            // 
            this.ckbPropTopo.AutoSize = true;
            this.ckbPropTopo.Location = new System.Drawing.Point(647, 82);
            this.ckbPropTopo.Name = "ckbPropTopo";
            this.ckbPropTopo.Size = new System.Drawing.Size(15, 14);
            this.ckbPropTopo.TabIndex = 1;
            this.ckbPropTopo.UseVisualStyleBackColor = true;
            // 
            // ckbWms
            // 
            this.ckbWms.AutoSize = true;
            this.ckbWms.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bsProp, "wms", true));
            this.ckbWms.Location = new System.Drawing.Point(647, 226);
            this.ckbWms.Name = "ckbWms";
            this.ckbWms.Size = new System.Drawing.Size(15, 14);
            this.ckbWms.TabIndex = 0;
            this.ckbWms.UseVisualStyleBackColor = true;
            // 
            // tbpMap
            // 
            this.tbpMap.Controls.Add(this.ckbPrintPolCoord);
            this.tbpMap.Controls.Add(this.mapToolStrip);
            this.tbpMap.Controls.Add(this.pnlMap);
            this.tbpMap.Location = new System.Drawing.Point(4, 22);
            this.tbpMap.Name = "tbpMap";
            this.tbpMap.Padding = new System.Windows.Forms.Padding(3);
            this.tbpMap.Size = new System.Drawing.Size(912, 904);
            this.tbpMap.TabIndex = 2;
            this.tbpMap.Text = "Χάρτης";
            this.tbpMap.UseVisualStyleBackColor = true;
            // 
            // mapToolStrip
            // 
            this.mapToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.mapToolStrip.Enabled = false;
            this.mapToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.mapToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.dropdownMapChoises,
            this.dropdownMapBackground});
            this.mapToolStrip.Location = new System.Drawing.Point(6, 3);
            this.mapToolStrip.MapControl = null;
            this.mapToolStrip.Name = "mapToolStrip";
            this.mapToolStrip.Size = new System.Drawing.Size(529, 25);
            this.mapToolStrip.TabIndex = 17;
            this.mapToolStrip.Text = "MapToolStrip";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // dropdownMapChoises
            // 
            this.dropdownMapChoises.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.dropdownMapChoises.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itemAddPin,
            this.itemDrawPolygone,
            this.itemLoadKmlKmzShape,
            this.itemStopDraw,
            this.toolStripSeparator2,
            this.itemLoadShape,
            this.itemLoadDfx,
            this.itemLoadKmlKmzFile,
            this.toolStripSeparator5,
            this.itemSavePolygonCoordAsCsv,
            this.itemDxfCoordToCsv,
            this.toolStripSeparator3,
            this.itemClearMap});
            this.dropdownMapChoises.Image = ((System.Drawing.Image)(resources.GetObject("dropdownMapChoises.Image")));
            this.dropdownMapChoises.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.dropdownMapChoises.Name = "dropdownMapChoises";
            this.dropdownMapChoises.Size = new System.Drawing.Size(104, 22);
            this.dropdownMapChoises.Text = "Επιλογές Χάρτη";
            // 
            // itemAddPin
            // 
            this.itemAddPin.CheckOnClick = true;
            this.itemAddPin.Name = "itemAddPin";
            this.itemAddPin.Size = new System.Drawing.Size(322, 22);
            this.itemAddPin.Text = "Εισαγωγή συντεταγμένων";
            this.itemAddPin.ToolTipText = resources.GetString("itemAddPin.ToolTipText");
            this.itemAddPin.Click += new System.EventHandler(this.item_Click);
            // 
            // itemDrawPolygone
            // 
            this.itemDrawPolygone.CheckOnClick = true;
            this.itemDrawPolygone.Name = "itemDrawPolygone";
            this.itemDrawPolygone.Size = new System.Drawing.Size(322, 22);
            this.itemDrawPolygone.Text = "Σχεδιασμός πολυγώνου";
            this.itemDrawPolygone.ToolTipText = resources.GetString("itemDrawPolygone.ToolTipText");
            this.itemDrawPolygone.Click += new System.EventHandler(this.item_Click);
            // 
            // itemLoadKmlKmzShape
            // 
            this.itemLoadKmlKmzShape.Name = "itemLoadKmlKmzShape";
            this.itemLoadKmlKmzShape.Size = new System.Drawing.Size(322, 22);
            this.itemLoadKmlKmzShape.Text = "Φόρτωση πολυγώνου-σημείων από kml/kmz";
            this.itemLoadKmlKmzShape.Click += new System.EventHandler(this.item_Click);
            // 
            // itemStopDraw
            // 
            this.itemStopDraw.CheckOnClick = true;
            this.itemStopDraw.Name = "itemStopDraw";
            this.itemStopDraw.Size = new System.Drawing.Size(322, 22);
            this.itemStopDraw.Text = "Παύση σχεδίασης";
            this.itemStopDraw.Click += new System.EventHandler(this.item_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(319, 6);
            // 
            // itemLoadShape
            // 
            this.itemLoadShape.Name = "itemLoadShape";
            this.itemLoadShape.Size = new System.Drawing.Size(322, 22);
            this.itemLoadShape.Text = "Επίθεση αρχείου shapefile";
            this.itemLoadShape.Click += new System.EventHandler(this.item_Click);
            // 
            // itemLoadDfx
            // 
            this.itemLoadDfx.Name = "itemLoadDfx";
            this.itemLoadDfx.Size = new System.Drawing.Size(322, 22);
            this.itemLoadDfx.Text = "Επίθεση αρχείου dxf";
            this.itemLoadDfx.Click += new System.EventHandler(this.item_Click);
            // 
            // itemLoadKmlKmzFile
            // 
            this.itemLoadKmlKmzFile.Name = "itemLoadKmlKmzFile";
            this.itemLoadKmlKmzFile.Size = new System.Drawing.Size(322, 22);
            this.itemLoadKmlKmzFile.Text = "Επίθεση αρχείου kml/kmz";
            this.itemLoadKmlKmzFile.Click += new System.EventHandler(this.item_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(319, 6);
            // 
            // itemSavePolygonCoordAsCsv
            // 
            this.itemSavePolygonCoordAsCsv.Name = "itemSavePolygonCoordAsCsv";
            this.itemSavePolygonCoordAsCsv.Size = new System.Drawing.Size(322, 22);
            this.itemSavePolygonCoordAsCsv.Text = "Εξαγωγή πολυγώνου σε csv";
            this.itemSavePolygonCoordAsCsv.Click += new System.EventHandler(this.item_Click);
            // 
            // itemDxfCoordToCsv
            // 
            this.itemDxfCoordToCsv.Name = "itemDxfCoordToCsv";
            this.itemDxfCoordToCsv.Size = new System.Drawing.Size(322, 22);
            this.itemDxfCoordToCsv.Text = "Εξαγωγή dxf συν/νων σε csv";
            this.itemDxfCoordToCsv.Click += new System.EventHandler(this.item_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(319, 6);
            // 
            // itemClearMap
            // 
            this.itemClearMap.Name = "itemClearMap";
            this.itemClearMap.Size = new System.Drawing.Size(322, 22);
            this.itemClearMap.Text = "Εκκαθάριση χάρτη";
            this.itemClearMap.Click += new System.EventHandler(this.item_Click);
            // 
            // dropdownMapBackground
            // 
            this.dropdownMapBackground.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.dropdownMapBackground.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itemXyzBackgroundManager,
            this.itemSeparatorXzy,
            this.toolStripSeparator4,
            this.itemCustomBackgroundManager,
            this.itemSeparatorCustom,
            this.toolStripSeparator6,
            this.itemDeactivateBackground});
            this.dropdownMapBackground.Image = ((System.Drawing.Image)(resources.GetObject("dropdownMapBackground.Image")));
            this.dropdownMapBackground.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.dropdownMapBackground.Name = "dropdownMapBackground";
            this.dropdownMapBackground.Size = new System.Drawing.Size(114, 22);
            this.dropdownMapBackground.Text = "Υπόβαθρο Χάρτη";
            // 
            // itemXyzBackgroundManager
            // 
            this.itemXyzBackgroundManager.Name = "itemXyzBackgroundManager";
            this.itemXyzBackgroundManager.Size = new System.Drawing.Size(243, 22);
            this.itemXyzBackgroundManager.Text = "Διαχείριση υποβάθρων ΧΥΖ";
            this.itemXyzBackgroundManager.Click += new System.EventHandler(this.item_UrlTemplateController);
            // 
            // itemSeparatorXzy
            // 
            this.itemSeparatorXzy.Name = "itemSeparatorXzy";
            this.itemSeparatorXzy.Size = new System.Drawing.Size(240, 6);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(240, 6);
            // 
            // itemCustomBackgroundManager
            // 
            this.itemCustomBackgroundManager.Name = "itemCustomBackgroundManager";
            this.itemCustomBackgroundManager.Size = new System.Drawing.Size(243, 22);
            this.itemCustomBackgroundManager.Text = "Διαχείριση custom υποβάθρων";
            this.itemCustomBackgroundManager.Click += new System.EventHandler(this.item_ManageCustomBackgroundClick);
            // 
            // itemSeparatorCustom
            // 
            this.itemSeparatorCustom.Name = "itemSeparatorCustom";
            this.itemSeparatorCustom.Size = new System.Drawing.Size(240, 6);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(240, 6);
            // 
            // itemDeactivateBackground
            // 
            this.itemDeactivateBackground.CheckOnClick = true;
            this.itemDeactivateBackground.Name = "itemDeactivateBackground";
            this.itemDeactivateBackground.Size = new System.Drawing.Size(243, 22);
            this.itemDeactivateBackground.Text = "Απενεργοποίηση";
            this.itemDeactivateBackground.Click += new System.EventHandler(this.item_ClickDeactivateBackground);
            // 
            // pnlMap
            // 
            this.pnlMap.AllowDrop = true;
            this.pnlMap.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlMap.AutoScroll = true;
            this.pnlMap.Controls.Add(this.lblError);
            this.pnlMap.Location = new System.Drawing.Point(6, 31);
            this.pnlMap.Name = "pnlMap";
            this.pnlMap.Size = new System.Drawing.Size(900, 821);
            this.pnlMap.TabIndex = 0;
            // 
            // lblError
            // 
            this.lblError.AutoSize = true;
            this.lblError.ForeColor = System.Drawing.Color.Red;
            this.lblError.Location = new System.Drawing.Point(598, 9);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(0, 13);
            this.lblError.TabIndex = 19;
            // 
            // RightControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.tbcProp);
            this.MinimumSize = new System.Drawing.Size(920, 950);
            this.Name = "RightControl";
            this.Size = new System.Drawing.Size(918, 948);
            this.tbcBldAndSub.ResumeLayout(false);
            this.tbpBld.ResumeLayout(false);
            this.tbpBld.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridBld)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsLandUseAst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsBld)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navigatorBld)).EndInit();
            this.navigatorBld.ResumeLayout(false);
            this.navigatorBld.PerformLayout();
            this.tbpSubProp.ResumeLayout(false);
            this.tbpSubProp.PerformLayout();
            this.grbSubPropRadioButtons.ResumeLayout(false);
            this.grbSubPropRadioButtons.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridFollowup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsLandUse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsFollowup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navigatorFollowup)).EndInit();
            this.navigatorFollowup.ResumeLayout(false);
            this.navigatorFollowup.PerformLayout();
            this.pnlDocOther.ResumeLayout(false);
            this.pnlDocOther.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navigatorDoc)).EndInit();
            this.navigatorDoc.ResumeLayout(false);
            this.navigatorDoc.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDoc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsWayownType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDoc)).EndInit();
            this.pnlRights_part2.ResumeLayout(false);
            this.pnlRights_part2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsProp)).EndInit();
            this.pnlRights_part1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bsRightType)).EndInit();
            this.pnlProp.ResumeLayout(false);
            this.pnlProp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsDocOther)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridDocOther)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navigatorDocOther)).EndInit();
            this.navigatorDocOther.ResumeLayout(false);
            this.navigatorDocOther.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navigatorPropGps)).EndInit();
            this.navigatorPropGps.ResumeLayout(false);
            this.navigatorPropGps.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsPropGps)).EndInit();
            this.tbcProp.ResumeLayout(false);
            this.tbpProp.ResumeLayout(false);
            this.tbpProp.PerformLayout();
            this.tbpLocation.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.navigatorPropCoowner)).EndInit();
            this.navigatorPropCoowner.ResumeLayout(false);
            this.navigatorPropCoowner.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsPropCoowner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridPropCoowner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navigatorPropNeighbor)).EndInit();
            this.navigatorPropNeighbor.ResumeLayout(false);
            this.navigatorPropNeighbor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsPropNeighbor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridPropNeighbor)).EndInit();
            this.pnlTabLocationComments.ResumeLayout(false);
            this.pnlGridPropGps.ResumeLayout(false);
            this.pnlGridPropGps.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridPropGps)).EndInit();
            this.pnlLocationPart1.ResumeLayout(false);
            this.pnlLocationPart1.PerformLayout();
            this.tbpMap.ResumeLayout(false);
            this.tbpMap.PerformLayout();
            this.mapToolStrip.ResumeLayout(false);
            this.mapToolStrip.PerformLayout();
            this.pnlMap.ResumeLayout(false);
            this.pnlMap.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsPropTopo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPropTopoOther)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
