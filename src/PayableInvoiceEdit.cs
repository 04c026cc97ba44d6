/*
 * Builds or edits a supplier invoice held in DataSet, whose PayableInvoice table has one row bound
 * to the header fields through bindingSource1 and whose PayableInvoiceLine table feeds the lines
 * grid. Leaving the supplier field loads that supplier's delivery notes not yet invoiced and
 * clears the cached supplier set, which NewLine, Match and Accept then read for default tax,
 * account type, branch and currency. Lines come one at a time from the line window or in bulk by
 * matching a note, and each change reruns ShowTotal. Accept sends the header, the lines and the
 * notes flagged Matched, with the exchange rate for the invoice date, to the payable service.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// Enters a supplier's invoice: the supplier, branch, date and number, its lines (each in
	/// PayableInvoiceLineEdit) and the supplier's received delivery notes it matches, whose lines
	/// Match adds. Accept posts it through SetPayableInvoiceDataSet with the delivery notes matched.
	/// </summary>
	public class PayableInvoiceEdit : BaseEditForm
	{
		/// <summary>
		/// Holds the PayableInvoice and PayableInvoiceLine tables; a caller may set it before the
		/// form loads, otherwise Load builds an empty one with a single invoice row.
		/// </summary>
		public DataSet DataSet;
		/// <summary>
		/// The supplier's uninvoiced delivery notes with an added Matched flag; null until the
		/// supplier field is left, and replaced each time the supplier changes.
		/// </summary>
		private DataTable deliveryNoteTable;
		/// <summary>
		/// The supplier the notes and the supplier set were loaded for; zero means none yet, which
		/// NewLine refuses.
		/// </summary>
		private int supplierOid;
		/// <summary>
		/// Cache behind SupplierDataSet; cleared when the supplier changes so the next read fetches
		/// the new supplier.
		/// </summary>
		private DataSet supplierDataSet;

		private BindingSource bindingSource1;
		private PayableAccountLookUp payableAccountLookUp1;
		private BranchLookUp branchLookUp1;
		private DateEdit dateEdit_InvoiceDate;
		private UpperCaseEdit upperCaseEdit_SupplierInvoiceNo;
		private MoneyEdit moneyEdit_Total;
		private DataGridViewBase dataGridViewBase_Lines;
		private DataGridViewBase dataGridViewBase_DeliveryNotes;

		public PayableInvoiceEdit()
		{
			this.InitializeComponent();
		}

		private void PayableInvoiceEdit_Load(object sender, EventArgs e)
		{
			// Only a form opened without a data set gets fresh tables; a set passed in is bound as
			// it is.
			if (this.DataSet == null)
			{
				this.DataSet = new DataSet();
				DataTable invoiceTable = new DataTable("PayableInvoice");
				PayableInvoiceDR.AddNonDBColumnsToTable(invoiceTable);
				this.DataSet.Tables.Add(invoiceTable);
				PayableInvoiceDR invoiceDR = new PayableInvoiceDR(invoiceTable.NewRow());
				// The row is attached to the table before its fields are set, so the defaults are
				// written to a row the table already holds.
				invoiceTable.Rows.Add(invoiceDR.Row);
				invoiceDR.InvoiceDate = DateTime.Today;
				invoiceDR.Branch = ClientApplicationManager.Instance.StaffBranchOid;
				DataTable lineTable = new DataTable("PayableInvoiceLine");
				PayableInvoiceLineDR.AddNonDBColumnsToTable(lineTable);
				this.DataSet.Tables.Add(lineTable);
				this.Text += " - NEW";
			}
			this.bindingSource1.DataSource = this.DataSet.Tables["PayableInvoice"];
			this.dataGridViewBase_Lines.DataSource = this.DataSet.Tables["PayableInvoiceLine"].DefaultView;
			ShowColumns(this.dataGridViewBase_Lines, "StockCode", "Description", "Quantity", "Price", "DiscountPercent", "ExcludingTaxAmount", "IncludingTaxAmount");
		}

		/// <summary>
		/// Hides every column whose DataPropertyName is not listed, then orders the listed ones by
		/// their place in names, so the first name shows leftmost; each name is also looked up as a
		/// column Name, so both must match.
		/// </summary>
		private static void ShowColumns(DataGridView grid, params string[] names)
		{
			foreach (DataGridViewColumn column in grid.Columns)
			{
				column.Visible = Array.IndexOf(names, column.DataPropertyName) >= 0;
			}
			for (int i = 0; i < names.Length; i++)
			{
				grid.Columns[names[i]].DisplayIndex = i;
			}
		}

		/// <summary>
		/// On leaving the supplier: a supplier other than the one loaded brings its branch and its
		/// received delivery notes that no invoice has matched yet.
		/// </summary>
		private void payableAccountLookUp1_Leave(object sender, EventArgs e)
		{
			try
			{
				// Pushes the typed supplier into the PayableAccount field before it is compared.
				this.bindingSource1.EndEdit();
				// Nothing reloads while the lookup's browse is open or when the supplier is
				// unchanged, so Matched flags survive leaving the field again.
				if (this.payableAccountLookUp1.InHandleBrowse || this.payableAccountLookUp1.IntValue == this.supplierOid)
				{
					return;
				}
				this.supplierOid = this.payableAccountLookUp1.IntValue;
				// Dropping the cache makes SupplierDataSet fetch the new supplier on its next
				// read.
				this.supplierDataSet = null;
				// Notes on the supplier's purchase orders whose PayableInvoice is null or zero,
				// oldest received first; @p0 takes supplierOid.
				this.deliveryNoteTable = ClientApplicationManager.Instance.Factory.GetCommonService().GetDataTableFromSql(
					"SELECT DeliveryNote.Oid, DeliveryNote.PurchaseOrder, PurchaseOrder.Code AS PurchaseOrderCode, DeliveryNote.SupplierDeliveryNote, DeliveryNote.ReceivedDateTime"
					+ " FROM DeliveryNote INNER JOIN PurchaseOrder ON PurchaseOrder.Oid = DeliveryNote.PurchaseOrder"
					+ " WHERE PurchaseOrder.PayableAccount = @p0 AND COALESCE(DeliveryNote.PayableInvoice, 0) = 0 ORDER BY DeliveryNote.ReceivedDateTime", this.supplierOid);
				this.deliveryNoteTable.TableName = "DeliveryNote";
				// The default is set only after the column exists, so the loop fills the rows
				// already fetched; the bool casts in Match and Accept need a value in every row.
				this.deliveryNoteTable.Columns.Add("Matched", typeof(bool)).DefaultValue = false;
				foreach (DataRow row in this.deliveryNoteTable.Rows)
				{
					row["Matched"] = false;
				}
				this.dataGridViewBase_DeliveryNotes.DataSource = this.deliveryNoteTable;
				// A cleared supplier (zero) still gets an empty note list, but no branch lookup.
				if (this.supplierOid != 0)
				{
					// This first read loads and caches the supplier set for the later tax, account
					// type and currency reads.
					int branch = new AccountDR(this.SupplierDataSet).Branch;
					if (branch != 0)
					{
						this.branchLookUp1.IntValue = branch;
						// Written to the row as well as to the lookup, so the branch is in the
						// data even before the binding pushes it.
						new PayableInvoiceDR(this.DataSet).Branch = branch;
					}
				}
			}
			catch (Exception ex)
			{
				// Failures show on the status strip instead of stopping the user leaving the
				// field.
				this.StatusStripText = ex.Message;
			}
		}

		/// <summary>
		/// Fetches the supplier's account set on first read and keeps it; it relies on supplierOid
		/// already being set.
		/// </summary>
		private DataSet SupplierDataSet
		{
			get
			{
				if (this.supplierDataSet == null)
				{
					this.supplierDataSet = ClientApplicationManager.Instance.Factory.GetAccountService().GetAccountDataSet(this.supplierOid);
				}
				return this.supplierDataSet;
			}
		}

		/// <summary>
		/// A new line at the end of the invoice, at the supplier's default tax.
		/// </summary>
		private PayableInvoiceLineDR NewLine()
		{
			// Lines need the supplier for their tax and for the line window, so the user is sent
			// back to the supplier field.
			if (this.supplierOid == 0)
			{
				this.payableAccountLookUp1.Focus();
				throw new Exception("Enter the supplier first");
			}
			DataTable lineTable = this.DataSet.Tables["PayableInvoiceLine"];
			// The new sort order is ten past the highest live line: lines at 10 and 30 give 40,
			// and an empty table gives 10; deleted rows are skipped because their current values
			// cannot be read.
			int sortOrder = 0;
			foreach (DataRow row in lineTable.Rows)
			{
				if (row.RowState != DataRowState.Deleted)
				{
					sortOrder = Math.Max(sortOrder, new PayableInvoiceLineDR(row).SortOrder);
				}
			}
			PayableInvoiceLineDR lineDR = new PayableInvoiceLineDR(lineTable.NewRow());
			lineTable.Rows.Add(lineDR.Row);
			lineDR.SortOrder = sortOrder + 10;
			DataTable tax = this.SupplierDataSet.Tables["V7Tax"];
			// The first V7Tax row of the supplier set is the default tax; if there is none, null
			// is passed.
			lineDR.SetTax(tax.Rows.Count == 0 ? null : new TaxDR(tax.Rows[0]));
			return lineDR;
		}

		/// <summary>
		/// Opens the line window on the row, not modal, under the same MDI parent; for a new line,
		/// cancelling deletes the row, and the Detached check skips a row that is already gone.
		/// </summary>
		private void ShowLine(DataRow row, bool isNew)
		{
			PayableInvoiceLineEdit edit = new PayableInvoiceLineEdit();
			edit.DataRowPassed = row;
			edit.PayableAccountOid = this.supplierOid;
			edit.AcceptHandler = this.AcceptCallbackLine;
			if (isNew)
			{
				edit.CancelHandler = delegate { if (row.RowState != DataRowState.Detached) row.Delete(); };
			}
			edit.MdiParent = this.MdiParent;
			edit.Show();
		}

		/// <summary>
		/// Runs after the line window accepts: it scrolls the row into view and refreshes the
		/// total, and does nothing if this form has closed in the meantime.
		/// </summary>
		private void AcceptCallbackLine(object callbackObject)
		{
			if (this.IsDisposed)
			{
				return;
			}
			this.dataGridViewBase_Lines.SetRowVisibleInDataGridView((DataRow)callbackObject);
			this.ShowTotal();
		}

		/// <summary>
		/// Recomputes each live line's amounts before adding its including-tax amount, so the total
		/// is not taken from stale values; deleted rows are left out.
		/// </summary>
		private void ShowTotal()
		{
			decimal total = 0;
			foreach (DataRow row in this.DataSet.Tables["PayableInvoiceLine"].Rows)
			{
				if (row.RowState != DataRowState.Deleted)
				{
					LineAmounts.Calculate(row);
					total += new PayableInvoiceLineDR(row).IncludingTaxAmount;
				}
			}
			this.moneyEdit_Total.DecimalValue = total;
		}

		private void button_AddLine_Click(object sender, EventArgs e)
		{
			try
			{
				this.ShowLine(this.NewLine().Row, true);
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		private void button_EditLine_Click(object sender, EventArgs e)
		{
			try
			{
				DataRow row = this.dataGridViewBase_Lines.GetHighlightedDataRowFromDataGridView();
				if (row == null)
				{
					throw new Exception("Highlight the line to edit");
				}
				this.ShowLine(row, false);
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		private void button_DeleteLine_Click(object sender, EventArgs e)
		{
			DataRow row = this.dataGridViewBase_Lines.GetHighlightedDataRowFromDataGridView();
			if (row != null)
			{
				row.Delete();
				// Delete drops a line that was never saved and marks a saved one; both are left
				// out of the total.
				this.ShowTotal();
			}
		}

		/// <summary>
		/// Matches the highlighted delivery note to the invoice: each of its lines becomes an invoice
		/// line at the note's quantity and price, charged to the stock's purchases account.
		/// </summary>
		private void button_MatchDeliveryNote_Click(object sender, EventArgs e)
		{
			try
			{
				DataRow noteRow = this.dataGridViewBase_DeliveryNotes.GetHighlightedDataRowFromDataGridView();
				// A note can be matched only once; the flag stops its lines from being added
				// twice.
				if (noteRow == null || (bool)noteRow["Matched"])
				{
					throw new Exception("Highlight a delivery note not yet matched");
				}
				StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();
				StockManagerDR stockManagerDR = stockService.GetStockManagerDR();
				DataTable accountType = this.SupplierDataSet.Tables["PayableAccountType"];
				// The supplier's account type, or null if it has none, is used to choose each
				// line's purchases account.
				PayableAccountTypeDR payableAccountTypeDR = accountType.Rows.Count == 0 ? null : new PayableAccountTypeDR(accountType.Rows[0]);
				DataSet noteDataSet = ClientApplicationManager.Instance.Factory.GetPayableService().GetDeliveryNoteDataSet(Convert.ToInt32(noteRow["Oid"]));
				foreach (DataRow noteLineRow in noteDataSet.Tables["DeliveryNoteLine"].Rows)
				{
					DeliveryNoteLineDR noteLineDR = new DeliveryNoteLineDR(noteLineRow);
					// NewLine gives each note line its own sort order and the supplier's default
					// tax before the stock and the note's values are set on it.
					PayableInvoiceLineDR lineDR = this.NewLine();
					DataSet stockDataSet = stockService.GetStockDataSet(false, noteLineDR.Stock, true, true, false, false, false, false, false, false);
					lineDR.SetStock(new StockDR(stockDataSet));
					lineDR.GeneralLedgerAccount = StockDR.GetPurchasesGeneralLedgerAccount(stockDataSet, stockManagerDR, payableAccountTypeDR);
					// The invoice line keeps links back to its delivery note line and its order
					// line.
					lineDR.DeliveryNoteLine = noteLineDR.Oid;
					lineDR.PurchaseOrderLine = noteLineDR.PurchaseOrderLine;
					lineDR.Price = noteLineDR.Price;
					lineDR.DiscountPercent = noteLineDR.DiscountPercent;
					lineDR.Quantity = noteLineDR.Quantity;
				}
				// The flag is set only after every line is added; if one fails, the lines already
				// made stay and the note stays unmatched.
				noteRow["Matched"] = true;
				this.ShowTotal();
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		public override bool HandleAccept()
		{
			try
			{
				this.bindingSource1.EndEdit();
				PayableInvoiceDR invoiceDR = new PayableInvoiceDR(this.DataSet);
				// The header supplier must be the one the lines and notes were loaded for; a
				// supplier changed without leaving the field fails here.
				if (invoiceDR.PayableAccount == 0 || invoiceDR.PayableAccount != this.supplierOid)
				{
					this.payableAccountLookUp1.Focus();
					throw new Exception("The supplier must be entered before the lines");
				}
				if (invoiceDR.SupplierInvoiceNo == "")
				{
					this.upperCaseEdit_SupplierInvoiceNo.Focus();
					throw new Exception("Supplier Invoice No must be entered");
				}
				DataSet deliveryNoteDataSet = new DataSet();
				// Matched notes go into a copy with the same columns; if the supplier field was
				// never left, an empty table named DeliveryNote is sent.
				DataTable matched = this.deliveryNoteTable == null ? new DataTable("DeliveryNote") : this.deliveryNoteTable.Clone();
				deliveryNoteDataSet.Tables.Add(matched);
				List<string> orders = new List<string>();
				if (this.deliveryNoteTable != null)
				{
					foreach (DataRow row in this.deliveryNoteTable.Rows)
					{
						if ((bool)row["Matched"])
						{
							matched.ImportRow(row);
							// Order codes of the matched notes are joined with commas for the last
							// argument: orders PO1 and PO2 give PO1, PO2.
							orders.Add(Convert.ToString(row["PurchaseOrderCode"]));
						}
					}
				}
				// Uses the rate for the supplier's currency on the invoice date.
				decimal exchangeRate = ClientApplicationManager.Instance.Factory.GetCommonService().GetCurrencyExchangeRate(new AccountDR(this.SupplierDataSet).Currency, invoiceDR.InvoiceDate);
				DataSet saved = ClientApplicationManager.Instance.Factory.GetPayableService().SetPayableInvoiceDataSet(ClientApplicationManager.Instance.StaffOid, this.DataSet,
					deliveryNoteDataSet, exchangeRate, false, invoiceDR.SupplierInvoiceNo, "", "", DateTime.MinValue, 0m, string.Join(", ", orders.ToArray()));
				if (this.AcceptHandler != null)
				{
					// The caller receives the set the service returned, not this form's DataSet.
					this.AcceptHandler(saved);
				}
				return true;
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
			return false;
		}

		/// <summary>
		/// Adds a 100 by 23 button at the given point, anchored bottom left so it follows the
		/// window's bottom edge.
		/// </summary>
		private System.Windows.Forms.Button AddButton(string name, string text, int x, int y, EventHandler click)
		{
			System.Windows.Forms.Button button = new System.Windows.Forms.Button();
			button.Name = name;
			button.Text = text;
			button.Location = new System.Drawing.Point(x, y);
			button.Size = new System.Drawing.Size(100, 23);
			button.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			button.Click += click;
			this.Controls.Add(button);
			return button;
		}

		/// <summary>
		/// Lays out the bound header fields, the lines grid with its buttons, and the note grid
		/// with Match; bindingSource1 gets its data source only in Load, and the supplier's Leave
		/// handler is wired here.
		/// </summary>
		private void InitializeComponent()
		{
			this.bindingSource1 = new BindingSource();
			this.SuspendLayout();
			this.payableAccountLookUp1 = ScreenLayout.Field(this, new PayableAccountLookUp(), "payableAccountLookUp1", "Supplier", 12, 8, 330, 1);
			this.payableAccountLookUp1.DataBindings.Add(new Binding("Value", this.bindingSource1, "PayableAccount", true));
			this.payableAccountLookUp1.Leave += new EventHandler(this.payableAccountLookUp1_Leave);
			this.branchLookUp1 = ScreenLayout.Field(this, new BranchLookUp(), "branchLookUp1", "Branch", 350, 8, 230, 2);
			this.branchLookUp1.DataBindings.Add(new Binding("Value", this.bindingSource1, "Branch", true));
			this.dateEdit_InvoiceDate = ScreenLayout.Field(this, new DateEdit(), "dateEdit_InvoiceDate", "Invoice Date", 12, 48, 100, 3);
			this.dateEdit_InvoiceDate.DataBindings.Add(new Binding("Value", this.bindingSource1, "InvoiceDate", true));
			this.upperCaseEdit_SupplierInvoiceNo = ScreenLayout.Field(this, new UpperCaseEdit(), "upperCaseEdit_SupplierInvoiceNo", "Supplier Invoice No", 120, 48, 150, 4);
			this.upperCaseEdit_SupplierInvoiceNo.DataBindings.Add(new Binding("Text", this.bindingSource1, "SupplierInvoiceNo", true));
			this.moneyEdit_Total = ScreenLayout.Field(this, new MoneyEdit(), "moneyEdit_Total", "Total", 480, 48, 100, 5);
			this.moneyEdit_Total.ReadOnly = true;
			this.moneyEdit_Total.TabStop = false;
			this.dataGridViewBase_Lines = ScreenLayout.Grid(this, "dataGridViewBase_Lines", 12, 92, 568, 160, 6);
			this.dataGridViewBase_Lines.DoubleClick += new EventHandler(this.button_EditLine_Click);
			this.AddButton("button_AddLine", "Add Line", 12, 258, this.button_AddLine_Click);
			this.AddButton("button_EditLine", "Edit Line", 118, 258, this.button_EditLine_Click);
			this.AddButton("button_DeleteLine", "Delete Line", 224, 258, this.button_DeleteLine_Click);
			this.dataGridViewBase_DeliveryNotes = ScreenLayout.Field(this, ScreenLayout.Grid(this, "dataGridViewBase_DeliveryNotes", 0, 0, 0, 0, 7),
				"dataGridViewBase_DeliveryNotes", "Received delivery notes not yet invoiced", 12, 288, 568, 8);
			this.dataGridViewBase_DeliveryNotes.Height = 110;
			this.AddButton("button_MatchDeliveryNote", "Match", 12, 418, this.button_MatchDeliveryNote_Click);
			// the lines' grid grows with the window; what lies below it keeps to the bottom
			foreach (Control control in this.Controls)
			{
				if (control.Top > 255 && !(control is StatusStrip))
				{
					control.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
				}
			}
			this.dataGridViewBase_DeliveryNotes.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.button_Accept.Anchor = this.button_Cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.button_Accept.Location = new System.Drawing.Point(372, 418);
			this.button_Cancel.Location = new System.Drawing.Point(480, 418);
			this.ClientSize = new System.Drawing.Size(592, 470);
			this.Name = "PayableInvoiceEdit";
			this.Text = "Supplier Invoice";
			this.Load += new EventHandler(this.PayableInvoiceEdit_Load);
			ScreenLayout.ButtonsToFront(this);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
