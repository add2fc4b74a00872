/*
 * Runs the invoice dialog for one customer and one group. It shows the customer's statements that
 * have no invoice yet, prices each one by the group's tiered invoice policy, and turns the
 * selected statements into a numbered invoice PDF. The constructor binds the group, the customer
 * and the invoice to text boxes, loads the group's invoice rows, picks a current row and creates
 * an INVOICE for it. Fee changes run from SetStatementFees into updateTextBoxValues, whose writes
 * to the discount and final-fee boxes trigger handlers that keep those two values consistent.
 * Printing saves the PDF, attaches the invoice to the current row, stamps the selected statements
 * with its id and saves the passed-in context. Returning removes invoices the context has only
 * added.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using KtimaStatement.Classes;
using KtimaStatement.Documents;
using KtimaStatement.Properties;
// ReSharper disable ArrangeThisQualifier

namespace KtimaStatement.UIForms {
	public partial class frmInvoice : Form
	{
		#region Constants
		/// <summary>
		/// Two-decimal numeric format, applied to the bindings of the money and percentage boxes by
		/// setDecimalTextBoxFormat.
		/// </summary>
		private const string FORMAT_STRING = "F2";
		/// <summary>
		/// Shown whenever building the PDF throws IOException, the case of a file with that name
		/// held open by a viewer.
		/// </summary>
		private const string PDF_ALREADY_OPEN = "PDF με το ίδιο όνομα είναι ήδη ανοικτό. Κλείστε το προηγούμενο έγγραφο και ξαναπροσπαθήστε.";
		#endregion

		#region Private Members

		/// <summary>
		/// Passed in by the caller; rows, policies, invoices and statements are added to it or
		/// removed from it, and Utils.SaveContext stores them.
		/// </summary>
		private readonly KtimaStatementEntities _context;
		private readonly GROUPS _group;
		/// <summary>
		/// A BEN with two extra fields, Doy and Occupation, that are not taken from the source BEN
		/// and start empty.
		/// </summary>
		public class BenAsCustomer : BEN
		{
			public string Doy { get; set; }
			public string Occupation { get; set; }
			/// <summary>
			/// Read-only, so the address box cannot write back; AreBenInformationValid checks the
			/// four parts this joins instead.
			/// </summary>
			public string ShortAddress {
				get { return street + " " + street_num + " T.K " + tk + " " + kinotita; }
			}
		}

		/// <summary>
		/// A separate object filled from the BEN given to the constructor, so edits in the customer
		/// boxes change this copy and not that BEN.
		/// </summary>
		private readonly BenAsCustomer _customer;
		/// <summary>
		/// The invoice being prepared; replaced by InitializeInvoice after each print and each
		/// change of row.
		/// </summary>
		private INVOICE _invoice;
		/// <summary>
		/// The invoice row (series) the current invoice belongs to; its INVOICE collection supplies
		/// the last date for IsInvoiceDateOk.
		/// </summary>
		private INVOICE_ROW _invoiceRow;
		/// <summary>
		/// All invoice rows of the group, including rows created in this dialog; btnReturn_Click
		/// walks their invoices.
		/// </summary>
		private List<INVOICE_ROW> _rows;
		/// <summary>
		/// Holds a List&lt;INVOICE_POLICY&gt; ordered by invoice_policy_id; SetStatementFees uses
		/// that order as the order of the price tiers.
		/// </summary>
		private readonly BindingSource _bsInvoicePolicy = new BindingSource();
		/// <summary>
		/// Single-item source holding _invoice, so the invoice boxes can be rebound to a new
		/// invoice by replacing DataSource.
		/// </summary>
		private readonly BindingSource _bsInvoice = new BindingSource();

		#endregion

		/// <summary>
		/// The steps run in order: _invoiceRow must exist before the combo is filled, and the
		/// combo's selection before InitializeInvoice, which creates _invoice only from that
		/// selection.
		/// </summary>
		public frmInvoice(KtimaStatementEntities context, BEN ben, GROUPS group)
		{
			InitializeComponent();

			_context = context;
			_customer = new BenAsCustomer
			{
				name = ben.name,
				surname = ben.surname,
				afm = ben.afm,
				street = ben.street,
				street_num = ben.street_num,
				tk = ben.tk,
				kinotita = ben.kinotita,
				Occupation = string.Empty,
				Doy = string.Empty,
				STATEMENT = ben.STATEMENT
			};
			_group = group;

			// Each typed character is written to the bound object at once, not when the box loses
			// focus.
			var dataSourceMode = DataSourceUpdateMode.OnPropertyChanged;
			txbGroupAfm.DataBindings.Add("Text", _group, "afm", false, dataSourceMode);
			txbGroupDoy.DataBindings.Add("Text", _group, "doy", false, dataSourceMode);
			txbGroupActivity.DataBindings.Add("Text", _group, "activity", false, dataSourceMode);
			txbGroupAddress.DataBindings.Add("Text", _group, "street_address", false, dataSourceMode);
			txbGroupPhone.DataBindings.Add("Text", _group, "phone", false, dataSourceMode);
			// If this first push raises TextChanged, SetStatementFees returns early, because
			// bsStatement still holds the type set by the designer rather than a list.
			txbGroupFee.DataBindings.Add("Text", _group, "FeePerStatement", false, dataSourceMode);

			gridInvoice.AutoGenerateColumns = false;
			// A copied list, so adding or deleting policies changes the grid and the context but
			// not the group's collection directly.
			_bsInvoicePolicy.DataSource = _group.INVOICE_POLICY.OrderBy(x => x.invoice_policy_id).ToList();
			colNumberOfRights.DataPropertyName = "NumberOfRights";
			colFeePerRight.DataPropertyName = "FeePerRight";
			colRangeOfRights.DataPropertyName = "Range";
			gridInvoice.DataSource = _bsInvoicePolicy; // after the columns' names: Mono binds a column only then
			SetRangeOfRights();

			gridStatement.AutoGenerateColumns = false;
			// Only statements with no invoice_id are listed, so statements already invoiced cannot
			// be billed again.
			bsStatement.DataSource = _customer.STATEMENT.Where(x => (x.invoice_id == null)).ToList();
			gridStatement.DataSource = bsStatement;
			gridStatement.Refresh();

			txbBenName.DataBindings.Add("Text", _customer, "name", false, dataSourceMode);
			txbBenSurname.DataBindings.Add("Text", _customer, "surname", false, dataSourceMode);
			txbBenOccupation.DataBindings.Add("Text", _customer, "Occupation", false, dataSourceMode);
			txbBenAddress.DataBindings.Add("Text", _customer, "ShortAddress", false, dataSourceMode);
			txbBenAfm.DataBindings.Add("Text", _customer, "afm", false, dataSourceMode);
			txbBenDoy.DataBindings.Add("Text", _customer, "Doy", false, dataSourceMode);

			// Creates and saves row "A" when the group has no rows, so a row is always selected
			// afterwards.
			InitializeRows();
			InitializeCurrentRow();
			PopulateInvoiceRowComboBox(_rows);
			InitializeInvoice();

			txbDate.DataBindings.Add(new Binding("Text", _bsInvoice, "date", false, dataSourceMode)
			{
				FormattingEnabled = true,
				FormatString = "dd/MM/yyyy"
			});
			txbVatPercentage.DataBindings.Add("Text", _bsInvoice, "VatPercentage", false, dataSourceMode);
			SetSerialNumberLabel();

			txbDiscount.DataBindings.Add("Text", _bsInvoice, "DiscountPercentage", false, dataSourceMode);
			txbFinalFee.DataBindings.Add("Text", _bsInvoice, "FinalFee", false, dataSourceMode);
			txbPreDiscountNoVat.DataBindings.Add("Text", _bsInvoice, "PreDiscountNoVat", false, dataSourceMode);
			txbPreDiscountWithVat.DataBindings.Add("Text", _bsInvoice, "PreDiscountWithVat", false, dataSourceMode);
			// Runs after every Add above, because it changes each box's first binding and a box
			// with no binding is skipped.
			setDecimalTextBoxFormat();
		}

		private void SetSerialNumberLabel()
		{
			var serial = _invoice != null ? _invoice.serial.ToString() : string.Empty;
			lblSerial.Text = "Αριθμός: " + serial;
		}

		/// <summary>
		/// Rows are ordered by their text, descending.
		/// </summary>
		private void InitializeRows()
		{
			_rows = _context.INVOICE_ROW.Any(x => x.group_id == _group.group_id)
				? _context.INVOICE_ROW.Where(x => x.group_id == _group.group_id).OrderByDescending(x => x.row).ToList()
				:
					new List<INVOICE_ROW>();
		}
		/// <summary>
		/// With _rows in descending order, Last gives the lowest row text: of "A", "B" and "C" it
		/// picks "A".
		/// </summary>
		private void InitializeCurrentRow()
		{
			if (_rows.Any())
			{
				_invoiceRow = _rows.Last();
				return;
			}

			SetNewRow();
		}
		/// <summary>
		/// The new row is saved at once, before any invoice uses it.
		/// </summary>
		private void SetNewRow(string rowText = "A")
		{
			_invoiceRow = INVOICE_ROW.GetNew(rowText, _group);
			_rows.Add(_invoiceRow);

			_context.INVOICE_ROW.Add(_invoiceRow);
			Utils.SaveContext(_context);
		}

		/// <summary>
		/// Does nothing if no INVOICE_ROW is selected, leaving the previous _invoice in place; the
		/// call to updateTextBoxValues(0M) starts every new invoice with no discount.
		/// </summary>
		private void InitializeInvoice()
		{
			if (cmbInvoiceRow.SelectedItem is INVOICE_ROW)
			{
				_invoice = INVOICE.GetNew(cmbInvoiceRow.SelectedItem as INVOICE_ROW);
				// The VAT last typed (kept in Settings.Vat) carries over to every new invoice.
				_invoice.VatPercentage = getParsedDecimalText(Settings.Default.Vat, _invoice.VatPercentage.ToString());
				// The invoice boxes show the new invoice, whose amounts are worked out for the selected statements.
				_bsInvoice.DataSource = _invoice;
				updateTextBoxValues(0M);
			}
		}

		private void PopulateInvoiceRowComboBox(List<INVOICE_ROW> rows)
		{
			// Descending then reversed gives ascending order: "C", "A", "B" become "A", "B", "C".
			var series = rows.OrderByDescending(x => x.row).Reverse().ToList();
			Utils.SetComboDataSource(cmbInvoiceRow, series, "row", "invoice_row_id");
			if (_invoiceRow != null)
			{
				cmbInvoiceRow.SelectedItem = _invoiceRow;
			}
		}

		private void gridStatement_SelectionChanged(object sender, EventArgs e)
		{
			// Mono's grid selects its first row while the constructor binds it, before _invoice exists.
			if (_invoice == null) return;
			SetStatementFees();
		}

		private void gridInvoice_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			// After the grid has moved its current cell: the recalculation rebuilds the rows.
			BeginInvoke((Action)(() =>
			{
				SetRangeOfRights();
				SetStatementFees();
			}));
		}

		/// <summary>
		/// The new policy is added to the list and the context but not saved here; only the range
		/// labels are redone, and the statement fees change on the next policy edit, selection
		/// change or group fee change.
		/// </summary>
		private void addPolicy_Click(object sender, EventArgs e)
		{
			var invoicePolicy = new INVOICE_POLICY(_group);
			
			var currentDataSource = _bsInvoicePolicy.DataSource as List<INVOICE_POLICY>;
			if (currentDataSource != null)
			{
				currentDataSource.Add(invoicePolicy);

				_context.INVOICE_POLICY.Add(invoicePolicy);
				// Reassigning a freshly sorted list keeps the tier order by invoice_policy_id.
				_bsInvoicePolicy.DataSource = currentDataSource.OrderBy(x => x.invoice_policy_id).ToList();
				_bsInvoicePolicy.ResetBindings(false);
				SetRangeOfRights();
				gridInvoice.Refresh();
			}
		}

		/// <summary>
		/// Removes the policy under the grid's current row from both the list and the context, then
		/// relabels the remaining tiers.
		/// </summary>
		private void deletePolicy_Click(object sender, EventArgs e)
		{
			var currentDataSource = _bsInvoicePolicy.DataSource as List<INVOICE_POLICY>;
			if (currentDataSource == null)
			{
				return;
			}

			var currentSelectedRow = _bsInvoicePolicy.Current as INVOICE_POLICY;
			if (currentSelectedRow == null)
			{
				return;
			}

			currentDataSource.Remove(currentSelectedRow);
			_bsInvoicePolicy.ResetBindings(false);
			
			_context.INVOICE_POLICY.Remove(currentSelectedRow);
			SetRangeOfRights();
			gridInvoice.Refresh();
		}

		/// <summary>
		/// Discount in percent on the VAT-inclusive total: a total of 124 with 10 gives a final fee
		/// of 111.6; text that does not parse counts as 0.
		/// </summary>
		private void txbDiscount_TextChanged(object sender, EventArgs e)
		{
			_invoice.DiscountPercentage = getParsedDecimalText(txbDiscount.Text, "0");
			_invoice.FinalFee = getFinalFee(getPreDiscountTotal(withVat: true), _invoice.DiscountPercentage);
		}

		/// <summary>
		/// The reverse of the discount handler: a total of 124 with a final fee of 93 gives (1 −
		/// 93/124) × 100 = 25 percent.
		/// </summary>
		private void txbFinalFee_TextChanged(object sender, EventArgs e)
		{
			_invoice.FinalFee = getParsedDecimalText(txbFinalFee.Text, "0");
			_invoice.DiscountPercentage = getDiscount(getPreDiscountTotal(withVat: true), _invoice.FinalFee);
		}

		/// <summary>
		/// A total of 100 at 24 gives 124 with VAT; the current discount then applies to that
		/// figure.
		/// </summary>
		private void txbVatPercentage_TextChanged(object sender, EventArgs e)
		{
			_invoice.VatPercentage = getParsedDecimalText(txbVatPercentage.Text, "0");
			_invoice.PreDiscountWithVat = getPreDiscountTotal(withVat: true);
			_invoice.FinalFee = getFinalFee(_invoice.PreDiscountWithVat, _invoice.DiscountPercentage);
			// Saved on every change and as typed, even when it does not parse; InitializeInvoice
			// then falls back to the new invoice's own VAT.
			SaveVatToSettings(txbVatPercentage.Text);
		}

		/// <summary>
		/// Recalculating the fees also resets the discount to zero through updateTextBoxValues.
		/// </summary>
		private void txbGroupFee_TextChanged(object sender, EventArgs e)
		{
			_group.FeePerStatement = getParsedDecimalText(txbGroupFee.Text, "0");
			SetStatementFees();
		}

		/// <summary>
		/// Builds the same document as printing, but into the temp folder, without attaching the
		/// invoice or saving the context.
		/// </summary>
		private void btnPreview_Click(object sender, EventArgs e)
		{
			if (!AreFormFieldsValid())
			{
				return;
			}

			_invoice.PreDiscountNoVat = getPreDiscountTotal();
			_invoice.PostDiscountNoVat = getPostDiscountTotal(_invoice.DiscountPercentage);
			_invoice.VatAmount = getVatAmount(_invoice.VatPercentage, _invoice.PostDiscountNoVat);
			
			// Generate a temporary file
			try
			{
				var invoiceDoc = new InvoiceDocument(_group, _customer, _invoice, _invoiceRow);
				var fileName = _invoice.GetFileName();
				var tempPath = Path.Combine(Path.GetTempPath(), fileName + ".pdf");

				invoiceDoc.GetDocument(tempPath);
			}
			catch (IOException)
			{
				Messages.DocumentSaveError(PDF_ALREADY_OPEN);
			}
			catch (Exception ex)
			{
				Messages.DocumentSaveError(ex.Message);
			}
		}
		/// <summary>
		/// Only when the file was written does the invoice become part of its row and the selected
		/// statements get its id; a failed write returns before the context is saved.
		/// </summary>
		private void btnPrint_Click(object sender, EventArgs e)
		{
			if (!AreFormFieldsValid())
			{
				return;
			}

			var savePath = string.Empty;
			Cursor.Current = Cursors.WaitCursor;

			var saveDialog = MyDialog.GetOpenFileDialog("PDF (*.pdf)|*.pdf", "Επιλέξτε φάκελο αποθήκευσης",
				Settings.Default.InvoiceSaveDirectory);
			// Lets the user type a new file name in a dialog built for opening files.
			saveDialog.CheckFileExists = false;
			if (saveDialog.ShowDialog() == DialogResult.OK)
			{
				savePath = saveDialog.FileName;
			}

			if (savePath == string.Empty)
			{
				return;
			}

			Cursor.Current = Cursors.WaitCursor;
			try
			{
				// The amounts are worked out again from the selected statements before printing.
				_invoice.PreDiscountNoVat = getPreDiscountTotal();
				_invoice.PostDiscountNoVat = getPostDiscountTotal(_invoice.DiscountPercentage);
				_invoice.VatAmount = getVatAmount(_invoice.VatPercentage, _invoice.PostDiscountNoVat);
				_group.RowNumber = _invoiceRow.row;
				var invoiceDoc = new InvoiceDocument(_group, _customer, _invoice, _invoiceRow);
				invoiceDoc.GetDocument(savePath);
			}
			catch (IOException)
			{
				Messages.DocumentSaveError(PDF_ALREADY_OPEN);
				return;
			}
			finally
			{
				// Runs even after an IOException, so the chosen folder is remembered for the next
				// dialog.
				Settings.Default.InvoiceSaveDirectory = Path.GetDirectoryName(savePath);
				Settings.Default.Save();
				Cursor.Current = Cursors.Default;
			}

			// Only selected statement rows are stamped, the same rows whose fees were summed into
			// the totals.
			_invoiceRow.INVOICE.Add(_invoice);
			foreach (var row in gridStatement.SelectedRows)
			{
				var statement = ((DataGridViewRow) row).DataBoundItem as STATEMENT;
				if (statement != null)
				{
					statement.invoice_id = _invoice.invoice_id;
				}
			}

			Utils.SaveContext(_context);

			// Rebuilt from the customer's statements so that the newly invoiced ones drop out of
			// the grid.
			bsStatement.DataSource = (_customer.STATEMENT.Where(x => (x.invoice_id == null))).ToList();
			bsStatement.ResetBindings(false);

			InitializeInvoice();
			SetSerialNumberLabel();
		}

		/// <summary>
		/// Invoices that are only Added or Detached are handed to Remove, so that a later save of
		/// the shared context does not store invoices this dialog never printed.
		/// </summary>
		private void btnReturn_Click(object sender, EventArgs e)
		{
			var seriesInvoices = _rows.SelectMany(x => x.INVOICE).ToList();
			foreach (var invoice in seriesInvoices)
			{
				var invoiceState = _context.Entry(invoice).State;
				if ((invoiceState == EntityState.Added) || (invoiceState == EntityState.Detached))
				{
					_context.Set<INVOICE>().Remove(invoice);
				}
			}

			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		/// <summary>
		/// Short-circuits in this order, so the user sees one message at a time: group fields
		/// first, then customer fields, then the date.
		/// </summary>
		private bool AreFormFieldsValid()
		{
			return AreGroupInformationValid() && AreBenInformationValid() && IsInvoiceDateOk();
		}

		/// <summary>
		/// Reports only the first empty field, named by its label; the address counts as empty only
		/// when street, number, postcode and community are all blank together.
		/// </summary>
		private bool AreBenInformationValid()
		{
			var emptyFieldsError = string.Empty;
			if (string.IsNullOrEmpty(_customer.name?.Trim()))
			{
				emptyFieldsError = lblBenName.Text;
			}
			else if (string.IsNullOrEmpty(_customer.surname?.Trim()))
			{
				emptyFieldsError = lblBenSurname.Text;
			}
			else if (string.IsNullOrEmpty(_customer.Occupation.Trim()))
			{
				emptyFieldsError = lblBenOccupation.Text;
			}
			else if (string.IsNullOrEmpty((_customer.street + _customer.street_num + _customer.tk + _customer.kinotita).Trim()))
			{
				emptyFieldsError = lblBenAddress.Text;
			}
			else if (string.IsNullOrEmpty(_customer.afm?.Trim()))
			{
				emptyFieldsError = lblBenAfm.Text;
			}
			else if (string.IsNullOrEmpty(_customer.Doy.Trim()))
			{
				emptyFieldsError = lblBenDoy.Text;
			}

			if (!string.IsNullOrEmpty(emptyFieldsError))
			{
				MessageBox.Show(
					"Το πεδίο πελάτη, " + emptyFieldsError + " είναι κενό",
					"Κενό πεδίο",
					MessageBoxButtons.OK,
					MessageBoxIcon.Exclamation);
			}
			return string.IsNullOrEmpty(emptyFieldsError);
		}

		/// <summary>
		/// Besides the group's fields, an invoice row must be selected in the combo, since the
		/// invoice number depends on it.
		/// </summary>
		private bool AreGroupInformationValid()
		{
			var emptyFieldsError = string.Empty;
			if (string.IsNullOrEmpty(_group.afm?.Trim()))
			{
				emptyFieldsError = lblGroupAfm.Text;
			}
			else if (string.IsNullOrEmpty(_group.doy))
			{
				emptyFieldsError = lblGroupDoy.Text;
			}
			else if (string.IsNullOrEmpty(_group.activity?.Trim()))
			{
				emptyFieldsError = lblGroupActivity.Text;
			}
			else if (string.IsNullOrEmpty(_group.phone?.Trim()))
			{
				emptyFieldsError = lblGroupPhone.Text;
			}
			else if (!(cmbInvoiceRow.SelectedItem is INVOICE_ROW))
			{
				emptyFieldsError = lblGroupRowNumber.Text;
			}

			if (!string.IsNullOrEmpty(emptyFieldsError))
			{
				MessageBox.Show(
					"Το πεδίο " + emptyFieldsError + " είναι κενό",
					"Κενό πεδίο",
					MessageBoxButtons.OK,
					MessageBoxIcon.Exclamation);
			}
			return string.IsNullOrEmpty(emptyFieldsError);
		}

		/// <summary>
		/// A future date needs the user's confirmation; a date before the latest invoice of the
		/// current row is refused, while the same date is accepted.
		/// </summary>
		private bool IsInvoiceDateOk()
		{
			var currInvoiceDate = _invoice.date.Date;
			
			// Check if current invoice date is newer than today
			if (currInvoiceDate.CompareTo(DateTime.Now.Date) > 0)
			{
				var userOk = MessageBox.Show("H ημερομηνία είναι μεταγενέστερη της σημερινής. Θέλετε να συνεχίσετε;",
					string.Empty, MessageBoxButtons.OKCancel);
				if (userOk == DialogResult.Cancel)
				{
					return false;
				}
			}

			// Check if current invoice date is older than last invoice
			var allDates = _invoiceRow.INVOICE.Select(x => x.date).ToList();
			// With no invoices in the row, the year-1000 date lets any date pass.
			var maxInvoiceDate = allDates.Count > 0 ? allDates.Max() : new DateTime(1000, 1, 1);
			// ReSharper disable once ArrangeRedundantParentheses
			if (currInvoiceDate.Date.CompareTo(maxInvoiceDate.Date) >= 0)
			{
				return true;
			}

			MessageBox.Show("Η ημερομηνία είναι προγενέστερη του τελευταίου τιμολογίου " + maxInvoiceDate.Date.ToString("dd/MM/yyy"));
			return false;
		}

		private void grid_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			Utils.Grid_DataError(sender, e);
		}

		/// <summary>
		/// Typing a row text that is not in the list creates, saves and selects a new row; a match
		/// that differs only in letter case, such as "b" against "B", creates nothing.
		/// </summary>
		private void cmbInvoiceRow_Validating(object sender, CancelEventArgs e)
		{
			var rowText = cmbInvoiceRow.Text.Trim();
			if (string.IsNullOrEmpty(rowText))
			{
				return;
			}

			var comboDataSource = cmbInvoiceRow.DataSource as List<INVOICE_ROW>;
			if (comboDataSource == null || comboDataSource.Any(x => x.row.Equals(rowText, StringComparison.InvariantCultureIgnoreCase)))
			{
				return;
			}

			// Cancel is never set, so focus always moves on.
			SetNewRow(rowText);

			// Refresh series list data source
			PopulateInvoiceRowComboBox(_rows);
			InitializeInvoice();
			SetSerialNumberLabel();
		}

		/// <summary>
		/// Picking another row starts a new invoice for it, dropping the unprinted one.
		/// </summary>
		private void CmbInvoiceRow_SelectionChangeCommitted(object sender, EventArgs e)
		{
			var row = cmbInvoiceRow.SelectedItem as INVOICE_ROW;
			if (row != null)
			{
				_invoiceRow = row;
				InitializeInvoice();
				SetSerialNumberLabel();
			}
		}

		/// <summary>
		/// With the text cleared, a Validating raised while the form closes stops at its empty-text
		/// check and creates no row.
		/// </summary>
		private void frmInvoice_FormClosing(object sender, FormClosingEventArgs e)
		{
			cmbInvoiceRow.Text = string.Empty;
		}
		#region Fee Calculations

		/// <summary>
		/// Prices every listed statement, not just the selected ones, as FeePerStatement plus its
		/// properties spread over the policy tiers in list order.
		/// </summary>
		private void SetStatementFees()
		{
			var groupStatements = bsStatement.DataSource as List<STATEMENT>;
			if (groupStatements == null)
			{
				return;
			}

			var pricePolicy = _bsInvoicePolicy.DataSource as List<INVOICE_POLICY>;
			if (pricePolicy == null)
			{
				return;
			}

			foreach (var statement in groupStatements)
			{
				var propertyNumber = statement != null ? statement.PROP.Count : 0;
				var feeByPolicy = 0M;
				// Tiers of 10 at 2.00, 20 at 1.50 and 5 at 1.00 price 40 properties as 20 + 30,
				// then the last tier takes the remaining 10 for 10, giving 60; a statement with no
				// properties is charged FeePerStatement alone.
				for (var i = 0; (i < pricePolicy.Count) && (propertyNumber > 0); i++)
				{
					var propertiesInRow = (propertyNumber > pricePolicy[i].nbr_of_rights)
						? pricePolicy[i].nbr_of_rights
						: propertyNumber;
					// The last tier takes every remaining property whatever its nbr_of_rights, so
					// no property goes unpriced.
					if (i == pricePolicy.Count - 1)
					{
						propertiesInRow = propertyNumber;
					}
					feeByPolicy += propertiesInRow*pricePolicy[i].fee_per_right;
					propertyNumber -= propertiesInRow;
				}

				if (statement != null)
				{
					statement.CalculatedByPolicyFee = _group.FeePerStatement + feeByPolicy;
				}
			}

			// Every fee recalculation sets the discount back to zero.
			updateTextBoxValues(0M);

			gridStatement.Refresh();
		}

		/// <summary>
		/// Totals count only the selected statement rows.
		/// </summary>
		private void updateTextBoxValues(decimal discountPercentage)
		{
			var preDiscountNoVat = getPreDiscountTotal();
			var preDiscountWithVat = getPreDiscountTotal(true);
			_invoice.PostDiscountNoVat = getPostDiscountTotal(discountPercentage);
			var finalFee = getFinalFee(preDiscountWithVat, discountPercentage);

			// Setting Text raises TextChanged when the text differs: the final-fee handler runs
			// before the discount handler, so _invoice ends with the discount given here and its
			// matching fee. Once the constructor has bound these boxes with OnPropertyChanged, the
			// text is also written back into _invoice.
			txbPreDiscountNoVat.Text = preDiscountNoVat.ToString();
			txbPreDiscountWithVat.Text = preDiscountWithVat.ToString();
			txbFinalFee.Text = finalFee.ToString();
			txbDiscount.Text = discountPercentage.ToString();
		}

		/// <summary>
		/// Labels each tier with the rights it covers: tiers of 10, 20 and 5 give "1 έως 10", "11
		/// έως 30" and "31 έως ...".
		/// </summary>
		private void SetRangeOfRights()
		{
			var invoicePolicies = _bsInvoicePolicy.DataSource as List<INVOICE_POLICY>;
			if (invoicePolicies == null)
			{
				return;
			}
			var label = string.Empty;
			var labelLowerRange = 0;
			for (var i = 0; i < invoicePolicies.Count; i++)
			{
				var policyRights = invoicePolicies[i].nbr_of_rights;
				if (i == 0)
				{
					// The first tier's branch comes before the last tier's, so with a single tier
					// the label keeps its upper bound.
					label = string.Format("1 έως {0}", policyRights);
				}
				else if (i == invoicePolicies.Count - 1)
				{
					label = string.Format("{0} έως ... ", (labelLowerRange + 1));
				}
				else
				{
					label = string.Format("{0} έως {1}", (labelLowerRange + 1), (labelLowerRange + policyRights));
				}

				labelLowerRange += policyRights;
				invoicePolicies[i].Range = label;
			}
			_bsInvoicePolicy.ResetBindings(false);

			gridInvoice.Refresh();
		}

		#endregion

		#region Numeric formatting
		private void setDecimalTextBoxFormat()
		{
			foreach (var textbox in new TextBox[] {txbDiscount, txbFinalFee, txbPreDiscountNoVat, txbPreDiscountWithVat, txbGroupFee, txbVatPercentage})
			{
				if (textbox.DataBindings.Count > 0 && textbox.DataBindings[0] != null)
				{
					textbox.DataBindings[0].FormattingEnabled = true;
					textbox.DataBindings[0].FormatString = FORMAT_STRING;
				}
			}
		}

		/// <summary>
		/// Parses in the current culture; text that does not parse, such as an empty box, yields
		/// the parsed default instead.
		/// </summary>
		private decimal getParsedDecimalText(string decimalText, string defaultValue)
		{
			decimal result;
			var canParse = decimal.TryParse(decimalText, out result);
			if (!canParse)
			{
				return decimal.Parse(defaultValue);
			}
			return result;
		}

		/// <summary>
		/// Sums CalculatedByPolicyFee over the selected rows; with nothing selected the result is
		/// 0.
		/// </summary>
		private decimal getPreDiscountTotal(bool withVat = false)
		{
			var result = 0M;
			foreach (DataGridViewRow statementRow in gridStatement.SelectedRows)
			{
				var statement = statementRow.DataBoundItem as STATEMENT;
				if (statement != null)
				{
					result += statement.CalculatedByPolicyFee;
				}
			}

			if (withVat)
			{
				// A VAT of 24 turns 100 into 124.
				return result*(1M + _invoice.VatPercentage/100);
			}

			return result;
		}

		/// <summary>
		/// A total of 100 with a discount of 10 gives 90.
		/// </summary>
		private decimal getPostDiscountTotal(decimal discountPercentage, bool withVat = false)
		{
			return getPreDiscountTotal(withVat)*(1-discountPercentage/100);
		}

		// ReSharper disable InconsistentNaming
		private decimal getDiscount(decimal preDiscount, decimal postDiscount)
		{
			// A zero total gives no discount instead of dividing by zero.
			return (preDiscount == 0M) ? 0M : (1-postDiscount/preDiscount)*100;
		}
		// ReSharper restore InconsistentNaming

		private decimal getFinalFee(decimal preDiscount, decimal discountPercentage)
		{
			return preDiscount*(1-discountPercentage/100);
		}

		private decimal getVatAmount(decimal vatPercentage, decimal amount)
		{
			// 90 at 24 percent gives a VAT amount of 21.6.
			return (amount*vatPercentage/100);
		}
		 

		#endregion

		#region Settings
		/// <summary>
		/// Persisted at once so the next invoice, even in a later session, starts with this VAT.
		/// </summary>
		private void SaveVatToSettings(string vatText)
		{
			Settings.Default.Vat = vatText;
			Settings.Default.Save();
		}
		#endregion

	}
}
