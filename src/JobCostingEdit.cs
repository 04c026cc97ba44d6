/*
 * Edits one job costing held in a caller-supplied DataSet whose "JobCosting" table drives the
 * header controls, "JobCostingLine" the lines grid and "JobCostingPurchaseOrder" the linked
 * purchase orders grid. The caller sets DataSet before showing the form; JobCostingEdit_Load then
 * gets the receivable service, binds the tables and sets the title, totals and read-only state.
 * Lines come from a single stock item, every item of a stock list, or the lines of an invoiced
 * purchase order, and each change to the lines is followed by SetTotals. Saving sends the whole
 * DataSet to the receivable service and swaps in the returned copy, after which BindDataSet must
 * run again. Invoicing, printing and adding purchase orders all require the job costing to be
 * saved first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Veldazo.Report;

namespace Veldazo
{
	public partial class JobCostingEdit : BaseEditForm
	{
		/// <summary>
		/// Assigned in JobCostingEdit_Load, so HandleAccept and HandleAddJobCostingPO depend on
		/// Load having run; several handlers fetch their own local service instead.
		/// </summary>
		private ReceivableService rService;
		/// <summary>
		/// Must be set before the form loads, because Load reads Tables["JobCosting"].Rows[0]; it
		/// is replaced by the server's copy after each save or invoice.
		/// </summary>
		public DataSet DataSet;

		#region Constructor and Destructor

		public JobCostingEdit()
		{
			// The status combo starts at Open, but its bound SelectedValue is overwritten by the
			// record's Status once BindDataSet runs in Load.
			InitializeComponent();

			// Setup enum bindings
			baseCombo_Status.InitialiseComboUsingEnum(typeof(enumJobCostingStatus), enumJobCostingStatus.Open);
		}

		#endregion
		#region Form Events and Handlers

		public override bool HandleAccept()
		{
			// Pushes any value still held in a bound header control into the JobCosting row;
			// without it the last edited field would not reach the save.
			jobCostingDRBindingSource.EndEdit();
			try
			{
				// The service returns a new DataSet (with server-assigned values such as the Oid)
				// rather than updating the one passed in.
				var resultsDataSet = rService.SetJobCostingDataSet(DataSet);

				if (AcceptHandler != null)
				{
					// The caller sees the saved result before this form swaps it in.
					AcceptHandler(resultsDataSet);
				}
				DataSet = resultsDataSet;
				// Marks every row Unchanged so GetUnsavedChanges reports nothing until the next
				// edit.
				DataSet.AcceptChanges();
				return true;
			}
			catch (Exception exc)
			{
				// Any save failure keeps the form open: the message goes to the status strip and
				// false is returned.
				StatusStripText = exc.Message;
			}
			return false;
		}

		/// <summary>
		/// Returning true lets the form close; false keeps it open.
		/// </summary>
		public override bool HandleCancel()
		{
			jobCostingDRBindingSource.EndEdit();
			// An empty string means nothing is pending, and the method falls through to return
			// true without prompting.
			var changesMade = GetUnsavedChanges();
			if (!String.IsNullOrEmpty(changesMade))
			{
				var messageText = changesMade + "\r\n\r\nSave Changes?";
				var messageBoxResult = MessageBox.Show(messageText,
					"WARNING : Changes not saved",
					MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
				if (messageBoxResult == DialogResult.Yes)
				{
					// Yes closes only if the save succeeded, so a failed save leaves the form open
					// with its error shown.
					if (HandleAccept()) return true;
					return false;
				}
				if (messageBoxResult == DialogResult.Cancel)
				{
					return false;
				}
				if (messageBoxResult == DialogResult.No)
				{
					// No discards the edits, but the caller still gets the current, unsaved
					// DataSet through CancelHandler.
					if (CancelHandler != null)
					{
						CancelHandler(DataSet);
					}
					return true;
				}
			}
			return true;
		}

		#endregion

		#region Event Handlers

		/// <summary>
		/// These three wrappers adapt the parameterless handlers to the EventHandler signature used
		/// by the lines grid context menu built in Load.
		/// </summary>
		private void HandleAddJobCostingLineEvent(object sender, EventArgs e)
		{
			HandleAddJobCostingLine();
		}
		private void HandleEditJobCostingLineEvent(object sender, EventArgs e)
		{
			HandleEditJobCostingLine();
		}
		private void HandleDeleteJobCostingLineEvent(object sender, EventArgs e)
		{
			HandleDeleteJobCostingLine();
		}

		/// <summary>
		/// Opens the line dialog modally on a fresh row; the callbacks below either keep the row
		/// and retotal, or remove it.
		/// </summary>
		private void HandleAddJobCostingLine()
		{
			try
			{
				var jobCostingDR = new JobCostingDR(DataSet);
				// A zero account means none has been chosen; the check reads the bound row, not
				// the lookup control.
				if (jobCostingDR.ReceivableAccount == 0)
				{
					throw new Exception("Receivable Account must be entered before adding or editing job items");
				}

				var dataTable = DataSet.Tables["JobCostingLine"];
				var dataRow = dataTable.NewRow();
				// The row is attached to the table before the dialog opens, so the grid shows it
				// while editing and CancelAddJobCostingLine can remove it by reference.
				dataTable.Rows.Add(dataRow);
				var jobCostingLineEdit = new JobCostingLineEdit();
				jobCostingLineEdit.DataRowPassed = dataRow;
				jobCostingLineEdit.BranchOid = branchLookUp1.IntValue;
				jobCostingLineEdit.ReceivableAccountOid = receivableAccountLookUp1.IntValue;
				jobCostingLineEdit.CancelHandler = CancelAddJobCostingLine;
				jobCostingLineEdit.AcceptHandler = AcceptCallbackJobCostingLine;
				jobCostingLineEdit.ShowDialog();
			}
			catch (Exception exc)
			{
				StatusStripText = exc.Message;
			}
		}
		private void AcceptCallbackJobCostingLine(object objRow)
		{
			// The callback receives the row the dialog edited; totals are recomputed because its
			// amounts may have changed.
			if (IsDisposed) { return; }				// If parent window has been closed after a delete, then ignore callback from response window
			var dataRow = objRow as DataRow;
			SetTotals();
			dataGridViewJobCostingLines.SetRowVisibleInDataGridView(dataRow);
		}
		private void CancelAddJobCostingLine(object objRow)
		{
			if (IsDisposed) { return; }				// If parent window has been closed after a delete, then ignore callback from response window
			var dataTable = DataSet.Tables["JobCostingLine"];
			// Undoes the Rows.Add made in HandleAddJobCostingLine so an abandoned add leaves no
			// blank line behind.
			dataTable.Rows.Remove(objRow as DataRow);
			SetTotals();
		}
		/// <summary>
		/// Also reached by double-clicking the lines grid (wired in the designer).
		/// </summary>
		private void HandleEditJobCostingLine()
		{
			try
			{
				var jobCostingDR = new JobCostingDR(DataSet);
				if (jobCostingDR.ReceivableAccount == 0)
				{
					throw new Exception("Receivable Account must be entered before adding or editing job items");
				}

				var dataRow = dataGridViewJobCostingLines.GetHighlightedDataRowFromDataGridView();
				var jobCostingLineEdit = new JobCostingLineEdit();
				jobCostingLineEdit.BranchOid = branchLookUp1.IntValue;
				jobCostingLineEdit.ReceivableAccountOid = receivableAccountLookUp1.IntValue;
				jobCostingLineEdit.DataRowPassed = dataRow;
				// No CancelHandler is set: the row already belongs to the table, and
				// CancelAddJobCostingLine would remove an existing line.
				jobCostingLineEdit.AcceptHandler = AcceptCallbackJobCostingLine;
				jobCostingLineEdit.ShowDialog();
			}
			catch (Exception exc)
			{
				StatusStripText = exc.Message;
			}
		}
		private void HandleDeleteJobCostingLine()
		{
			try
			{
				var dataRow = DataGridViewBase.GetHighlightedDataRowFromDataGridView(dataGridViewJobCostingLines);
				// A row added since the last save has no database record, so it is taken out of
				// the table; other rows are only marked Deleted so the save can remove them from
				// the database.
				if (dataRow.RowState == DataRowState.Added)
				{
					var dataTable = DataSet.Tables["JobCostingLine"];
					dataTable.Rows.Remove(dataRow);
					dataRow.Delete();
				}
				else
				{
					dataRow.Delete();
				}
				// SetTotals skips rows in the Deleted state, so the marked row drops out of the
				// totals at once.
				SetTotals();
			}
			catch (Exception exc)
			{
				StatusStripText = exc.Message;
			}
		}
		/// <summary>
		/// Wrappers for the purchase order grid's context menu items, built in Load.
		/// </summary>
		private void HandleAddJobCostingPOEvent(object sender, EventArgs e)
		{
			HandleAddJobCostingPO();
		}
		private void HandleEditJobCostingPOEvent(object sender, EventArgs e)
		{
			HandleEditJobCostingPO();
		}
		private void HandleDeleteJobCostingPOEvent(object sender, EventArgs e)
		{
			HandleDeleteJobCostingPO();
		}

		private void HandleAddJobCostingPO()
		{
			try
			{
				var jobCostingDR = new JobCostingDR(DataSet);
				// An Oid of zero or less means the job costing has never been saved, and the new
				// link row needs a real Oid in its JobCosting column.
				if (jobCostingDR.Oid <= 0)
				{
					var dialogResult = MessageBox.Show(
						"You must save the job costing before adding purchase orders." + Environment.NewLine + "Would you like to save now?",
						"Job Costing not saved",
						MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

					if (dialogResult == DialogResult.No || dialogResult == DialogResult.Cancel)
					{
						return;
					}
					jobCostingDRBindingSource.EndEdit();
					// Saves, then reloads by the new Oid so the form holds the server's full copy;
					// BindDataSet must follow because DataSet is now a different object.
					DataSet = rService.SetJobCostingDataSet(DataSet);
					jobCostingDR = new JobCostingDR(DataSet);
					DataSet = rService.GetJobCostingDataSet(jobCostingDR.Oid);
					BindDataSet();
					// Re-read so the Oid assigned below comes from the reloaded row.
					jobCostingDR = new JobCostingDR(DataSet);
				}

				var dataTable = DataSet.Tables["JobCostingPurchaseOrder"];
				var dataRow = dataTable.NewRow();
				// As with lines, the row is attached before the dialog so CancelAddJobCostingPO
				// can remove it if the user backs out.
				dataTable.Rows.Add(dataRow);
				var jobCostingPurchaseOrderDR = new JobCostingPurchaseOrderDR(dataRow);
				jobCostingPurchaseOrderDR.JobCosting = jobCostingDR.Oid;

				var jobCostingPurchaseOrderEdit = new JobCostingPurchaseOrderEdit();
				jobCostingPurchaseOrderEdit.DataRowPassed = dataRow;
				jobCostingPurchaseOrderEdit.CancelHandler = CancelAddJobCostingPO;
				jobCostingPurchaseOrderEdit.AcceptHandler = AcceptCallbackJobCostingPO;
				jobCostingPurchaseOrderEdit.ShowDialog();
			}
			catch (Exception exc)
			{
				StatusStripText = exc.Message;
			}
		}
		private void AcceptCallbackJobCostingPO(object objRow)
		{
			if (IsDisposed) { return; }				// If parent window has been closed after a delete, then ignore callback from response window
			var dataRow = objRow as DataRow;
			dataGridCostingPurchaseOrders.SetRowVisibleInDataGridView(dataRow);
		}
		private void CancelAddJobCostingPO(object objRow)
		{
			if (IsDisposed) { return; }				// If parent window has been closed after a delete, then ignore callback from response window
			var dataTable = DataSet.Tables["JobCostingPurchaseOrder"];
			// Removes the unsaved link row added by HandleAddJobCostingPO.
			dataTable.Rows.Remove(objRow as DataRow);
		}
		private void HandleEditJobCostingPO()
		{
			try
			{
				var dataRow = dataGridCostingPurchaseOrders.GetHighlightedDataRowFromDataGridView();
				var jobCostingPurchaseOrderEdit = new JobCostingPurchaseOrderEdit();
				jobCostingPurchaseOrderEdit.DataRowPassed = dataRow;
				jobCostingPurchaseOrderEdit.AcceptHandler = AcceptCallbackJobCostingPO;
				jobCostingPurchaseOrderEdit.ShowDialog();
			}
			catch (Exception exc)
			{
				StatusStripText = exc.Message;
			}
		}
		private void HandleDeleteJobCostingPO()
		{
			try
			{
				var dataRow = dataGridCostingPurchaseOrders.GetHighlightedDataRowFromDataGridView();
				// Same rule as for lines: unsaved rows are dropped, saved ones are marked Deleted
				// for the next save.
				if (dataRow.RowState == DataRowState.Added)
				{
					var dataTable = DataSet.Tables["JobCostingPurchaseOrder"];
					dataTable.Rows.Remove(dataRow);
					dataRow.Delete();
				}
				else
				{
					dataRow.Delete();
				}
			}
			catch (Exception exc)
			{
				StatusStripText = exc.Message;
			}
		}

		#endregion

		private void JobCostingEdit_Load(object sender, EventArgs e)
		{
			// Set datagrid defaults
			dataGridViewJobCostingLines.SetDefaultsForADataGridView();
			dataGridCostingPurchaseOrders.SetDefaultsForADataGridView();

			// Set context menu striporoe
			var cms = DataGridViewBase.GetContextMenuStripForADataGridView(dataGridViewJobCostingLines);
			// Shortcuts are F8 to add, F12 to edit and Shift+F9 to delete; the purchase order menu
			// below uses the same keys.
			cms.Items.Add(new ToolStripMenuItem("Add Job Item", Image.Add, HandleAddJobCostingLineEvent, Keys.F8));
			cms.Items.Add(new ToolStripMenuItem("Edit Job Item", Image.Edit, HandleEditJobCostingLineEvent, Keys.F12));
			cms.Items.Add(new ToolStripMenuItem("Delete Job Item", Image.Clear, HandleDeleteJobCostingLineEvent, Keys.F9 | Keys.Shift));

			cms = DataGridViewBase.GetContextMenuStripForADataGridView(dataGridCostingPurchaseOrders);
			cms.Items.Add(new ToolStripMenuItem("Add Job Costing Purchase Order Link", Image.Add, HandleAddJobCostingPOEvent, Keys.F8));
			cms.Items.Add(new ToolStripMenuItem("Edit Job Costing Purchase Order Link", Image.Edit, HandleEditJobCostingPOEvent, Keys.F12));
			cms.Items.Add(new ToolStripMenuItem("Delete Job Costing Purchase Order Link", Image.Clear, HandleDeleteJobCostingPOEvent, Keys.F9 | Keys.Shift));

			// Set services
			rService = ClientApplicationManager.Instance.Factory.GetReceivableService();

			// Bind
			BindDataSet();

			// Set title
			var jobCostingDR = new JobCostingDR(DataSet.Tables["JobCosting"].Rows[0]);
			// An unsaved job costing has Oid zero or less, so it has no code or description to
			// show in the title yet.
			if (jobCostingDR.Oid <= 0)
			{
				Text += " - NEW";
			}
			else
			{
				Text += " - " + jobCostingDR.Code + " - " + jobCostingDR.Description;
				SetStatusPanelOid(jobCostingDR.Oid.ToString());
			}

			// Set column default cell sytles
			Quantity.DefaultCellStyle = QuantityEdit.GetDataGridViewCellStyle;
			// Cost price shares the price style, while margin and discount percent share the
			// quantity style.
			Price.DefaultCellStyle = PriceEdit.GetDataGridViewCellStyle;
			Column_CostPrice.DefaultCellStyle = PriceEdit.GetDataGridViewCellStyle;
			MarginCol.DefaultCellStyle = QuantityEdit.GetDataGridViewCellStyle;
			DiscountPercent.DefaultCellStyle = QuantityEdit.GetDataGridViewCellStyle;

			// Totals are not bound to the data, so they must be computed once here and again after
			// every line change.
			SetTotals();

			// Set formi to read only if message status is C
			if (jobCostingDR.Status == enumJobCostingStatus.Closed)
			{
				// After the form is made read-only, preview is re-enabled so the invoice of a
				// closed job can still be viewed.
				SetFormReadOnly();
				button_PreviewInvoice.Enabled = true;
			}
		}

		/// <summary>
		/// Run again whenever DataSet is replaced; the binding source and both grids otherwise keep
		/// showing the old tables.
		/// </summary>
		private void BindDataSet()
		{
			jobCostingDRBindingSource.DataSource = DataSet.Tables["JobCosting"];
			dataGridViewJobCostingLines.DataSource = DataSet.Tables["JobCostingLine"];
			dataGridCostingPurchaseOrders.DataSource = DataSet.Tables["JobCostingPurchaseOrder"];
		}

		/// <summary>
		/// Builds lines directly from the entry fields above the grid, without opening a dialog,
		/// and needs exactly one of a stock item or a stock list.
		/// </summary>
		private void button_JobCostingLineAdd_Click(object sender, EventArgs e)
		{
			try
			{
				if (receivableAccountLookUp1.IntValue == 0)
				{
					receivableAccountLookUp1.Focus();
					throw new Exception("Receivable Account must be entered");
				}

				// Zero in both lookups means nothing was chosen; both above zero is rejected
				// below.
				if(stockLookUp1.IntValue == 0 && stockListLookup1.IntValue == 0)
				{
					stockLookUp1.Focus();
					throw new Exception("Either a Stock Item or a Stock List must be entered.");
				}

				if(stockLookUp1.IntValue > 0 && stockListLookup1.IntValue > 0)
				{
					stockLookUp1.Focus();
					throw new Exception("Only a Stock Item OR a Stock List can be entered, not both.");
				}

				// This local rService hides the field of the same name.
				StockService sService = ClientApplicationManager.Instance.Factory.GetStockService();
				ReceivableService rService = ClientApplicationManager.Instance.Factory.GetReceivableService();
				AccountService accService = ClientApplicationManager.Instance.Factory.GetAccountService();

				DataTable jobCostingLineDT = dataGridViewJobCostingLines.DataSource as DataTable;
				if (stockLookUp1.IntValue > 0)
				{
					// The row is filled while detached and only added to the table once all values
					// are set.
					DataRow jobCostingLineDR = jobCostingLineDT.NewRow();
					JobCostingLineDR jcLDR = new JobCostingLineDR(jobCostingLineDR);
					// Tax must be set before Stock
					DataSet accountDS = accService.GetAccountDataSet(receivableAccountLookUp1.IntValue);
					TaxDR taxDR = new TaxDR(accountDS.Tables["V7Tax"].Rows[0]);
					jcLDR.SetTax(taxDR);

					DataSet stockDS = sService.GetStockDataSet(false, stockLookUp1.IntValue, false, false, false, false, false, false, true, false);
					jcLDR.SetStock(stockDS, receivableAccountLookUp1.IntValue, false);

					jcLDR.ClientNotes = nameEdit_ClientNotes.Text;
					jcLDR.Quantity = quantityEdit_Add.DecimalValue;
					// Price and discount come from the entry fields, which quantityEdit_Add_Leave
					// fills from the account's pricing but the user may overwrite.
					jcLDR.Price = priceEdit_Price.DecimalValue;
					jcLDR.DiscountPercent = rateEdit_Discount.DecimalValue;

					// Cost is looked up for the job costing's branch, and SetMargin then derives
					// the margin from it.
					jcLDR.CostPriceMarginReport = sService.StockGetCostPriceMarginReport(stockLookUp1.IntValue, branchLookUp1.IntValue);

					jcLDR.SetMargin();


					jobCostingLineDT.Rows.Add(jobCostingLineDR);

					dataGridViewJobCostingLines.SetRowVisibleInDataGridView(jobCostingLineDR);

					// Reset, so ready to enter next line item
					stockLookUp1.Focus();
				}
				else if (stockListLookup1.IntValue > 0)
				{
					// Each stock list item becomes its own line, using the item's quantity and the
					// account's pricing for that quantity today; the price and discount fields on
					// the form are ignored here.
					DataSet stockListDS = sService.GetStockListDataSet(stockListLookup1.IntValue);
					DataTable stockListItemDataTable = stockListDS.Tables["StockListItem"];
					foreach (DataRow stockListItemDataRow in stockListItemDataTable.Rows)
					{
						StockListItemDR stockListItemDR = new StockListItemDR(stockListItemDataRow);
						DataRow jobCostingLineDR = jobCostingLineDT.NewRow();
						JobCostingLineDR jcLDR = new JobCostingLineDR(jobCostingLineDR);
						// Tax must be set before Stock
						DataSet accountDS = accService.GetAccountDataSet(receivableAccountLookUp1.IntValue);
						TaxDR taxDR = new TaxDR(accountDS.Tables["V7Tax"].Rows[0]);
						jcLDR.SetTax(taxDR);

						DataSet stockDS = sService.GetStockDataSet(false, stockListItemDR.Stock, false, false, false, false, false, false, true, false);
						jcLDR.SetStock(stockDS, receivableAccountLookUp1.IntValue, false);

						jcLDR.ClientNotes = nameEdit_ClientNotes.Text;
						jcLDR.Quantity = stockListItemDR.Quantity;
						decimal theReceivablePrice;
						decimal theReceivableDiscountPercent;
						string discountPercetNoteKey = "", priceNoteKey = "";
						rService.ReceivableAccountFindDiscountRateAndPrice(receivableAccountLookUp1.IntValue,
							DateTime.Today, stockListItemDR.Stock, stockListItemDR.Quantity, out theReceivablePrice, out theReceivableDiscountPercent, out discountPercetNoteKey, out priceNoteKey);

						jcLDR.Price = theReceivablePrice;
						jcLDR.DiscountPercent = theReceivableDiscountPercent;

						jcLDR.CostPriceMarginReport = sService.StockGetCostPriceMarginReport(stockListItemDR.Stock, branchLookUp1.IntValue);

						jcLDR.SetMargin();

						// If any lookup throws partway through the list, rows already added stay
						// in the table and the catch skips SetTotals and ResetForNextStockItem.
						jobCostingLineDT.Rows.Add(jobCostingLineDR);

						dataGridViewJobCostingLines.SetRowVisibleInDataGridView(jobCostingLineDR);
					}

					stockLookUp1.Focus();
				}

				SetTotals();
				ResetForNextStockItem();
			}
			catch (Exception exc)
			{
				StatusStripText = exc.Message;
			}
		}

		/// <summary>
		/// Clears the single-item entry fields and returns focus to the stock lookup.
		/// </summary>
		private void ResetForNextStockItem()
		{
			quantityEdit_Add.DecimalValue = 0;
			priceEdit_Price.DecimalValue = 0;
			rateEdit_Discount.DecimalValue = 0;
			nameEdit_ClientNotes.Text = "";
			stockLookUp1.IntValue = 0;
			stockLookUp1.Focus();
		}

		/// <summary>
		/// Prices the chosen stock item for the account at the entered quantity as of today, so
		/// quantity breaks apply; the note keys returned are not used.
		/// </summary>
		private void quantityEdit_Add_Leave(object sender, EventArgs e)
		{
			try
			{
				if (stockLookUp1.IntValue > 0)
				{
					ReceivableService rService = ClientApplicationManager.Instance.Factory.GetReceivableService();
					decimal theReceivablePrice;
					decimal theReceivableDiscountPercent;
					string discountPercetNoteKey = "", priceNoteKey = "";
					rService.ReceivableAccountFindDiscountRateAndPrice(receivableAccountLookUp1.IntValue,
						DateTime.Today, stockLookUp1.IntValue, quantityEdit_Add.DecimalValue, out theReceivablePrice, out theReceivableDiscountPercent, out discountPercetNoteKey, out priceNoteKey);
					priceEdit_Price.DecimalValue = theReceivablePrice;
					rateEdit_Discount.DecimalValue = theReceivableDiscountPercent;
				}
			}
			catch (Exception exc)
			{
				StatusStripText = exc.Message;
			}
		}

		/// <summary>
		/// Sums the stored tax-exclusive and tax-inclusive amounts of every line not marked
		/// Deleted.
		/// </summary>
		private void SetTotals()
		{
			decimal totalExc = 0;
			decimal totalInc = 0;
			foreach (DataRow dataRow in DataSet.Tables["JobCostingLine"].Rows)
			{
				if (dataRow.RowState != DataRowState.Deleted)
				{
					// Each line is rounded before summing, so with two-decimal rounding two lines
					// of 10.004 total 20.00, where rounding the sum of 20.008 would give 20.01.
					totalExc += HelperMath.RoundMoney(HelperObject.ObjectToDecimal(dataRow["ExcludingTaxAmount"]), "N2");
					totalInc += HelperMath.RoundMoney(HelperObject.ObjectToDecimal(dataRow["IncludingTaxAmount"]), "N2");
				}
			}
			moneyEdit_TotalExc.DecimalValue = HelperMath.RoundMoney(totalExc, "N2");
			moneyEdit_TotalIncluding.DecimalValue = HelperMath.RoundMoney(totalInc, "N2");
		}

		/// <summary>
		/// Invoicing runs on the server against the saved record, so unsaved edits must be saved
		/// first and every linked purchase order must already be invoiced.
		/// </summary>
		private void buttonInvoice_Click(object sender, EventArgs e)
		{
			var rService = ClientApplicationManager.Instance.Factory.GetReceivableService();
			var jcDR = new JobCostingDR(DataSet);
			try
			{
				if (jcDR.ReceivableAccount == 0)
				{
					throw new Exception("Receivable account not entered");
				}

				var changesMade = GetUnsavedChanges();
				if (!String.IsNullOrEmpty(changesMade))
				{
					var text = changesMade + Environment.NewLine + Environment.NewLine + "Changes must be saved before creating Invoice" + Environment.NewLine + "Click OK to save and continue";
					var messageBoxResult = MessageBox.Show(text,
						"WARNING : Changes not saved",
						MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
					// OK saves in the same way as HandleAccept, then rebinds and rebuilds jcDR so
					// the invoice uses the saved Oid.
					if (messageBoxResult == DialogResult.OK)
					{
						jobCostingDRBindingSource.EndEdit();
						try
						{
							var resultsDataSet = rService.SetJobCostingDataSet(DataSet);

							if (AcceptHandler != null)
							{
								AcceptHandler(resultsDataSet);
							}
							DataSet = resultsDataSet;
							DataSet.AcceptChanges();
							BindDataSet();
							jcDR = new JobCostingDR(DataSet);
						}
						catch (Exception exc)
						{
							StatusStripText = exc.Message;
							// A failed save stops the invoice; the message goes to the status
							// strip.
							return;
						}
					}
					if (messageBoxResult == DialogResult.Cancel)
					{
						return;
					}
				}

				// An empty link table passes this check, and any one link not in the Invoiced
				// status blocks the invoice.
				foreach (DataRow poDataRow in DataSet.Tables["JobCostingPurchaseOrder"].Rows)
				{
					if ((enumPurchaseOrderStatus)poDataRow["PurchaseOrderStatus"] != enumPurchaseOrderStatus.Invoiced)
					{
						throw new Exception("Cannot invoice Job Costing until all related purchase orders are fully invoiced");
					}
				}

				// The service returns the invoiced job costing, and the form is then made
				// read-only with only preview left enabled.
				DataSet = rService.InvoiceJobCosting(jcDR.Oid);
				DataSet.AcceptChanges();
				StatusStripText = "Invoice created.";
				SetFormReadOnly();
				button_PreviewInvoice.Enabled = true;
			}
			catch (Exception ex)
			{
				BaseForm.DisplayException(ex);
			}

		}
		/// <summary>
		/// Returns a description of pending edits, or an empty string when there are none.
		/// </summary>
		private string GetUnsavedChanges()
		{
			// First, Get changes to DataSet
			string txt = HelperDataSet.GetMemberChangedDetails(DataSet);

			// Check if any modified or added job costing lines
			if (string.IsNullOrEmpty(txt))
			{
				var jobCostingLineDataTable = DataSet.Tables["JobCostingLine"];
				foreach (DataRow dataRow in jobCostingLineDataTable.Rows)
				{
					if (dataRow.RowState == DataRowState.Added || dataRow.RowState == DataRowState.Modified)
					{
						// The text is appended once per added or modified line, so two such lines
						// repeat it; callers only test whether the result is empty.
						txt += "lines have been modified or added to the costing";
					}
				}
			}
			return txt;
		}

		/// <summary>
		/// Steers the tab order: with a stock item chosen go to quantity, otherwise go to the stock
		/// list lookup.
		/// </summary>
		private void stockLookUp1_Leave(object sender, EventArgs e)
		{
			if (stockLookUp1.IntValue > 0)
			{
				quantityEdit_Add.Focus();
			}
			else
			{
				stockListLookup1.Focus();
			}
		}

		/// <summary>
		/// Once a single item's discount is entered, focus moves on to its notes.
		/// </summary>
		private void rateEdit_Discount_Leave(object sender, EventArgs e)
		{
			if (stockLookUp1.IntValue > 0)
			{
				nameEdit_ClientNotes.Focus();
			}
		}

		/// <summary>
		/// Copies the lines of the highlighted linked purchase order into the job costing, once per
		/// link.
		/// </summary>
		private void buttonImportPurchaseOrder_Click(object sender, EventArgs e)
		{
			try
			{
				var jcpoDataRow = dataGridCostingPurchaseOrders.GetHighlightedDataRowFromDataGridView();
				var jcpoDR = new JobCostingPurchaseOrderDR(jcpoDataRow);
				// The Imported flag on the link row stops the same purchase order being imported
				// twice.
				if (jcpoDR.Imported)
				{
					throw new Exception("The purchase order has already been imported.");
				}

				if (receivableAccountLookUp1.IntValue <= 0)
				{
					throw new Exception("The job costing does not have a Receivable account set.");
				}

				var pService = ClientApplicationManager.Instance.Factory.GetPayableService();
				var rService = ClientApplicationManager.Instance.Factory.GetReceivableService();
				var sService = ClientApplicationManager.Instance.Factory.GetStockService();
				var cService = ClientApplicationManager.Instance.Factory.GetCommonService();

				var jobCostingDR = new JobCostingDR(DataSet);
				var purchaseOrderDS = pService.GetPurchaseOrderDataSet(jcpoDR.PurchaseOrder);

				// If the import throws (for example, the order is not invoiced), the line below is
				// skipped and the link stays not imported.
				ImportPurchaseOrderLines(purchaseOrderDS, sService, cService, rService);

				// The flag lives in the link row and is persisted with the next save of the job
				// costing.
				jcpoDR.Imported = true;
				SetTotals();

				dataGridCostingPurchaseOrders.Focus();
			}
			catch (Exception exc)
			{
				StatusStripText = exc.Message;
			}
		}

		/// <summary>
		/// Adds one job costing line per purchase order line, pricing each for the job's receivable
		/// account.
		/// </summary>
		private void ImportPurchaseOrderLines(DataSet purchaseOrderDS, StockService sService, CommonService cService, ReceivableService rService)
		{
			var jobCostingLineDT = DataSet.Tables["JobCostingLine"];

			var jobCostingDR = new JobCostingDR(DataSet);
			var accountDS = rService.GetReceivableAccountDataSet(false, jobCostingDR.ReceivableAccount, false, false);
			// Tax comes from the default tax of the receivable account's type.
			AccountTypeDR accountTypeDR = new AccountTypeDR(accountDS.Tables["AccountType"].Rows[0]);
			var taxDS = cService.GetTaxDataSet(false, accountTypeDR.DefaultTax);
			var taxDR = new TaxDR(taxDS);

			// Get the purchase order and purchaseOrder Line DataTable
			var purchaseOrderDR = new PurchaseOrderDR(purchaseOrderDS);
			var purchaseOrderLineDT = purchaseOrderDS.Tables["PurchaseOrderLine"];

			if (purchaseOrderDR.PurchaseOrderStatus != enumPurchaseOrderStatus.Invoiced)
			{
				throw new Exception("Purchase Order not fully invoiced.  Cannot add to job cost until invoice received and approved.");
			}

			foreach (DataRow purchaseOrderLineDataRow in purchaseOrderLineDT.Rows)
			{
				var purchaseOrderLineDR = new PurchaseOrderLineDR(purchaseOrderLineDataRow);
				var jobCostingLineDataRow = jobCostingLineDT.NewRow();
				// The row is added before it is filled, so on failure the catch removes it and the
				// loop moves on to the next line; only the last failure's message remains on the
				// status strip.
				jobCostingLineDT.Rows.Add(jobCostingLineDataRow);
				var jobCostingLineDR = new JobCostingLineDR(jobCostingLineDataRow);
				try
				{
					var stockDS = sService.GetStockDataSet(false, purchaseOrderLineDR.Stock, false, false, false, false, false, false, false, false);
					var stockDR = new StockDR(stockDS);
					jobCostingLineDR.SetStock(stockDS, receivableAccountLookUp1.IntValue, false);
					jobCostingLineDR.SetTax(taxDR);

					jobCostingLineDR.Quantity = purchaseOrderLineDR.Quantity;
					decimal receivablePrice;
					decimal receivableDiscountPercent;
					string discountPercetNoteKey, priceNoteKey;
					// All three receivable fields being zero means the purchase order line carries
					// no sale pricing, so the account's normal pricing is used.
					if (purchaseOrderLineDR.ReceivablePrice == 0 && purchaseOrderLineDR.ReceivableDiscountPercent == 0 && purchaseOrderLineDR.ReceivableMargin == 0)
					{

						rService.ReceivableAccountFindDiscountRateAndPrice(jobCostingDR.ReceivableAccount, DateTime.Today, purchaseOrderLineDR.Stock, purchaseOrderLineDR.Quantity,
							out receivablePrice, out receivableDiscountPercent, out discountPercetNoteKey, out priceNoteKey);
						jobCostingLineDR.Price = receivablePrice;
						jobCostingLineDR.DiscountPercent = receivableDiscountPercent;

						// If cost price > sale price then set price to 20% margin
						if (stockDR.IsMiscStock)
						{
							bool applyMargin = false;

							// For miscellaneous stock, when the account's discounted price does
							// not exceed the purchase order's discounted cost, the price is
							// replaced by a 20% margin on that cost with no discount.
							decimal receivableCostPrice = HelperMath.GetDiscountedPrice(receivablePrice, receivableDiscountPercent);
							if (receivableCostPrice <= purchaseOrderLineDR.DiscountedPrice)
							{
								applyMargin = true;
							}

							if (applyMargin)
							{
								receivablePrice = HelperMath.SalePriceGivenCostAndMargin(purchaseOrderLineDR.DiscountedPrice, (decimal)0.20);
								receivableDiscountPercent = 0;
								discountPercetNoteKey = "M20";
								jobCostingLineDR.Price = receivablePrice;
								jobCostingLineDR.DiscountPercent = receivableDiscountPercent;
							}
						}
					}
					else
					{
						// A margin on the purchase order line takes priority; the price is built
						// from its discounted cost and that margin, with no discount.
						if (purchaseOrderLineDR.ReceivableMargin != 0)
						{
							jobCostingLineDR.Price = HelperMath.SalePriceGivenCostAndMargin(purchaseOrderLineDR.DiscountedPrice, purchaseOrderLineDR.ReceivableMargin);
							jobCostingLineDR.DiscountPercent = 0;
						}
						else
						{
							// Starts from the stock selling price and keeps it unless the line has
							// its own receivable price; for example, a price of 0, a discount of 5
							// and a margin of 0 give the stock selling price with a 5% discount.
							jobCostingLineDR.Price = stockDR.SellingPrice;
							if (purchaseOrderLineDR.ReceivablePrice != 0)
							{
								jobCostingLineDR.Price = purchaseOrderLineDR.ReceivablePrice;
							}
							jobCostingLineDR.DiscountPercent = purchaseOrderLineDR.ReceivableDiscountPercent;
						}
					}

					// The purchase order's discounted price is used as the cost for the margin, in
					// place of the branch cost used by manual adds.
					jobCostingLineDR.CostPriceMarginReport = purchaseOrderLineDR.DiscountedPrice;
					jobCostingLineDR.SetMargin();
				}
				catch (Exception exc)
				{
					StatusStripText = exc.Message;
					jobCostingLineDT.Rows.Remove(jobCostingLineDataRow);
				}
			}
		}

		/// <summary>
		/// Opens a new purchase order for the job's branch as a non-modal MDI child, after the
		/// create permission check.
		/// </summary>
		private void buttonCreatePurchaseOrder_Click(object sender, EventArgs e)
		{
			try
			{
				var pService = ClientApplicationManager.Instance.Factory.GetPayableService();

				var purchaseOrderDataSet = pService.GetNewPurchaseOrderDataSet();
				var purchaseOrderDR = new PurchaseOrderDR(purchaseOrderDataSet);
				purchaseOrderDR.Branch = branchLookUp1.IntValue;
				purchaseOrderDR.InternalNotes = "Associated with Job Costing " + nameEdit_Code.Text;

				SecurityCrudDR.CheckCreatePermitted(purchaseOrderDataSet.Tables["SecurityCrud"]);
				var purchaseOrderEdit = new PurchaseOrderEdit();
				purchaseOrderEdit.MdiParent = MdiParent;
				purchaseOrderEdit.DataSet = purchaseOrderDataSet;
				// The link is only added if that form accepts, through
				// AddPurchaseOrderCompleteCallback; closing it without accepting adds nothing.
				purchaseOrderEdit.AcceptHandler = AddPurchaseOrderCompleteCallback;
				purchaseOrderEdit.Show();
			}
			catch (Exception exc)
			{
				StatusStripText = exc.Message;
			}
		}

		private void AddPurchaseOrderCompleteCallback(object callbackObject)
		{
			var callbackDataSet = callbackObject as DataSet;
			// Anything other than a DataSet, including null, is ignored.
			if (callbackDataSet == null) { return; }

			// If user adds a purchase order, user wll need to import stock items on the Job Costing screen manually

            // Get purchase order from database (so we know invoice number and supplier name)
            var sql = string.Empty;
			// The supplier text is the entity and account descriptions separated by two spaces,
			// with COALESCE turning a missing side into an empty string.
			sql += " SELECT *, (Coalesce(Entity.Description,'') + '  ' + coalesce(Account.Description,'')) AS Supplier ";
			sql += " FROM PurchaseOrder ";
			sql += " LEFT JOIN Account ON PurchaseOrder.PayableAccount = Account.Oid ";
			sql += " LEFT JOIN Entity ON Account.MainEntity = Entity.Oid ";
			// The saved order's Oid is read from the first row of the first table the purchase
			// order form returned.
			sql += " WHERE PurchaseOrder.Oid = " + Convert.ToInt32(callbackDataSet.Tables[0].Rows[0]["Oid"]);
			var cService = ClientApplicationManager.Instance.Factory.GetCommonService();
			callbackDataSet = cService.GetDataSetFromSql(sql);

			var jobCostingDR = new JobCostingDR(DataSet.Tables[0].Rows[0]);
			var dataTable = DataSet.Tables["JobCostingPurchaseOrder"];
			var dataRow = dataTable.NewRow();
			// The new link row starts not imported; its lines have to be brought in with the
			// import button, and the link itself is saved with the job costing.
			dataTable.Rows.Add(dataRow);
			var jobCostingPurchaseOrderDR = new JobCostingPurchaseOrderDR(dataRow);
			jobCostingPurchaseOrderDR.JobCosting = jobCostingDR.Oid;
			jobCostingPurchaseOrderDR.Imported = false;
			jobCostingPurchaseOrderDR.SetPurchaseOrder(callbackDataSet);
		}

		/// <summary>
		/// Also wired to double-click on the purchase order grid; it opens the full purchase order,
		/// not the link dialog.
		/// </summary>
		private void button_EditHighlightedPurchaseOrder_Click(object sender, EventArgs e)
		{
			try
			{
				var jcpoDataRow = dataGridCostingPurchaseOrders.GetHighlightedDataRowFromDataGridView();
				var jcpoDR = new JobCostingPurchaseOrderDR(jcpoDataRow);
				// Zero means the link row does not name a purchase order.
				if (jcpoDR.PurchaseOrder == 0)
				{
					throw new Exception("Purchase order not found to edit.");
				}

				// Get Job detail
				var pService = ClientApplicationManager.Instance.Factory.GetPayableService();
				var purchaseOrderDataSet = pService.GetPurchaseOrderDataSet(jcpoDR.PurchaseOrder);

				// Edit purchase order
				var purchaseOrderEdit = new PurchaseOrderEdit();
				purchaseOrderEdit.MdiParent = MdiParent;
				purchaseOrderEdit.DataSet = purchaseOrderDataSet;
				purchaseOrderEdit.MaximiseHeight = true;
				// No AcceptHandler is set, so changes saved in that form do not update the row
				// shown in this grid.
				purchaseOrderEdit.Show();
			}
			catch (Exception exc)
			{
				StatusStripText = exc.Message;
			}
		}

		private void button_PreviewInvoice_Click(object sender, EventArgs e)
		{
			try
			{
				JobCostingDR jobCostingDR = new JobCostingDR(DataSet);
				// Zero means no invoice has been created for this job costing.
				int receivableInvoiceId = jobCostingDR.ReceivableInvoice;
				if (receivableInvoiceId == 0)
				{
					throw new Exception("Job Costing has not been invoiced");
				}

				var rir = new ReceivableInvoiceReport();
				var r = new List<int>();
				r.Add(receivableInvoiceId);
				// The report takes a list of invoice ids; here it holds just this one.
				rir.Init(r, false, "");
				rir.ShowPreview();
			}
			catch (Exception exc)
			{
				StatusStripText = exc.Message;
			}
		}

		private void button_PrintJobSheet_Click(object sender, EventArgs e)
		{
			try
			{
				// Save
				if (!HandleAccept()) return;

				JobCostingDR jobCostingDR = new JobCostingDR(DataSet);
				int jobCostingId = jobCostingDR.Oid;

				JobCostingSheetReport jcr = new JobCostingSheetReport();
				jcr.Init(jobCostingId);
				jcr.ShowPreview();

				// The close is marked as requested by the program before Close is called.
				FormCloseRequestBy = enumFormCloseRequestedBy.ProgramMustClose;
				Close();
			}
			catch (Exception exc)
			{
				StatusStripText = exc.Message;
			}
		}

	}
}
