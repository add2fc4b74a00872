/*
 * Shows one person's activity over a chosen date range in a dialog. It has one-row grids with
 * totals of statements, PROP entries and beneficiaries, and a column chart of statement or PROP
 * counts grouped into fixed-length day blocks. The nested Stats class runs every Entity Framework
 * query through the shared context. The form binds that same Stats instance to all three grids.
 * Changing either date picker recomputes the totals, refreshes the grids and rebuilds the chart.
 * Changing a radio button rebuilds only the chart.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Series = System.Windows.Forms.DataVisualization.Charting.Series;

namespace KtimaStatement.UIForms
{
    public class frmStatistics : Form
    {
        /// <summary>
        /// Context passed in by the caller and handed to Stats, which runs every query of this form
        /// through it.
        /// </summary>
        private readonly KtimaStatementEntities _context;
        /// <summary>
        /// Person whose records are counted; every query filters on this person's person_id.
        /// </summary>
        private readonly PERSON _user;
        private readonly Stats stats;

        private IContainer components;
        private TabControl tabControl;
        private TabPage tbpStatistics;
        private TabPage tbpChart;
        private DataGridView gridStatementStatistics;
        private DataGridViewTextBoxColumn colStatementsCreated;
        private DataGridViewTextBoxColumn colStatementsCompleted;
        private DateTimePicker dtpTo;
        private DateTimePicker dtpFrom;
        private Label lblDateTo;
        private Label lblDateFrom;
        private GroupBox grbDatePicker;
        private DataGridView gridPropStatistics;
        private DataGridViewTextBoxColumn colPropCreated;
        private DataGridViewTextBoxColumn colPropCompleted;
        private DataGridView gridBenStatistics;
        private DataGridViewTextBoxColumn colBenCreated;
        private Chart chart;
        private RadioButton rdbProp;
        private RadioButton rdbStatement;
        private GroupBox grbTimePeriod;
        private RadioButton rdbWeek;
        private RadioButton rdbMonth;
        private GroupBox grbEntity;
        private GroupBox grbAspect;
        private RadioButton rdbCreated;
        private RadioButton rdbCompleted;
        private RadioButton rdbSemester;
        private Panel pnlRadioButtons;
        private Panel panel1;
        private Button btnOK;
        private Panel panel2;

        /// <summary>
        /// Each grid gets its own BindingSource, but all three hold the same Stats object, so each
        /// grid shows one row read from different properties of it.
        /// </summary>
        private readonly BindingSource bindingSourceStatements = new BindingSource();
        private readonly BindingSource bindingSourceProp = new BindingSource();
        private readonly BindingSource bindingSourceBen = new BindingSource();

        #region Constructor

        /// <summary>
        /// Stats must exist before InitializeDateTimePickers runs. Setting dtpFrom.Value can raise
        /// ValueChanged, whose handler already queries through stats and rebuilds the chart.
        /// </summary>
        public frmStatistics(PERSON person, KtimaStatementEntities context)
        {
#pragma warning disable CC0022 // Should dispose object
            InitializeComponent();
#pragma warning restore CC0022 // Should dispose object
            _context = context;
            _user = person;
            stats = new Stats(_user, _context);
            InitializeDateTimePickers();
            InitializeGrids();
            InitializeChart();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// The range starts on 1 January of the current year. dtpTo keeps the picker's default
        /// value, the current date and time.
        /// </summary>
        private void InitializeDateTimePickers()
        {
            dtpFrom.Value = new DateTime(DateTime.Now.Year, 1, 1);
        }

        /// <summary>
        /// Clearing the series removes the designer's placeholder series and any earlier one, so
        /// the chart only ever holds the series from GetSeries.
        /// </summary>
        private void InitializeChart()
        {
            chart.ChartAreas[0].AxisX.LabelStyle.Format = "dd/MM/yy";
            chart.ChartAreas[0].AxisX.Title = "Χρόνος";
            chart.ChartAreas[0].AxisY.Title = "Πλήθος";

            chart.Series.Clear();
            chart.Series.Add(GetSeries());
            chart.Invalidate();
        }

        /// <summary>
        /// Picks the legend text from the entity group (statements or PROP) and the aspect group
        /// (created or completed), then appends the range. If no pair matches it throws; the
        /// designer checks one button in each group by default.
        /// </summary>
        private string GetSeriesLegendTitle()
        {
            string result;

            if (rdbCreated.Checked && rdbStatement.Checked)
            {
                result = "Δηλώσεις που καταχωρήθηκαν από ";
            }
            else if (rdbCompleted.Checked && rdbStatement.Checked)
            {
                result = "Δηλώσεις που ολοκληρώθηκαν από ";
            }
            else if (rdbCreated.Checked && rdbProp.Checked)
            {
                result = "Δικαιώματα που καταχωρήθηκαν από ";
            }
            else if (rdbCompleted.Checked && rdbProp.Checked)
            {
                result = "Δικαιώματα που ολοκληρώθηκαν από ";
            }
            else
                throw new NotImplementedException("radio button not supported");

            result += dtpFrom.Value.ToShortDateString();
            result += " έως ";
            result += dtpTo.Value.ToShortDateString();

            return result;
        }

        /// <summary>
        /// Builds the single chart series for the current radio choices and date range. It calls
        /// the matching Stats query and adds one column per day block, labelled with the first date
        /// in that block.
        /// </summary>
        private Series GetSeries()
        {
            var series = new Series
            {
                Name = "series",
                Color = Color.Green,
                IsVisibleInLegend = true,
                IsXValueIndexed = true,
                ChartType = SeriesChartType.Column,
                LegendText = GetSeriesLegendTitle(),
                XValueType = ChartValueType.DateTime
            };

            // The start is cut to midnight before querying. The end keeps its time of day, as the
            // grids use it, so the end day's statements are counted up to that time.
            var startDate = dtpFrom.Value.Date;
            var endDate = dtpTo.Value;

            // Week gives 7 days and month gives 30; any other state, including the semester
            // button, gives 180.
            int intervalInDays = rdbWeek.Checked ? 7 : rdbMonth.Checked ? 30 : 180;

            List<Stats.QueryGroup> res;
            if (rdbCreated.Checked && rdbStatement.Checked)
            {
                res = stats.QueryForCreatedStatements(startDate, endDate, intervalInDays);
            }
            else if (rdbCompleted.Checked && rdbStatement.Checked)
            {
                res = stats.QueryForCompletedStatements(startDate, endDate, intervalInDays);
            }
            else if (rdbCreated.Checked && rdbProp.Checked)
            {
                res = stats.QueryForCreatedProp(startDate, endDate, intervalInDays);
            }
            else if (rdbCompleted.Checked && rdbProp.Checked)
            {
                res = stats.QueryForCompletedProp(startDate, endDate, intervalInDays);
            }
            else
                throw new NotImplementedException("radio button not supported");

            // With no matching records, an empty series is returned whose legend text says no
            // results were found instead of naming the range.
            if (res.Count == 0)
            {
                series.LegendText = "Δεν βρέθηκαν αποτελέσματα για την επιλεγμένη χρονική περίοδο";
                return series;
            }

            foreach (var qGroup in res)
            {
                // A group produced by group-by always holds at least one statement, so
                // FirstOrDefault returns a real date here.
                var date = qGroup.Dates.FirstOrDefault();
                var count = qGroup.GroupCount;
                series.Points.AddXY(date.ToShortDateString(), count);
            }
            return series;
        }

        /// <summary>
        /// Computes the totals with the raw picker values, start time included, then binds each
        /// grid. AutoGenerateColumns is off so only the designer columns show. Each
        /// DataPropertyName must match a Stats property name exactly, or that column stays blank.
        /// </summary>
        private void InitializeGrids()
        {
            stats.CalculateAllCounts(dtpFrom.Value, dtpTo.Value);
            bindingSourceStatements.Add(stats);
            gridStatementStatistics.AutoGenerateColumns = false;
            gridStatementStatistics.DataSource = bindingSourceStatements;
            colStatementsCreated.DataPropertyName = "NumberOfStatementsCreated";
            colStatementsCompleted.DataPropertyName = "NumberOfStatementsCompleted";


            bindingSourceProp.Add(stats);
            gridPropStatistics.AutoGenerateColumns = false;
            gridPropStatistics.DataSource = bindingSourceProp;
            colPropCreated.DataPropertyName = "NumberOfPropCreated";
            colPropCompleted.DataPropertyName = "NumberOfPropCompleted";

            bindingSourceBen.Add(stats);
            gridBenStatistics.AutoGenerateColumns = false;
            gridBenStatistics.DataSource = bindingSourceBen;
            colBenCreated.DataPropertyName = "NumberOfBenCreated";

        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Raised by either picker. The order matters: recompute the totals, then
        /// ResetBindings(false) so the grids re-read the changed values with their columns
        /// unchanged, then rebuild the chart for the new range.
        /// </summary>
        private void dtp_ValueChanged(object sender, EventArgs e)
        {
            stats.CalculateAllCounts(dtpFrom.Value, dtpTo.Value);

            bindingSourceStatements.ResetBindings(false);
            bindingSourceProp.ResetBindings(false);
            bindingSourceBen.ResetBindings(false);

            InitializeChart();
        }

        /// <summary>
        /// Shared by all seven radio buttons. It fires for each button whose state changes, so one
        /// switch can rebuild the chart more than once.
        /// </summary>
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            InitializeChart();
        }

        /// <summary>
        /// The form has no control box, so this button sets the OK result and closes the dialog.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }
        #endregion

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Attaches dtp_ValueChanged to both pickers and radioButton_CheckedChanged to every radio
        /// button. It checks rdbWeek, rdbCreated and rdbStatement by default, giving the chart a
        /// valid choice from the start. MinDate and MaxDate are set only on dtpTo.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            ChartArea chartArea1 = new ChartArea();
            Legend legend1 = new Legend();
            Series series1 = new Series();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmStatistics));
            this.tabControl = new TabControl();
            this.tbpStatistics = new TabPage();
            this.gridBenStatistics = new DataGridView();
            this.colBenCreated = new DataGridViewTextBoxColumn();
            this.gridPropStatistics = new DataGridView();
            this.colPropCreated = new DataGridViewTextBoxColumn();
            this.colPropCompleted = new DataGridViewTextBoxColumn();
            this.gridStatementStatistics = new DataGridView();
            this.colStatementsCreated = new DataGridViewTextBoxColumn();
            this.colStatementsCompleted = new DataGridViewTextBoxColumn();
            this.tbpChart = new TabPage();
            this.pnlRadioButtons = new Panel();
            this.grbTimePeriod = new GroupBox();
            this.rdbSemester = new RadioButton();
            this.rdbWeek = new RadioButton();
            this.rdbMonth = new RadioButton();
            this.grbAspect = new GroupBox();
            this.rdbCreated = new RadioButton();
            this.rdbCompleted = new RadioButton();
            this.grbEntity = new GroupBox();
            this.rdbStatement = new RadioButton();
            this.rdbProp = new RadioButton();
            this.chart = new Chart();
            this.grbDatePicker = new GroupBox();
            this.dtpFrom = new DateTimePicker();
            this.lblDateTo = new Label();
            this.dtpTo = new DateTimePicker();
            this.lblDateFrom = new Label();
            this.panel1 = new Panel();
            this.btnOK = new Button();
            this.panel2 = new Panel();
            this.tabControl.SuspendLayout();
            this.tbpStatistics.SuspendLayout();
            ((ISupportInitialize)(this.gridBenStatistics)).BeginInit();
            ((ISupportInitialize)(this.gridPropStatistics)).BeginInit();
            ((ISupportInitialize)(this.gridStatementStatistics)).BeginInit();
            this.tbpChart.SuspendLayout();
            this.pnlRadioButtons.SuspendLayout();
            this.grbTimePeriod.SuspendLayout();
            this.grbAspect.SuspendLayout();
            this.grbEntity.SuspendLayout();
            ((ISupportInitialize)(this.chart)).BeginInit();
            this.grbDatePicker.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tabControl.Controls.Add(this.tbpStatistics);
            this.tabControl.Controls.Add(this.tbpChart);
            this.tabControl.Location = new Point(0, 70);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new Size(895, 453);
            this.tabControl.TabIndex = 2;
            // 
            // tbpStatistics
            // 
            this.tbpStatistics.Controls.Add(this.gridBenStatistics);
            this.tbpStatistics.Controls.Add(this.gridPropStatistics);
            this.tbpStatistics.Controls.Add(this.gridStatementStatistics);
            this.tbpStatistics.Location = new Point(4, 22);
            this.tbpStatistics.Name = "tbpStatistics";
            this.tbpStatistics.Padding = new Padding(3);
            this.tbpStatistics.Size = new Size(887, 427);
            this.tbpStatistics.TabIndex = 0;
            this.tbpStatistics.Text = "Στατιστικά";
            this.tbpStatistics.UseVisualStyleBackColor = true;
            // 
            // gridBenStatistics
            // 
            this.gridBenStatistics.AllowUserToAddRows = false;
            this.gridBenStatistics.AllowUserToDeleteRows = false;
            this.gridBenStatistics.AllowUserToResizeColumns = false;
            this.gridBenStatistics.AllowUserToResizeRows = false;
            this.gridBenStatistics.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.ColumnHeader;
            this.gridBenStatistics.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.gridBenStatistics.BorderStyle = BorderStyle.Fixed3D;
            this.gridBenStatistics.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridBenStatistics.Columns.AddRange(new DataGridViewColumn[] {
            this.colBenCreated});
            this.gridBenStatistics.Location = new Point(3, 117);
            this.gridBenStatistics.Name = "gridBenStatistics";
            this.gridBenStatistics.Size = new Size(338, 105);
            this.gridBenStatistics.TabIndex = 7;
            this.gridBenStatistics.TabStop = false;
            // 
            // colBenCreated
            // 
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.colBenCreated.DefaultCellStyle = dataGridViewCellStyle1;
            this.colBenCreated.HeaderText = "Πλήθος δικαιούχων που καταχωρήθηκαν";
            this.colBenCreated.Name = "colBenCreated";
            this.colBenCreated.ToolTipText = "Πλήθος δικαιούχων που καταχωρήθηκαν κατά την επιλεγμένη χρονική περίοδο";
            this.colBenCreated.Width = 138;
            // 
            // gridPropStatistics
            // 
            this.gridPropStatistics.AllowUserToAddRows = false;
            this.gridPropStatistics.AllowUserToDeleteRows = false;
            this.gridPropStatistics.AllowUserToResizeColumns = false;
            this.gridPropStatistics.AllowUserToResizeRows = false;
            this.gridPropStatistics.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.ColumnHeader;
            this.gridPropStatistics.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.gridPropStatistics.BorderStyle = BorderStyle.Fixed3D;
            this.gridPropStatistics.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridPropStatistics.Columns.AddRange(new DataGridViewColumn[] {
            this.colPropCreated,
            this.colPropCompleted});
            this.gridPropStatistics.Location = new Point(3, 228);
            this.gridPropStatistics.Name = "gridPropStatistics";
            this.gridPropStatistics.Size = new Size(338, 105);
            this.gridPropStatistics.TabIndex = 6;
            this.gridPropStatistics.TabStop = false;
            // 
            // colPropCreated
            // 
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.colPropCreated.DefaultCellStyle = dataGridViewCellStyle2;
            this.colPropCreated.HeaderText = "Πλήθος δικαιωμάτων που καταχωρήθηκαν";
            this.colPropCreated.Name = "colPropCreated";
            this.colPropCreated.ToolTipText = "Πλήθος δικαιωματων που καταχωρήθηκαν κατά την επιλεγμένη χρονική περίοδο";
            this.colPropCreated.Width = 146;
            // 
            // colPropCompleted
            // 
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.colPropCompleted.DefaultCellStyle = dataGridViewCellStyle3;
            this.colPropCompleted.HeaderText = "Πλήθος δικαιωμάτων που ολοκληρώθηκαν";
            this.colPropCompleted.Name = "colPropCompleted";
            this.colPropCompleted.ToolTipText = "Πλήθος δικαιωμάτων που ολοκληρώθηκαν κατά την επιλεγμένη χρονική περίοδο";
            this.colPropCompleted.Width = 146;
            // 
            // gridStatementStatistics
            // 
            this.gridStatementStatistics.AllowUserToAddRows = false;
            this.gridStatementStatistics.AllowUserToDeleteRows = false;
            this.gridStatementStatistics.AllowUserToResizeColumns = false;
            this.gridStatementStatistics.AllowUserToResizeRows = false;
            this.gridStatementStatistics.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.ColumnHeader;
            this.gridStatementStatistics.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.gridStatementStatistics.BorderStyle = BorderStyle.Fixed3D;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = SystemColors.Control;
            dataGridViewCellStyle4.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(161)));
            dataGridViewCellStyle4.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            this.gridStatementStatistics.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.gridStatementStatistics.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridStatementStatistics.Columns.AddRange(new DataGridViewColumn[] {
            this.colStatementsCreated,
            this.colStatementsCompleted});
            this.gridStatementStatistics.Location = new Point(3, 6);
            this.gridStatementStatistics.Name = "gridStatementStatistics";
            this.gridStatementStatistics.ReadOnly = true;
            this.gridStatementStatistics.Size = new Size(338, 105);
            this.gridStatementStatistics.TabIndex = 0;
            this.gridStatementStatistics.TabStop = false;
            // 
            // colStatementsCreated
            // 
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.colStatementsCreated.DefaultCellStyle = dataGridViewCellStyle5;
            this.colStatementsCreated.HeaderText = "Πλήθος δηλώσεων που καταχωρήθηκαν";
            this.colStatementsCreated.Name = "colStatementsCreated";
            this.colStatementsCreated.ReadOnly = true;
            this.colStatementsCreated.ToolTipText = "Το πλήθος των δηλώσεων που καταχωρήθηκαν στο σύστημα κατά την επιλεγμένη χρονική περίοδο";
            this.colStatementsCreated.Width = 134;
            // 
            // colStatementsCompleted
            // 
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.colStatementsCompleted.DefaultCellStyle = dataGridViewCellStyle6;
            this.colStatementsCompleted.HeaderText = "Πλήθος δηλώσεων που ολοκληρώθηκαν";
            this.colStatementsCompleted.Name = "colStatementsCompleted";
            this.colStatementsCompleted.ReadOnly = true;
            this.colStatementsCompleted.ToolTipText = "Το πλήθος των δηλώσεων που ολοκληρώθηκαν κατά την επιλεγμένη χρονική περίοδο";
            this.colStatementsCompleted.Width = 134;
            // 
            // tbpChart
            // 
            this.tbpChart.Controls.Add(this.pnlRadioButtons);
            this.tbpChart.Controls.Add(this.chart);
            this.tbpChart.Location = new Point(4, 22);
            this.tbpChart.Name = "tbpChart";
            this.tbpChart.Padding = new Padding(3);
            this.tbpChart.Size = new Size(887, 427);
            this.tbpChart.TabIndex = 1;
            this.tbpChart.Text = "Διάγραμμα";
            this.tbpChart.UseVisualStyleBackColor = true;
            // 
            // pnlRadioButtons
            // 
            this.pnlRadioButtons.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.pnlRadioButtons.Controls.Add(this.grbTimePeriod);
            this.pnlRadioButtons.Controls.Add(this.grbAspect);
            this.pnlRadioButtons.Controls.Add(this.grbEntity);
            this.pnlRadioButtons.Location = new Point(746, 6);
            this.pnlRadioButtons.Name = "pnlRadioButtons";
            this.pnlRadioButtons.Size = new Size(135, 399);
            this.pnlRadioButtons.TabIndex = 1;
            // 
            // grbTimePeriod
            // 
            this.grbTimePeriod.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.grbTimePeriod.Controls.Add(this.rdbSemester);
            this.grbTimePeriod.Controls.Add(this.rdbWeek);
            this.grbTimePeriod.Controls.Add(this.rdbMonth);
            this.grbTimePeriod.Location = new Point(9, 3);
            this.grbTimePeriod.Name = "grbTimePeriod";
            this.grbTimePeriod.Size = new Size(122, 112);
            this.grbTimePeriod.TabIndex = 0;
            this.grbTimePeriod.TabStop = false;
            this.grbTimePeriod.Text = "Χρονική Περίοδος";
            // 
            // rdbSemester
            // 
            this.rdbSemester.AutoSize = true;
            this.rdbSemester.Location = new Point(6, 78);
            this.rdbSemester.Name = "rdbSemester";
            this.rdbSemester.Size = new Size(90, 17);
            this.rdbSemester.TabIndex = 2;
            this.rdbSemester.Text = "Ανά εξάμηνο";
            this.rdbSemester.UseVisualStyleBackColor = true;
            this.rdbSemester.CheckedChanged += new EventHandler(this.radioButton_CheckedChanged);
            // 
            // rdbWeek
            // 
            this.rdbWeek.AutoSize = true;
            this.rdbWeek.Checked = true;
            this.rdbWeek.Location = new Point(6, 32);
            this.rdbWeek.Name = "rdbWeek";
            this.rdbWeek.Size = new Size(98, 17);
            this.rdbWeek.TabIndex = 0;
            this.rdbWeek.TabStop = true;
            this.rdbWeek.Text = "Ανά εβδομάδα";
            this.rdbWeek.UseVisualStyleBackColor = true;
            this.rdbWeek.CheckedChanged += new EventHandler(this.radioButton_CheckedChanged);
            // 
            // rdbMonth
            // 
            this.rdbMonth.AutoSize = true;
            this.rdbMonth.Location = new Point(6, 55);
            this.rdbMonth.Name = "rdbMonth";
            this.rdbMonth.Size = new Size(73, 17);
            this.rdbMonth.TabIndex = 1;
            this.rdbMonth.Text = "Ανά μήνα";
            this.rdbMonth.UseVisualStyleBackColor = true;
            this.rdbMonth.CheckedChanged += new EventHandler(this.radioButton_CheckedChanged);
            // 
            // grbAspect
            // 
            this.grbAspect.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.grbAspect.Controls.Add(this.rdbCreated);
            this.grbAspect.Controls.Add(this.rdbCompleted);
            this.grbAspect.Location = new Point(9, 259);
            this.grbAspect.Name = "grbAspect";
            this.grbAspect.Size = new Size(122, 77);
            this.grbAspect.TabIndex = 2;
            this.grbAspect.TabStop = false;
            this.grbAspect.Text = "Κατηγορία";
            // 
            // rdbCreated
            // 
            this.rdbCreated.AutoSize = true;
            this.rdbCreated.Checked = true;
            this.rdbCreated.Location = new Point(6, 19);
            this.rdbCreated.Name = "rdbCreated";
            this.rdbCreated.Size = new Size(107, 17);
            this.rdbCreated.TabIndex = 0;
            this.rdbCreated.TabStop = true;
            this.rdbCreated.Text = "Καταχωρήθηκαν";
            this.rdbCreated.UseVisualStyleBackColor = true;
            this.rdbCreated.CheckedChanged += new EventHandler(this.radioButton_CheckedChanged);
            // 
            // rdbCompleted
            // 
            this.rdbCompleted.AutoSize = true;
            this.rdbCompleted.Location = new Point(6, 42);
            this.rdbCompleted.Name = "rdbCompleted";
            this.rdbCompleted.Size = new Size(103, 17);
            this.rdbCompleted.TabIndex = 1;
            this.rdbCompleted.Text = "Ολοκληρώθηκαν";
            this.rdbCompleted.UseVisualStyleBackColor = true;
            this.rdbCompleted.CheckedChanged += new EventHandler(this.radioButton_CheckedChanged);
            // 
            // grbEntity
            // 
            this.grbEntity.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.grbEntity.Controls.Add(this.rdbStatement);
            this.grbEntity.Controls.Add(this.rdbProp);
            this.grbEntity.Location = new Point(9, 143);
            this.grbEntity.Name = "grbEntity";
            this.grbEntity.Size = new Size(122, 76);
            this.grbEntity.TabIndex = 1;
            this.grbEntity.TabStop = false;
            this.grbEntity.Text = "Κατηγορία";
            // 
            // rdbStatement
            // 
            this.rdbStatement.AutoSize = true;
            this.rdbStatement.Checked = true;
            this.rdbStatement.Location = new Point(6, 19);
            this.rdbStatement.Name = "rdbStatement";
            this.rdbStatement.Size = new Size(73, 17);
            this.rdbStatement.TabIndex = 0;
            this.rdbStatement.TabStop = true;
            this.rdbStatement.Text = "Δηλώσεις";
            this.rdbStatement.UseVisualStyleBackColor = true;
            this.rdbStatement.CheckedChanged += new EventHandler(this.radioButton_CheckedChanged);
            // 
            // rdbProp
            // 
            this.rdbProp.AutoSize = true;
            this.rdbProp.Location = new Point(6, 42);
            this.rdbProp.Name = "rdbProp";
            this.rdbProp.Size = new Size(84, 17);
            this.rdbProp.TabIndex = 1;
            this.rdbProp.Text = "Δικαιώματα";
            this.rdbProp.UseVisualStyleBackColor = true;
            this.rdbProp.CheckedChanged += new EventHandler(this.radioButton_CheckedChanged);
            // 
            // chart
            // 
            this.chart.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            chartArea1.AxisX.MajorGrid.Enabled = false;
            chartArea1.AxisY.MajorGrid.Enabled = false;
            chartArea1.Name = "chartArea";
            this.chart.ChartAreas.Add(chartArea1);
            legend1.Name = "Legend1";
            this.chart.Legends.Add(legend1);
            this.chart.Location = new Point(8, 6);
            this.chart.Name = "chart";
            series1.ChartArea = "chartArea";
            series1.Legend = "Legend1";
            series1.Name = "Series1";
            this.chart.Series.Add(series1);
            this.chart.Size = new Size(732, 399);
            this.chart.TabIndex = 1;
            this.chart.TabStop = false;
            this.chart.Text = "Διάγραμμα";
            // 
            // grbDatePicker
            // 
            this.grbDatePicker.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.grbDatePicker.Controls.Add(this.dtpFrom);
            this.grbDatePicker.Controls.Add(this.lblDateTo);
            this.grbDatePicker.Controls.Add(this.dtpTo);
            this.grbDatePicker.Controls.Add(this.lblDateFrom);
            this.grbDatePicker.Location = new Point(4, 5);
            this.grbDatePicker.Name = "grbDatePicker";
            this.grbDatePicker.Size = new Size(891, 59);
            this.grbDatePicker.TabIndex = 0;
            this.grbDatePicker.TabStop = false;
            this.grbDatePicker.Text = "Επιλογή χρονικής περιόδου";
            // 
            // dtpFrom
            // 
            this.dtpFrom.Location = new Point(79, 19);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new Size(204, 20);
            this.dtpFrom.TabIndex = 1;
            this.dtpFrom.ValueChanged += new EventHandler(this.dtp_ValueChanged);
            // 
            // lblDateTo
            // 
            this.lblDateTo.AutoSize = true;
            this.lblDateTo.Location = new Point(309, 25);
            this.lblDateTo.Name = "lblDateTo";
            this.lblDateTo.Size = new Size(35, 13);
            this.lblDateTo.TabIndex = 0;
            this.lblDateTo.Text = "Έως: ";
            // 
            // dtpTo
            // 
            this.dtpTo.Location = new Point(350, 19);
            this.dtpTo.MaxDate = new DateTime(2050, 12, 31, 0, 0, 0, 0);
            this.dtpTo.MinDate = new DateTime(2017, 1, 1, 0, 0, 0, 0);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new Size(204, 20);
            this.dtpTo.TabIndex = 2;
            this.dtpTo.ValueChanged += new EventHandler(this.dtp_ValueChanged);
            // 
            // lblDateFrom
            // 
            this.lblDateFrom.AutoSize = true;
            this.lblDateFrom.Location = new Point(9, 25);
            this.lblDateFrom.Name = "lblDateFrom";
            this.lblDateFrom.Size = new Size(32, 13);
            this.lblDateFrom.TabIndex = 3;
            this.lblDateFrom.Text = "Από: ";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.grbDatePicker);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(899, 64);
            this.panel1.TabIndex = 2;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.Location = new Point(806, 5);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(90, 28);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnOK);
            this.panel2.Dock = DockStyle.Bottom;
            this.panel2.Location = new Point(0, 535);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(899, 37);
            this.panel2.TabIndex = 3;
            // 
            // frmStatistics
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(899, 572);
            this.ControlBox = false;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tabControl);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new Size(915, 588);
            this.Name = "frmStatistics";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Στατιστικά στοιχεία";
            this.tabControl.ResumeLayout(false);
            this.tbpStatistics.ResumeLayout(false);
            ((ISupportInitialize)(this.gridBenStatistics)).EndInit();
            ((ISupportInitialize)(this.gridPropStatistics)).EndInit();
            ((ISupportInitialize)(this.gridStatementStatistics)).EndInit();
            this.tbpChart.ResumeLayout(false);
            this.pnlRadioButtons.ResumeLayout(false);
            this.grbTimePeriod.ResumeLayout(false);
            this.grbTimePeriod.PerformLayout();
            this.grbAspect.ResumeLayout(false);
            this.grbAspect.PerformLayout();
            this.grbEntity.ResumeLayout(false);
            this.grbEntity.PerformLayout();
            ((ISupportInitialize)(this.chart)).EndInit();
            this.grbDatePicker.ResumeLayout(false);
            this.grbDatePicker.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region Statistics

        /// <summary>
        /// Holds the five totals the grids bind to and runs the grouped chart queries, all limited
        /// to statements or beneficiaries of one person.
        /// </summary>
        internal class Stats
        {
            private readonly KtimaStatementEntities _context;
            private readonly PERSON _user;
            public int NumberOfStatementsCreated { get; private set; }
            public int NumberOfStatementsCompleted { get; private set; }

            public int NumberOfPropCreated { get; private set; }
            public int NumberOfPropCompleted { get; private set; }

            public int NumberOfBenCreated { get; private set; }

            internal Stats(PERSON user, KtimaStatementEntities context)
            {
                _context = context;
                _user = user;
            }

            /// <summary>
            /// Both ends of the range are inclusive. Each statement query loads its date and PROP
            /// collection so PROP totals can be summed in memory. For example, three statements
            /// with 2, 0 and 1 PROP entries give NumberOfStatementsCreated 3 and
            /// NumberOfPropCreated 3.
            /// </summary>
            internal void CalculateAllCounts(DateTime dateFrom, DateTime dateTo)
            {
                var statementCreated = (from statement in _context.STATEMENT
                                        where statement.BEN.person_id == _user.person_id
                                        && (DateTime.Compare(statement.date, dateFrom) >= 0
                                        && DateTime.Compare(statement.date, dateTo) <= 0)
                                        select new { statement.date, statement.PROP }).ToList();

                // Same as the created query but keeps only statements whose completed flag is set.
                var statementCompleted = (from statement in _context.STATEMENT
                                          where (statement.BEN.person_id == _user.person_id
                                          && statement.completed) && (DateTime.Compare(statement.date, dateFrom) >= 0
                                          && DateTime.Compare(statement.date, dateTo) <= 0)
                                          select new { statement.date, statement.PROP }).ToList();

                // Beneficiaries without a dateAdded are dropped by the null check before the cast,
                // so the cast never sees null.
                var benCreated = _context.BEN.Where(ben => ben.person_id == _user.person_id && ben.dateAdded != null
                && (DateTime.Compare((DateTime)ben.dateAdded, dateFrom) >= 0 && DateTime.Compare((DateTime)ben.dateAdded, dateTo) <= 0)).Select(ben => ben.dateAdded).ToList();
                NumberOfStatementsCreated = statementCreated.Count;
                NumberOfStatementsCompleted = statementCompleted.Count;
                NumberOfPropCreated = statementCreated.Select(x => x.PROP.Count).Sum();
                NumberOfPropCompleted = statementCompleted.Select(x => x.PROP.Count).Sum();
                NumberOfBenCreated = benCreated.Count;
            }

            /// <summary>
            /// Groups the person's statements in the range into blocks of intervalInDays days
            /// counted from startDate. With 7, days 0 to 6 after the start form one group and days
            /// 7 to 13 the next. GroupCount is the number of statements in the block. Sorting by
            /// each group's first listed date happens in memory after the query has run.
            /// </summary>
            internal List<QueryGroup> QueryForCreatedStatements(DateTime startDate, DateTime endDate, int intervalInDays)
            {
                var groups = (from statement in _context.STATEMENT
                             where statement.BEN.person_id == _user.person_id
                             && (DateTime.Compare(statement.date, startDate) >= 0
                             && DateTime.Compare(statement.date, endDate) <= 0)
                             select new { statement, bucket = DbFunctions.DiffDays(statement.date, startDate) / intervalInDays + 1 } into bucketedStatement
                             group bucketedStatement.statement by bucketedStatement.bucket into StatementGroup
                             select new QueryGroup
                             {
                                 Dates = StatementGroup.Select(x => x.date),
                                 GroupCount = StatementGroup.Count()
                             }).ToList().OrderBy(r => r.Dates.FirstOrDefault());

                return groups.ToList();
            }

            /// <summary>
            /// Same block grouping as QueryForCreatedStatements, restricted to statements whose
            /// completed flag is set.
            /// </summary>
            internal List<QueryGroup> QueryForCompletedStatements(DateTime startDate, DateTime endDate, int intervalInDays)
            {
                var groups = (from statement in _context.STATEMENT
                             where (statement.BEN.person_id == _user.person_id
                             && (DateTime.Compare(statement.date, startDate) >= 0
                             && DateTime.Compare(statement.date, endDate) <= 0)
                             && statement.completed)
                             select new { statement, bucket = DbFunctions.DiffDays(statement.date, startDate) / intervalInDays + 1 } into bucketedStatement
                             group bucketedStatement.statement by bucketedStatement.bucket into StatementGroup
                             select new QueryGroup
                             {
                                 Dates = StatementGroup.Select(x => x.date),
                                 GroupCount = StatementGroup.Count()
                             }).ToList().OrderBy(r => r.Dates.FirstOrDefault());

                return groups.ToList();
            }

            /// <summary>
            /// Same block grouping, but GroupCount is the sum of the PROP collection sizes in the
            /// block. A block whose statements have no PROP entries still appears, with 0.
            /// </summary>
            internal List<QueryGroup> QueryForCreatedProp(DateTime startDate, DateTime endDate, int intervalInDays)
            {
                var groups = (from statement in _context.STATEMENT
                             where statement.BEN.person_id == _user.person_id
                             && (DateTime.Compare(statement.date, startDate) >= 0
                             && DateTime.Compare(statement.date, endDate) <= 0)
                             select new { statement, bucket = DbFunctions.DiffDays(statement.date, startDate) / intervalInDays + 1 } into bucketedStatement
                             group bucketedStatement.statement by bucketedStatement.bucket into StatementGroup
                             select new QueryGroup
                             {
                                 Dates = StatementGroup.Select(x => x.date),
                                 GroupCount = StatementGroup.Select(x => x.PROP.Count).Sum()
                             }).ToList().OrderBy(r => r.Dates.FirstOrDefault());

                return groups.ToList();
            }

            /// <summary>
            /// PROP sums per block, as in QueryForCreatedProp, counting only completed statements.
            /// </summary>
            internal List<QueryGroup> QueryForCompletedProp(DateTime startDate, DateTime endDate, int intervalInDays)
            {
                var groups = (from statement in _context.STATEMENT
                             where statement.BEN.person_id == _user.person_id
                             && (DateTime.Compare(statement.date, startDate) >= 0
                             && DateTime.Compare(statement.date, endDate) <= 0)
                             && statement.completed
                             select new { statement, bucket = DbFunctions.DiffDays(statement.date, startDate) / intervalInDays + 1 } into bucketedStatement
                             group bucketedStatement.statement by bucketedStatement.bucket into StatementGroup
                             select new QueryGroup
                             {
                                 Dates = StatementGroup.Select(x => x.date),
                                 GroupCount = StatementGroup.Select(x => x.PROP.Count).Sum()
                             }).ToList().OrderBy(r => r.Dates.FirstOrDefault());

                return groups.ToList();
            }

            /// <summary>
            /// One day block of a chart query. Dates lists the statement dates in the block and
            /// gives the column label; GroupCount is the plotted height.
            /// </summary>
            public class QueryGroup
            {
                public IEnumerable<DateTime> Dates;
                public int GroupCount;
            }
        }
        #endregion
    }
}
