/*
 * Drives the sales screens end to end against the shared test database, working the Windows Forms
 * controls as a user would and then checking the rows written with SQL through the shared
 * services. CustomerAndStock seeds a taxed customer and a stocked item for each test.
 * NewOrderWithLine opens an order from its browse, fills one line and presses an add button, and
 * leaves the edit open for the test to finish. Pick and Leave push values and events that setting
 * a property alone would not. PreviewRows reads what a report screen sent to its preview.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static Veldazo.Tests.ScreenDriver;

namespace Veldazo.Tests
{
	/// <summary>
	/// xUnit never runs two tests of one named collection at the same time, so these tests do not
	/// race other database tests over the same rows.
	/// </summary>
	[Collection("Database")]
	public class SalesTests
	{
		/// <summary>
		/// Both services are created once and shared by every test in the class.
		/// </summary>
		private static readonly CommonService Common = ClientApplicationManager.Instance.Factory.GetCommonService();
		private static readonly ReceivableService Receivable = ClientApplicationManager.Instance.Factory.GetReceivableService();

		/// <summary>
		/// The result text is parsed as a decimal first, so a count or key returned as, say, 3.0
		/// still becomes 3. Text that is not a number throws.
		/// </summary>
		private static int Oid(string sql, params object[] values)
		{
			return Convert.ToInt32(Convert.ToDecimal(Common.GetStringFromSql(sql, values)));
		}

		/// <summary>
		/// Sets a look-up as a user picks a record in it: its value, written to what it is bound to.
		/// </summary>
		private static void Pick(Control parent, string name, int oid)
		{
			// Setting IntValue changes only the control. WriteValue on each binding copies it into
			// the bound row, which the edit reads when it saves or validates.
			LookUp lookup = Find<LookUp>(parent, name);
			lookup.IntValue = oid;
			foreach (Binding binding in lookup.DataBindings)
			{
				binding.WriteValue();
			}
		}

		private static DataTable Rows(Form browse)
		{
			// The cast throws if the browse grid is bound to anything other than a DataTable.
			return (DataTable)Find<DataGridViewBase>(browse, "dataGridViewBase1").DataSource;
		}

		private static void Leave(Control control)
		{
			// OnLeave is protected, so it is reached by reflection. This raises the control's
			// Leave handlers as if focus had moved away, without needing real focus in a test.
			typeof(Control).GetMethod("OnLeave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
		}

		/// <summary>
		/// A customer of the seed's TRADE type (charged GST) and a stock item at 10.00 (cost 6.00) with
		/// 100 on hand at the head office; sales post to the seed chart's sales account.
		/// </summary>
		private static int[] CustomerAndStock()
		{
			// The account is ids[0] and the stock is ids[1] in the returned array; every caller
			// indexes it that way.
			int account = ReceivableTests.NewAccount(0);
			int stock = ReceivableTests.NewStock(10m, 6m);
			Common.GetDataTableFromSql("UPDATE Account SET AccountType = (SELECT Oid FROM AccountType WHERE Code = 'TRADE'), Department = (SELECT MIN(Oid) FROM Department) WHERE Oid = @p0", account);
			// Branch 1 receives 100 on hand. A test that delivers 3 later expects 97 both for the
			// branch and for the stock total.
			ClientApplicationManager.Instance.Factory.GetStockService().RecordManualAdjustment("Opening", stock, 1, DateTime.Today, 0m, 100m, false, true);
			return new[] { account, stock };
		}

		/// <summary>
		/// Accepts a report screen and reads the rows of the preview it opened.
		/// </summary>
		private static DataTable PreviewRows(BaseForm report)
		{
			Accept(report);
			// Last picks the newest preview when several are open, and throws if the report opened
			// none.
			Form preview = Application.OpenForms.Cast<Form>().Last(form => form.Name == "XtraReportPreview");
			DataTable rows = (DataTable)((DataGridView)preview.Controls["dataGridViewReport"]).DataSource;
			// The returned table is still read by callers after its preview has closed.
			preview.Close();
			return rows;
		}

		private static SalesOrderEdit NewOrderWithLine(int account, int stock, decimal quantity, string button)
		{
			// The edit is opened through the browse's add handler, as the toolbar would do it.
			SalesOrderBrowse browse = new SalesOrderBrowse();
			browse.Show();
			browse.HandleAdd();
			SalesOrderEdit edit = Opened<SalesOrderEdit>();
			// The branch is picked before the stock so that the line is entered against branch 1.
			Pick(edit, "branchLookUp_Branch", 1);
			Find<LookUp>(edit, "stockLookUp_Stock").IntValue = stock;
			Find<QuantityEdit>(edit, "quantityEdit_Quantity").DecimalValue = quantity;
			// Leave is raised only after both stock and quantity are set, so the edit's handlers
			// see the whole line.
			Leave(Find<LookUp>(edit, "stockLookUp_Stock"));
			Pick(edit, "receivableAccountLookUp_ReceivableAccount", account);
			// Clicking the add button must show no message box. Any message here means the line
			// was refused.
			Assert.Empty(GeneralLedgerTests.MessagesShown(() => Find<Veldazo.Button>(edit, button).PerformClick()));
			// Only the browse is closed. The edit stays open and is returned, so the caller must
			// save it or close it.
			browse.Close();
			return edit;
		}

		[Fact]
		public void SalesOrderIsEnteredDeliveredFoundAndInvoiced()
		{
			int[] ids = CustomerAndStock();
			// button_AddSupplied marks all 3 as delivered now, which the DeliveredToday check
			// below confirms.
			SalesOrderEdit edit = NewOrderWithLine(ids[0], ids[1], 3, "button_AddSupplied");
			DataRow line = edit.DataSet.Tables["SalesOrderLine"].Rows[0];
			Assert.Equal(3m, new SalesOrderLineDR(line).DeliveredToday);
			DataGridViewBase grid = Find<DataGridViewBase>(edit, "dataGridViewBase_Lines");
			grid.CurrentCell = grid.Rows[0].Cells["colPrice"];
			grid.BeginEdit(true);
			// Text that is not a number is typed into the price cell to show that a save is
			// refused while the cell is invalid.
			grid.EditingControl.Text = "abc";
			// F10, as the keyboard sends it to the cell being typed in
			Assert.Equal(new[] { "You have entered an invalid value. Value must be a decimal." }, GeneralLedgerTests.MessagesShown(() => Press(grid.EditingControl, Keys.F10)));
			Assert.False(edit.IsDisposed);
			// The refused save keeps the form open and the typed text in place, so the user can
			// correct it.
			Assert.Equal("abc", grid.EditingControl.Text);
			// Once the cell holds a valid price, the same key saves with no message box and closes
			// the form.
			grid.EditingControl.Text = "12.00";
			Assert.Equal(0, GeneralLedgerTests.DismissingMessageBoxes(() => Press(grid.EditingControl, Keys.F10)));
			Assert.True(edit.IsDisposed, edit.StatusStripText);

			// MAX picks the newest order of this customer, which is the one just saved.
			int order = Oid("SELECT MAX(Oid) FROM SalesOrder WHERE ReceivableAccount = @p0", ids[0]);
			SalesOrderLineDR saved = new SalesOrderLineDR(Receivable.GetSalesOrderDataSet(false, order).Tables["SalesOrderLine"].Rows[0]);
			Assert.Equal(3m, saved.SuppliedQuantity);
			// After the save, the 3 delivered today have moved into SuppliedQuantity and
			// DeliveredToday is back to 0. One packing slip records the delivery.
			Assert.Equal(0m, saved.DeliveredToday);
			Assert.Equal(1, Oid("SELECT COUNT(*) FROM PackingSlip WHERE SalesOrder = @p0", order));
			// The 100 opening units less the 3 delivered leave 97.
			Assert.Equal(97m, Convert.ToDecimal(Common.GetStringFromSql("SELECT OnHand FROM StockBranch WHERE Stock = @p0 AND Branch = 1", ids[1])));
			Assert.Equal(97m, Convert.ToDecimal(Common.GetStringFromSql("SELECT OnHand FROM Stock WHERE Oid = @p0", ids[1])));

			SalesOrderBrowse browse = new SalesOrderBrowse();
			browse.Show();
			// The search uses the order's own code, so exactly one row is expected.
			browse.upperCaseEdit_Keywords.Text = new SalesOrderDR(Receivable.GetSalesOrderDataSet(false, order)).Code;
			browse.HandleSearch();
			Assert.Single(((DataTable)Find<DataGridViewBase>(browse, "dataGridViewBase1").DataSource).Rows);
			browse.HandleEdit();
			edit = Opened<SalesOrderEdit>();
			Find<Veldazo.Button>(edit, "button_PreviewSalesOrderInvoice").PerformClick();
			Form preview = Application.OpenForms.Cast<Form>().LastOrDefault(form => form.Name == "XtraReportPreview");
			Assert.True(preview != null, edit.StatusStripText);
			DataTable previewed = (DataTable)((DataGridView)preview.Controls["dataGridViewReport"]).DataSource;
			preview.Close();
			// 3 units at the 12.00 typed in come to 36.00 before tax.
			Assert.Equal(36m, Convert.ToDecimal(previewed.Rows[0]["ExcludingTaxAmount"]));
			Find<Veldazo.Button>(edit, "button_InvoiceAndPrint").PerformClick();
			Assert.True(edit.IsDisposed, edit.StatusStripText);
			browse.Close();

			DataTable invoice = Common.GetDataTableFromSql("SELECT ReceivableInvoice.IncludingTaxAmount, AccountTransaction.Amount FROM ReceivableInvoice "
				+ "INNER JOIN AccountTransaction ON AccountTransaction.Oid = ReceivableInvoice.AccountTransaction WHERE ReceivableInvoice.SalesOrder = @p0", order);
			// 36.00 with the trade type's GST gives 41.40, that is 36 × 1.15. The ledger
			// transaction carries the same amount.
			Assert.Equal(41.4m, Convert.ToDecimal(invoice.Rows[0]["IncludingTaxAmount"]));
			Assert.Equal(41.4m, Convert.ToDecimal(invoice.Rows[0]["Amount"]));
			// The invoice line keeps the stock's cost of 6.00, not the selling price.
			Assert.Equal(6m, Convert.ToDecimal(Common.GetStringFromSql("SELECT Cost FROM ReceivableInvoiceLine WHERE Stock = @p0", ids[1])));
			Assert.Equal(enumSalesOrderInvoiceStatus.FullyInvoiced, new SalesOrderDR(Receivable.GetSalesOrderDataSet(false, order)).InvoiceStatus);

			StockBranchMonthCheckForm check = new StockBranchMonthCheckForm();
			check.Show();
			Find<BranchLookUp>(check, "lkupBranch").IntValue = 1;
			// The first of this month, plus one month, less one day, is this month's last day, so
			// the check covers the month in which the sale was made.
			Find<DateMonthEndEdit>(check, "edtMonthEnd").DateTimeValue = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(1).AddDays(-1);
			Find<Veldazo.Button>(check, "btnRunCheck").PerformClick();
			string[] checkedLines = Find<BaseListBox>(check, "baseListBox1").Items.Cast<object>().Select(item => item.ToString()).ToArray();
			check.Close();
			// The last list line reports that the run finished.
			Assert.Contains("\tChecked details", checkedLines.Last());
			// No line names this stock's code between tabs, so its movements and on-hand figures
			// agree.
			Assert.DoesNotContain(checkedLines, item => item.Contains("\t" + Common.GetStringFromSql("SELECT Code FROM Stock WHERE Oid = @p0", ids[1]) + "\t"));
		}

		[Fact]
		public void APriceBelowCostCancelledAtItsWarningLeavesTheLineAsItWas()
		{
			int[] ids = CustomerAndStock();
			// The below-cost check is switched on for every account. The finally block switches it
			// off again so that later tests are not warned.
			Common.GetDataTableFromSql("UPDATE ReceivableManager SET CheckForSellingBelowCost = 1");
			try
			{
				SalesOrderEdit edit = NewOrderWithLine(ids[0], ids[1], 3, "button_AddSupplied");
				DataGridViewBase grid = Find<DataGridViewBase>(edit, "dataGridViewBase_Lines");
				grid.CurrentCell = grid.Rows[0].Cells["colPrice"];
				grid.BeginEdit(true);
				// 5.00 is below the cost of 6.00, so ending the edit raises the warning.
				grid.EditingControl.Text = "5.00";
				PayableTests.Answering("Cancel", () => grid.EndEdit());
				// Answering Cancel leaves the original 10.00 price on the line.
				Assert.Equal(10m, new SalesOrderLineDR(edit.DataSet.Tables["SalesOrderLine"].Rows[0]).Price);
				// The close is marked as requested by the program, the same step used wherever a
				// test discards an edit it has not saved.
				edit.FormCloseRequestBy = BaseForm.enumFormCloseRequestedBy.ProgramMustClose;
				edit.Close();
			}
			finally
			{
				Common.GetDataTableFromSql("UPDATE ReceivableManager SET CheckForSellingBelowCost = 0");
			}
		}

		[Fact]
		public void CashSaleIsSavedInvoicedAndItsReceiptRecorded()
		{
			int[] ids = CustomerAndStock();
			// The customer is made a cash-sale account, which enables the payment tab and the
			// button that records the receipt.
			Common.GetDataTableFromSql("UPDATE ReceivableAccount SET CashSaleAccount = 1 WHERE Oid = @p0", ids[0]);
			SalesOrderEdit edit = NewOrderWithLine(ids[0], ids[1], 3, "button_AddSupplied");
			TabControl tabs = Find<TabControl>(edit, "tabControl1");
			tabs.SelectedTab = Find<TabPage>(edit, "tabPage_CashSalePaymentDetails");
			// The assertion guards against the tab change being refused, which would leave the
			// payment method unset.
			Assert.True(tabs.SelectedTab.Name == "tabPage_CashSalePaymentDetails", edit.StatusStripText);
			Find<BaseCombo>(edit, "baseCombo_CashSalePaymentMethod").SelectedValue = enumPaymentMethod.Cash;
			Find<Veldazo.Button>(edit, "button_SavePrintInvoiceRecordReceipt").PerformClick();
			Assert.True(edit.IsDisposed, edit.StatusStripText);

			int invoice = Oid("SELECT AccountTransaction FROM ReceivableInvoice WHERE ReceivableAccount = @p0", ids[0]);
			// The receipt amount is 3 × 10.00 = 30.00 plus GST at 1.15, which gives 34.50.
			int receipt = Oid("SELECT AccountTransaction FROM CashBookTillReceipt WHERE Account = @p0 AND Amount = @p1 AND PaymentMethod = 1", ids[0], 34.5m);
			// A zero balance shows that the receipt fully settled the invoice. The allocation row
			// links the receipt to that invoice for the full 34.50.
			Assert.Equal(0m, Convert.ToDecimal(Common.GetStringFromSql("SELECT Balance FROM Account WHERE Oid = @p0", ids[0])));
			Assert.Equal(34.5m, Convert.ToDecimal(Common.GetStringFromSql("SELECT Amount FROM AccountTransactionAllocation WHERE FromTransaction = @p0 AND ToTransaction = @p1", receipt, invoice)));
		}

		[Fact]
		public void CashSaleOfAnAccountBilledToAnotherIsReceiptedOnTheAccountInvoiced()
		{
			int[] ids = CustomerAndStock();
			int billTo = ReceivableTests.NewAccount(0m);
			// The bill-to account is given the customer's type so that both are taxed alike.
			Common.GetDataTableFromSql("UPDATE Account SET AccountType = (SELECT AccountType FROM Account WHERE Oid = @p0) WHERE Oid = @p1", ids[0], billTo);
			Common.GetDataTableFromSql("UPDATE ReceivableAccount SET CashSaleAccount = 1 WHERE Oid = @p0", billTo);
			// The order is entered on the customer, but its invoice is billed to billTo. Only
			// billTo is a cash-sale account.
			Common.GetDataTableFromSql("UPDATE ReceivableAccount SET BillToReceivableAccount = @p0 WHERE Oid = @p1", billTo, ids[0]);
			SalesOrderEdit edit = NewOrderWithLine(ids[0], ids[1], 3, "button_AddSupplied");
			TabControl tabs = Find<TabControl>(edit, "tabControl1");
			tabs.SelectedTab = Find<TabPage>(edit, "tabPage_CashSalePaymentDetails");
			Find<BaseCombo>(edit, "baseCombo_CashSalePaymentMethod").SelectedValue = enumPaymentMethod.Cash;
			Find<Veldazo.Button>(edit, "button_SavePrintInvoiceRecordReceipt").PerformClick();
			Assert.True(edit.IsDisposed, edit.StatusStripText);
			// The receipt lands on billTo and clears its balance, and billTo has exactly one
			// receipt.
			Assert.Equal(0m, Convert.ToDecimal(Common.GetStringFromSql("SELECT Balance FROM Account WHERE Oid = @p0", billTo)));
			Assert.Equal(1, Oid("SELECT COUNT(*) FROM CashBookTillReceipt WHERE Account = @p0", billTo));
		}

		[Fact]
		public void SalesOrderWithoutAnAccountIsRefusedAndBackOrdersAreReported()
		{
			int[] ids = CustomerAndStock();
			SalesOrderBrowse browse = new SalesOrderBrowse();
			browse.Show();
			browse.HandleAdd();
			SalesOrderEdit empty = Opened<SalesOrderEdit>();
			// Accepting an order with no account is refused. The form stays open and its status
			// bar gives the reason.
			Accept(empty);
			Assert.False(empty.IsDisposed);
			Assert.Equal("Receivable Account not entered", empty.StatusStripText);
			empty.FormCloseRequestBy = BaseForm.enumFormCloseRequestedBy.ProgramMustClose;
			empty.Close();
			browse.Close();

			// button_AddToFollow leaves all 5 undelivered, so they appear as a back order.
			SalesOrderEdit edit = NewOrderWithLine(ids[0], ids[1], 5, "button_AddToFollow");
			Accept(edit);
			Assert.True(edit.IsDisposed, edit.StatusStripText);
			SalesOrderBackOrderReportEdit report = new SalesOrderBackOrderReportEdit();
			report.Show();
			Pick(report, "lkupReceivableAccount", ids[0]);
			DataRow backOrder = PreviewRows(report).Rows.Cast<DataRow>().Single();
			report.Close();
			Assert.Equal(5m, Convert.ToDecimal(backOrder["BackOrder"]));
			// 5 units at 10.00 give a back-order value of 50.00.
			Assert.Equal(50m, Convert.ToDecimal(backOrder["BackOrderValue"]));
		}

		[Fact]
		public void RunningBrowseListsTheAccountsOrdersHeldWithAPackingSlipAndOpensThem()
		{
			int[] ids = CustomerAndStock();
			SalesOrderEdit edit = NewOrderWithLine(ids[0], ids[1], 3, "button_AddToFollow");
			Accept(edit);
			Assert.True(edit.IsDisposed, edit.StatusStripText);
			int order = Oid("SELECT MAX(Oid) FROM SalesOrder WHERE ReceivableAccount = @p0", ids[0]);
			SalesOrderRunningBrowse browse = new SalesOrderRunningBrowse();
			browse.Show();
			Pick(browse, "receivableAccountLookUp1", ids[0]);
			browse.HandleSearch();
			// A freshly saved order does not appear in the running browse until its invoice-create
			// time is set as below.
			Assert.Empty(Rows(browse).Rows);
			Common.GetDataTableFromSql("UPDATE SalesOrder SET InvoiceCreateTime = @p0 WHERE Oid = @p1", (int)enumReceivableAccountInvoiceCreateTime.OnHoldWithPackingSlipNumber, order);
			browse.HandleSearch();
			DataRow row = Rows(browse).Rows.Cast<DataRow>().Single();
			Assert.Equal(order, Convert.ToInt32(row["Oid"]));
			// The total is 3 × 10.00 = 30.00 before tax.
			Assert.Equal(30m, Convert.ToDecimal(row["Total"]));
			Assert.Equal("OnHoldWithPackingSlipNumber", row["InvoiceCreateTimeString"]);
			browse.HandleEdit();
			edit = Opened<SalesOrderEdit>();
			Assert.Equal(order, new SalesOrderDR(edit.DataSet.Tables["SalesOrder"].Rows[0]).Oid);
			Enter(edit, "upperCaseEdit_ClientOrderNo", "PO-RUN");
			Accept(edit);
			Assert.True(edit.IsDisposed, edit.StatusStripText);
			// The row checked here was read before the edit was opened, so this passes only if
			// saving writes back into the browse's existing row.
			Assert.Equal("PO-RUN", row["ClientOrderNo"]);
			browse.Close();
		}

		[Fact]
		public void SalesQuoteIsEnteredFoundAndReported()
		{
			int[] ids = CustomerAndStock();
			SalesQuoteBrowse browse = new SalesQuoteBrowse();
			browse.Show();
			browse.HandleAdd();
			SalesQuoteEdit edit = Opened<SalesQuoteEdit>();
			Pick(edit, "receivableAccountLookUp_ReceivableAccount", ids[0]);
			Pick(edit, "branchLookUp_Branch", 1);
			Find<LookUp>(edit, "stockLookUp_Stock").IntValue = ids[1];
			Find<QuantityEdit>(edit, "quantityEdit_Quantity").DecimalValue = 4;
			Find<Veldazo.Button>(edit, "button_AddLine").PerformClick();
			Assert.Equal(40m, Find<MoneyEdit>(edit, "moneyEdit_QuoteValue").DecimalValue);
			// the line shows in the grid as it is added, above the row for a new one
			Assert.Equal(new[] { "4.00", "" }, Find<DataGridViewBase>(edit, "dataGridViewBase_Lines").Rows.Cast<DataGridViewRow>().Select(row => Convert.ToString(row.Cells["colQuantity"].FormattedValue)));
			// GetTempFileName creates a real empty file, so the attachment points at a path that
			// exists.
			string file = System.IO.Path.GetTempFileName();
			Find<DataGridViewBase>(edit, "dataGridViewBase_Attachments").ContextMenuStrip.Items.Cast<ToolStripItem>().Single(item => item.Text == "Add File").PerformClick();
			SalesQuoteFileAttachmentEdit attachment = Opened<SalesQuoteFileAttachmentEdit>();
			Enter(attachment, "pathFilenameEdit1", file);
			Accept(attachment);
			Assert.True(attachment.IsDisposed, attachment.StatusStripText);
			Accept(edit);
			Assert.True(edit.IsDisposed, edit.StatusStripText);
			Assert.Equal(file, Common.GetStringFromSql("SELECT PathAndFilename FROM SalesQuoteFileAttachment INNER JOIN SalesQuote ON SalesQuote.Oid = SalesQuoteFileAttachment.SalesQuote WHERE SalesQuote.ReceivableAccount = @p0", ids[0]));
			// The count confirms that the attachment was saved once, not once per accept.
			Assert.Equal("1", Common.GetStringFromSql("SELECT COUNT(*) FROM SalesQuoteFileAttachment INNER JOIN SalesQuote ON SalesQuote.Oid = SalesQuoteFileAttachment.SalesQuote WHERE SalesQuote.ReceivableAccount = @p0", ids[0]));

			browse.Close();

			SalesQuoteWonLostPendingReportEdit report = new SalesQuoteWonLostPendingReportEdit();
			report.Show();
			Pick(report, "receivableAccountLookUp1", ids[0]);
			DataRow quote = PreviewRows(report).Rows.Cast<DataRow>().Single();
			Assert.Equal("Pending", quote["Outcome"]);
			// 4 units at 10.00 give the 40.00 quote value.
			Assert.Equal(40m, Convert.ToDecimal(quote["QuoteValue"]));
			Find<BaseCombo>(report, "cmbStatus").SelectedValue = enumSalesQuoteStatusSelection.Won;
			// With the status filter set to Won, the same pending quote is left out, so the
			// preview is empty.
			Assert.Empty(PreviewRows(report).Rows);
			report.Close();
		}

		[Fact]
		public void SalesOrderAndQuoteArePickedInTheirLookUpsAndIssuesReported()
		{
			int[] ids = CustomerAndStock();
			SalesOrderEdit edit = NewOrderWithLine(ids[0], ids[1], 2, "button_AddToFollow");
			Accept(edit);
			Assert.True(edit.IsDisposed, edit.StatusStripText);
			int order = Oid("SELECT MAX(Oid) FROM SalesOrder WHERE ReceivableAccount = @p0", ids[0]);
			string code = Common.GetStringFromSql("SELECT Code FROM SalesOrder WHERE Oid = @p0", order);
			// The order is backdated 10 days and put on hold.
			Common.GetDataTableFromSql("UPDATE SalesOrder SET EnteredDateTime = @p0, InvoiceCreateTime = @p1 WHERE Oid = @p2", DateTime.Today.AddDays(-10),
				(int)enumReceivableAccountInvoiceCreateTime.HoldInvoice, order);

			SalesOrderIssuesReportEdit issues = new SalesOrderIssuesReportEdit();
			issues.Show();
			Pick(issues, "lkupReceivableAccount", ids[0]);
			// With the ignore limit at 7, the 10-day hold is old enough to be reported as an
			// issue.
			Find<IntegerEdit>(issues, "edtOnHoldIgnore").IntValue = 7;
			Accept(issues);
			Form preview = Application.OpenForms.Cast<Form>().Last(form => form.Name == "XtraReportPreview");
			DataRow issue = ((DataTable)((DataGridView)preview.Controls["dataGridViewReport"]).DataSource).Rows.Cast<DataRow>().Single();
			Assert.Equal("On hold", issue["Issue"]);
			Assert.Equal(code, issue["SalesOrder"]);
			preview.Close();
			issues.Close();

			Form host = new Form();
			SalesOrderLookUp orderLookUp = new SalesOrderLookUp();
			SalesQuoteLookUp quoteLookUp = new SalesQuoteLookUp();
			host.Controls.Add(orderLookUp);
			host.Controls.Add(quoteLookUp);
			host.Show();
			Enter(orderLookUp, "textEditCode", code);
			// Typing a code and leaving the look-up resolves it to the matching record's Oid.
			orderLookUp.HandleLeaveWhenTextChanged();
			Assert.Equal(order, orderLookUp.IntValue);
			// The quote is saved straight through the service, without any screen. The Oid is read
			// from the data set that the save returns.
			DataSet quote = SalesQuoteDR.ConstructDataSet();
			SalesQuoteDR quoteDR = new SalesQuoteDR(quote);
			quoteDR.Code = Receivable.SalesQuoteGetNewCode();
			quoteDR.ReceivableAccount = ids[0];
			quoteDR.Branch = 1;
			int quoteOid = new SalesQuoteDR(Receivable.SetSalesQuoteDataSet(quote)).Oid;
			Enter(quoteLookUp, "textEditCode", quoteDR.Code);
			quoteLookUp.HandleLeaveWhenTextChanged();
			Assert.Equal(quoteOid, quoteLookUp.IntValue);
			host.Close();

			SalesQuoteWonLostPendingMonthlyGraphReportEdit graph = new SalesQuoteWonLostPendingMonthlyGraphReportEdit();
			graph.Show();
			Pick(graph, "receivableAccountLookUp1", ids[0]);
			Accept(graph);
			preview = Application.OpenForms.Cast<Form>().Last(form => form.Name == "XtraReportPreview");
			DataRow month = ((DataTable)((DataGridView)preview.Controls["dataGridViewReport"]).DataSource).Rows.Cast<DataRow>().Single();
			// The one pending quote is the one saved above, since this account is new to this
			// test.
			Assert.Equal(1, Convert.ToInt32(month["PendingCount"]));
			preview.Close();
			graph.Close();
		}
	}
}
