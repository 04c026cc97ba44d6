/*
 * Exercises the payables module against the shared database, both through its service and through
 * its screens: suppliers, stock, purchase orders, delivery and goods return notes, invoices,
 * contracts, rebates, reports, consolidation and payments. Set-up helpers such as NewSupplier,
 * NewStock, NewPurchaseOrder, PostInvoice and SupplierToPay create rows through the service or raw
 * SQL and return the Oids that the tests then drive screens with. Screen helpers find controls by
 * name, type into them and write through their data bindings, show forms and pump messages, and
 * read report previews. A polling WinForms timer lets the helpers act on modal windows and message
 * boxes while the blocking call runs. Tests that move the manager month-ends or the cash book bank
 * restore the saved values in finally, because the data is shared.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Veldazo.Report;
using Xunit;

namespace Veldazo.Tests
{
	[Collection("Database")]
	public partial class PayableTests
	{
		/// <summary>
		/// Resolved from the client application's factory on every read, like Common below.
		/// </summary>
		private static PayableService Payables { get { return ClientApplicationManager.Instance.Factory.GetPayableService(); } }
		private static CommonService Common { get { return ClientApplicationManager.Instance.Factory.GetCommonService(); } }

		private static T Find<T>(Control parent, string name) where T : Control
		{
			// With searchAllChildren set to true, Find looks inside nested containers, and Single
			// makes a missing or duplicated control name fail the test.
			return (T)parent.Controls.Find(name, true).Single();
		}

		private static void Enter(Control parent, string name, object value)
		{
			// A DateEdit takes a DateTime and a SwitchEdit a bool; any other control gets the
			// value's text from Convert.ToString, so "12" and 12 both work.
			Control control = Find<Control>(parent, name);
			if (control is DateEdit)
			{
				((DateEdit)control).DateTimeValue = (DateTime)value;
			}
			else if (control is SwitchEdit)
			{
				((SwitchEdit)control).Checked = (bool)value;
			}
			else
			{
				control.Text = Convert.ToString(value);
			}
			// Writing each binding pushes the value into the bound row at once, as leaving the
			// control would, so a save made straight afterwards sees it.
			foreach (Binding binding in control.DataBindings)
			{
				binding.WriteValue();
			}
		}

		private static T Show<T>(T form) where T : Form
		{
			form.Show();
			// DoEvents lets the messages queued by showing the form run before the test touches
			// its controls.
			Application.DoEvents();
			return form;
		}

		/// <summary>
		/// Accepts a report screen and reads the rows of the preview it opened.
		/// </summary>
		private static DataTable Preview(BaseForm report)
		{
			// The status is cleared first, so the assertion message below shows only what this
			// accept reported.
			report.StatusStripText = "";
			report.HandleAccept();
			// The preview is found by its form name; LastOrDefault takes the newest one if an
			// earlier preview is still open.
			Form preview = Application.OpenForms.Cast<Form>().LastOrDefault(form => form.Name == "XtraReportPreview");
			Assert.True(preview != null, report.StatusStripText);
			// The rows are taken from the preview's grid before the preview is closed, and they
			// stay usable after it closes.
			DataTable rows = (DataTable)Find<DataGridView>(preview, "dataGridViewReport").DataSource;
			preview.Close();
			return rows;
		}

		/// <summary>
		/// Runs the action, closing each message box it opens as a user pressing OK would; gives
		/// how many opened.
		/// </summary>
		private static int DismissingMessageBoxes(Action action)
		{
			// count is captured by the tick handler and is read only after action returns, so it
			// covers every box the action opened.
			int count = 0;
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				// ToList takes a snapshot because closing a box removes it from
				// Application.OpenForms during the loop. Each box is closed on the tick that finds
				// it, so it is counted once.
				foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
				{
					count++;
					form.Close();
				}
			};
			timer.Start();
			try
			{
				action();
			}
			finally
			{
				// Stopping the timer in finally keeps a thrown action from leaving a timer running
				// that would close later tests' boxes.
				timer.Stop();
			}
			return count;
		}

		/// <summary>
		/// Runs the action that opens a modal window of type T, doing to the window what the user
		/// does once it shows.
		/// </summary>
		private static void WhileOpen<T>(Action open, Action<T> user) where T : Form
		{
			// The same polling pattern as Answering, but it stops at the first visible window of
			// type T and hands that window to user exactly once.
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				T form = Application.OpenForms.OfType<T>().LastOrDefault();
				if (form != null && form.Visible)
				{
					// The timer is stopped before user runs, because user usually accepts the
					// window and pumps messages, during which another tick could fire.
					timer.Stop();
					user(form);
				}
			};
			timer.Start();
			try
			{
				open();
			}
			finally
			{
				timer.Stop();
			}
		}

		private static int NewSupplier(string code)
		{
			// Takes a new supplier dataset from the service, sets its code and description, and
			// saves it; the returned dataset carries the Oid assigned on save.
			DataSet dataSet = Payables.GetNewPayableAccountDataSet();
			dataSet.Tables["Account"].Rows[0]["Code"] = code;
			dataSet.Tables["Account"].Rows[0]["Description"] = "Supplier " + code;
			dataSet = Payables.SetPayableAccountDataSet(dataSet);
			return Convert.ToInt32(dataSet.Tables["Account"].Rows[0]["Oid"]);
		}

		private static int TransactionType(enumAccountTransactionAnalysis analysis)
		{
			// Looks for an active transaction type with this analysis; GetStringFromSql gives an
			// empty string when there is none.
			string oid = Common.GetStringFromSql("SELECT Oid FROM AccountTransactionType WHERE Analysis = @p0 AND Active = 1", (int)analysis);
			if (oid.Length > 0)
			{
				return Convert.ToInt32(oid);
			}
			// Inserts a type coded "T" followed by the analysis number, so an analysis of n gets
			// the code Tn. The recursive call then finds the new active row and returns its Oid.
			Common.GetDataTableFromSql("INSERT INTO AccountTransactionType (Code, Description, Active, Ledger, Analysis, AllocationType) VALUES (@p0, @p0, 1, 0, @p1, 0)",
				"T" + (int)analysis, (int)analysis);
			return TransactionType(analysis);
		}

		private static int NewStock(string code, decimal cost)
		{
			// A stock item with StockControl 0 and the cost as its standard cost price; its Oid is
			// read back by the code, so each caller uses a new code.
			Common.GetDataTableFromSql("INSERT INTO Stock (Code, FullDescription, StockControl, StandardCostPrice) VALUES (@p0, @p1, 0, @p2)", code, "Stock " + code, cost);
			return Convert.ToInt32(Common.GetStringFromSql("SELECT Oid FROM Stock WHERE Code = @p0", code));
		}

		/// <summary>
		/// Posts a supplier invoice of one line through the service's invoice posting.
		/// </summary>
		private static int PostInvoice(int supplier, string invoiceNo, DateTime date, decimal quantity, decimal price, int purchaseOrderLine = 0, int stock = 0)
		{
			// Makes sure an active credit and an active debit transaction type exist before the
			// invoice is posted.
			TransactionType(enumAccountTransactionAnalysis.Credit);
			TransactionType(enumAccountTransactionAnalysis.Debit);
			// The dataset is built by hand: an invoice table with its database columns and a line
			// table with its non-database columns, one row each.
			DataSet dataSet = new DataSet();
			DataTable invoice = new DataTable("PayableInvoice");
			VeldazoDR.AddColumnsToTable(invoice, PayableInvoiceDR.DBColumnDefinitions);
			dataSet.Tables.Add(invoice);
			PayableInvoiceDR invoiceDR = new PayableInvoiceDR(invoice.NewRow());
			invoice.Rows.Add(invoiceDR.Row);
			invoiceDR.PayableAccount = supplier;
			invoiceDR.InvoiceDate = date;
			invoiceDR.SupplierInvoiceNo = invoiceNo;
			invoiceDR.Branch = ClientApplicationManager.Instance.StaffBranchOid;
			DataTable lines = new DataTable("PayableInvoiceLine");
			PayableInvoiceLineDR.AddNonDBColumnsToTable(lines);
			dataSet.Tables.Add(lines);
			PayableInvoiceLineDR lineDR = new PayableInvoiceLineDR(lines.NewRow());
			lines.Rows.Add(lineDR.Row);
			lineDR.Description = "Goods";
			lineDR.PurchaseOrderLine = purchaseOrderLine;
			lineDR.Stock = stock;
			// The line takes the tax coded EX, loaded through GetTaxDataSet.
			lineDR.SetTax(new TaxDR(Common.GetTaxDataSet(false, Convert.ToInt32(Common.GetStringFromSql("SELECT Oid FROM V7Tax WHERE Code = 'EX'")))));
			lineDR.GeneralLedgerAccount = 1;
			// A line's amount is quantity × price with no discount; for example, 2 at 50.00 posts
			// 100.00, which the supplier then shows as -100.
			lineDR.Price = price;
			lineDR.DiscountPercent = 0;
			lineDR.Quantity = quantity;
			// The invoice number is passed again together with "PI-" plus that number; the
			// payments due test finds its invoice by searching for "PI-DPD".
			dataSet = Payables.SetPayableInvoiceDataSet(ClientApplicationManager.Instance.StaffOid, dataSet, null, 1m, false, invoiceNo, "PI-" + invoiceNo, "", DateTime.MinValue, 0m, "");
			return new PayableInvoiceDR(dataSet.Tables["PayableInvoice"].Rows[0]).Oid;
		}

		[Fact]
		public void CloseMonthMovesThePayableMonthEndOnAndRefusesToPassTheReceivableMonth()
		{
			// Both month-ends are saved so that finally can put them back whatever the test does
			// to them.
			DateTime payableMonthEnd = Payables.GetPayableManagerDR().MonthEndingDate;
			string receivableMonthEnd = Common.GetStringFromSql("SELECT MonthEndingDate FROM ReceivableManager");
			// start is the last day of the month four months back; for example, if today is in the
			// sixth month, start is the last day of the second.
			DateTime start = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(-3).AddDays(-1);
			try
			{
				Common.GetDataTableFromSql("UPDATE PayableManager SET MonthEndingDate = @p0", start);
				Common.GetDataTableFromSql("UPDATE ReceivableManager SET MonthEndingDate = @p0", start);
				PayableCloseMonthForm form = Show(new PayableCloseMonthForm());
				// With both month-ends the same, closing payables would pass receivables, so
				// exactly one message box is shown and the payable month-end stays at start.
				Assert.Equal(1, DismissingMessageBoxes(() => form.HandleAccept()));
				Assert.Equal(start, Payables.GetPayableManagerDR().MonthEndingDate);
				form.Close();

				// Moves receivables two months ahead, so closing payables no longer passes it and
				// no box is shown.
				Common.GetDataTableFromSql("UPDATE ReceivableManager SET MonthEndingDate = @p0", start.AddMonths(2));
				form = Show(new PayableCloseMonthForm());
				Assert.Equal(0, DismissingMessageBoxes(() => form.HandleAccept()));
				DateTime closed = Payables.GetPayableManagerDR().MonthEndingDate;
				// The first of start's month plus two months, less a day, is the last day of the
				// month after start; from the end of the second month, closing gives the end of
				// the third.
				Assert.Equal(new DateTime(start.Year, start.Month, 1).AddMonths(2).AddDays(-1), closed);
				// The form's date edit must show the new month-end after the close.
				Assert.Equal(closed, Find<DateEdit>(form, "dateEdit1").DateTimeValue);
				form.Close();
			}
			finally
			{
				Common.GetDataTableFromSql("UPDATE PayableManager SET MonthEndingDate = @p0", payableMonthEnd);
				// An empty receivables month-end is restored as null, not as an empty string.
				Common.GetDataTableFromSql("UPDATE ReceivableManager SET MonthEndingDate = @p0", receivableMonthEnd.Length == 0 ? (object)null : Convert.ToDateTime(receivableMonthEnd));
			}
		}

		[Fact]
		public void TrialBalanceAndUnallocatedInvoicesShowTheSupplierInvoicesPosted()
		{
			int supplier = NewSupplier("TBSUP");
			DateTime monthEnd = Payables.GetPayableManagerDR().MonthEndingDate;
			// 2 × 50.00 dated three days before the month-end shows as -100 both in the balance
			// and in the current month.
			PostInvoice(supplier, "TB1", monthEnd.AddDays(-3), 2, 50m);
			PayableAccountTrialBalanceReportEdit trialBalance = Show(new PayableAccountTrialBalanceReportEdit());
			trialBalance.edtMonthEnd.DateTimeValue = monthEnd;
			DataRow row = Preview(trialBalance).Select("AccountCode = 'TBSUP'").Single();
			Assert.Equal(-100m, Convert.ToDecimal(row["Balance"]));
			Assert.Equal(-100m, Convert.ToDecimal(row["CurrentMonth"]));
			// A month-end one day past the manager's own month-end must be refused.
			trialBalance.edtMonthEnd.DateTimeValue = monthEnd.AddDays(1);
			Assert.False(trialBalance.HandleAccept());
			trialBalance.Close();

			PayableUnallocatedInvoiceReportEdit unallocated = Show(new PayableUnallocatedInvoiceReportEdit());
			Enter(unallocated, "dateMonthEndEdit1", monthEnd);
			DataRow invoice = Preview(unallocated).Select("SupplierCode = 'TBSUP'").Single();
			Assert.Equal("TB1", invoice["SupplierInvoiceNo"]);
			Assert.Equal(-100m, Convert.ToDecimal(invoice["UnallocatedAmount"]));
			unallocated.Close();
		}

		[Fact]
		public void ContractFileLoadsTheSuppliersContracts()
		{
			int supplier = NewSupplier("CONSUP");
			// A Guid in "N" form gives each run its own temporary file name.
			string file = Path.Combine(Path.GetTempPath(), "payable-contracts-" + Guid.NewGuid().ToString("N") + ".csv");
			// A header followed by three contracts; the third names the code NOSUCH, which is not
			// a supplier's code, so only two rows are stored for CONSUP.
			File.WriteAllText(file, "SupplierCode,ContractType,SupplierContractRef,Price,DiscountPercent,EffectiveDate,ExpiryDate\r\n"
				+ "CONSUP,StandardBuy,REF1,12.50,0,01/01/2020,\r\nCONSUP,Specific,REF2,0,10,,\r\nNOSUCH,Specific,REF3,1,0,,\r\n");
			PayableContractLoadFileForm form = Show(new PayableContractLoadFileForm());
			Enter(form, "pathFilenameEdit1", file);
			form.HandleAccept();
			form.Close();
			File.Delete(file);
			// Ordered by reference, REF1 comes first: its StandardBuy type is stored as 100 with a
			// price of 12.5, while REF2's Specific type is stored as 0.
			DataTable contracts = Common.GetDataTableFromSql("SELECT SupplierContractRef, PayableContractType, Price, DiscountPercent FROM PayableContract WHERE PayableAccount = @p0 ORDER BY SupplierContractRef", supplier);
			Assert.Equal(2, contracts.Rows.Count);
			Assert.Equal(100, Convert.ToInt32(contracts.Rows[0]["PayableContractType"]));
			Assert.Equal(12.5m, Convert.ToDecimal(contracts.Rows[0]["Price"]));
			Assert.Equal(0, Convert.ToInt32(contracts.Rows[1]["PayableContractType"]));
		}

		[Fact]
		public void RebateEditSavesARebateAndRefusesAMissingOrRepeatedCode()
		{
			DataSet dataSet = Payables.GetRebateDataSet(0);
			dataSet.Tables["Rebate"].Rows.Add(dataSet.Tables["Rebate"].NewRow());
			PayableRebateEdit edit = new PayableRebateEdit();
			edit.DataSet = dataSet;
			Show(edit);
			// A blank rebate is refused before any fields are filled.
			Assert.False(edit.HandleAccept());
			Enter(edit, "upperCaseEdit_Code", "REB5");
			Enter(edit, "nameEdit_Description", "Five percent");
			Enter(edit, "percentEdit_RebatePercent", "5");
			Assert.True(edit.HandleAccept());
			// Formatting to four places keeps the comparison independent of the scale the database
			// returns for the percent.
			Assert.Equal("5.0000", Convert.ToDecimal(Common.GetStringFromSql("SELECT RebatePercent FROM Rebate WHERE Code = 'REB5'")).ToString("0.0000"));

			// A second new rebate with the same code must make the service throw a plain
			// Exception; Assert.Throws requires that exact type.
			DataSet again = Payables.GetRebateDataSet(0);
			again.Tables["Rebate"].Rows.Add(again.Tables["Rebate"].NewRow());
			again.Tables["Rebate"].Rows[0]["Code"] = "REB5";
			Assert.Throws<Exception>(() => Payables.SetRebateDataSet(again));
		}

		[Fact]
		public void ContractSelectionShowsTheStocksContractsInForceAndRefusesAnotherBranchsContract()
		{
			int supplier = NewSupplier("SELSUP");
			int stock = NewStock("SELSTK", 20m);
			Common.GetDataTableFromSql("INSERT INTO Branch (Code, Description, Company, Active) VALUES ('BR2', 'Second', 1, 1)");
			int branch2 = Convert.ToInt32(Common.GetStringFromSql("SELECT Oid FROM Branch WHERE Code = 'BR2'"));
			// STD (type 100, 18 less 10%) belongs to BR2; SPEC (type 0, 15) has no branch; OLD
			// (type 100, 5) has no branch and expires yesterday.
			Common.GetDataTableFromSql("INSERT INTO PayableContract (PayableAccount, PayableContractType, Stock, SupplierContractRef, Price, DiscountPercent, MinimumOrderQuantity, Branch)"
				+ " VALUES (@p0, 100, @p1, 'STD', 18, 10, 0, @p2), (@p0, 0, @p1, 'SPEC', 15, 0, 0, NULL), (@p0, 100, @p1, 'OLD', 5, 0, 0, NULL)", supplier, stock, branch2);
			Common.GetDataTableFromSql("UPDATE PayableContract SET ExpiryDate = @p0 WHERE SupplierContractRef = 'OLD'", DateTime.Today.AddDays(-1));
			PayableContractSelectionForm form = new PayableContractSelectionForm();
			form.StockOid = stock;
			form.BranchOid = ClientApplicationManager.Instance.StaffBranchOid;
			Show(form);
			DataGridView grid = Find<DataGridView>(form, "dataGridViewBase_PayableContract");
			// Opened for the staff member's branch with the default type selection, the form lists
			// only SPEC.
			Assert.Equal(new[] { "SPEC" }, grid.Rows.Cast<DataGridViewRow>().Select(row => ((DataRowView)row.DataBoundItem)["SupplierContractRef"]).ToArray());
			// Choosing All brings STD into the list, even though it belongs to BR2.
			Find<BaseCombo>(form, "baseCombo_ContractType").SelectedValue = enumPayableContractTypeSelection.All;
			DataRowView standard = grid.Rows.Cast<DataGridViewRow>().Select(row => (DataRowView)row.DataBoundItem).Single(row => (string)row["SupplierContractRef"] == "STD");
			// 18.00 less 10% is 16.20.
			Assert.Equal(16.2m, Convert.ToDecimal(standard["NettPrice"]));
			grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(row => ((DataRowView)row.DataBoundItem) == standard).Cells[0];
			// Accepting with STD selected is refused, because STD is another branch's contract.
			Assert.False(form.HandleAccept());
			form.Close();
		}

		[Fact]
		public void RebateBrowseFindsRebatesByCodeAndKeyword()
		{
			// The rebate is not public, so PublicBrowseAndLookup is 0.
			Common.GetDataTableFromSql("INSERT INTO Rebate (Code, Description, Active, PublicBrowseAndLookup, RebatePercent) VALUES ('RBBROWSE', 'Volume bonus', 1, 0, 2)");
			PayableRebateBrowse browse = Show(new PayableRebateBrowse());
			// The partial code RBBRO must find RBBROWSE and nothing else.
			browse.upperCaseEdit_Code.Text = "RBBRO";
			browse.HandleSearch();
			DataTable rows = (DataTable)Find<DataGridView>(browse, "dataGridViewBase1").DataSource;
			Assert.Equal("RBBROWSE", rows.Rows.Cast<DataRow>().Single()["Code"]);
			browse.upperCaseEdit_Code.Text = "";
			browse.upperCaseEdit_Keywords.Text = "VOLUME";
			// Searching by the keyword with Public ticked finds nothing, because this rebate is
			// not public.
			browse.switchEdit_Public.Checked = true;
			browse.HandleSearch();
			Assert.Empty(((DataTable)Find<DataGridView>(browse, "dataGridViewBase1").DataSource).Rows);
			browse.Close();
			// The look-up also resolves the partial code; the Oid is compared as text because
			// GetStringFromSql returns a string.
			Assert.Equal(Common.GetStringFromSql("SELECT Oid FROM Rebate WHERE Code = 'RBBROWSE'"), AdminTests.Pick(new PayableRebateLookup(), "RBBRO").ToString());
		}

		private static DataSet NewPurchaseOrder(int supplier, int stock, decimal quantity, decimal price)
		{
			DataSet order = Payables.GetNewPurchaseOrderDataSet();
			new PurchaseOrderDR(order).PayableAccount = supplier;
			DataTable lines = order.Tables["PurchaseOrderLine"];
			PurchaseOrderLineDR lineDR = new PurchaseOrderLineDR(lines.NewRow());
			// The line gets the temporary Oid -1 so the allocation can point at it before anything
			// is saved; after saving, the allocation points to the line's real Oid.
			lineDR.Row["Oid"] = -1;
			lines.Rows.Add(lineDR.Row);
			lineDR.Stock = stock;
			lineDR.Price = price;
			lineDR.Quantity = quantity;
			DataTable allocations = order.Tables["PurchaseOrderLineAllocation"];
			PurchaseOrderLineAllocationDR allocationDR = new PurchaseOrderLineAllocationDR(allocations.NewRow());
			allocations.Rows.Add(allocationDR.Row);
			allocationDR.PurchaseOrderLine = -1;
			// The allocation asks for the whole ordered quantity for a customer.
			allocationDR.ReceivableQuantityRequired = quantity;
			// The saved order is returned, carrying the Oids that saving assigned.
			return Payables.SetPurchaseOrderDataSet(order);
		}

		[Fact]
		public void PurchaseOrderSavesLinesAndAllocationsAndRefusesAnOrderWithoutSupplier()
		{
			DataSet refused = Payables.GetNewPurchaseOrderDataSet();
			// A new order with no supplier is refused with exactly this message.
			Assert.Equal("The supplier (payable account) must be entered", Assert.Throws<Exception>(() => Payables.SetPurchaseOrderDataSet(refused)).Message);
			DataSet order = NewPurchaseOrder(NewSupplier("POSUP"), NewStock("POSTK", 4m), 6, 4m);
			PurchaseOrderDR orderDR = new PurchaseOrderDR(order);
			// A new order's code is its Oid written as text.
			Assert.Equal(orderDR.Oid.ToString(), orderDR.Code);
			PurchaseOrderLineDR lineDR = new PurchaseOrderLineDR(order.Tables["PurchaseOrderLine"].Rows[0]);
			// Nothing has been received yet, so all 6 are still to come; 6 at 4.00 gives 24.00.
			Assert.Equal(6m, lineDR.NotYetSuppliedQuantity);
			Assert.Equal(24m, orderDR.TotalExcludingTaxAmount);
			Assert.Equal(lineDR.Oid, new PurchaseOrderLineAllocationDR(order.Tables["PurchaseOrderLineAllocation"].Rows[0]).PurchaseOrderLine);
		}

		[Fact]
		public void ReceivingAndReturningGoodsMovesTheOrderOnAndInvoicingCompletesIt()
		{
			int supplier = NewSupplier("RCVSUP");
			int stock = NewStock("RCVSTK", 3m);
			DataSet order = NewPurchaseOrder(supplier, stock, 10, 3m);
			int orderOid = new PurchaseOrderDR(order).Oid;
			PurchaseOrderLineDR lineDR = new PurchaseOrderLineDR(order.Tables["PurchaseOrderLine"].Rows[0]);
			// Receiving with an empty delivery note number throws, and the message mentions
			// Delivery Note.
			Assert.Contains("Delivery Note", Assert.Throws<Exception>(() =>
			{
				// ReceivedToday is set inside the lambda but stays on the row, so the next call
				// receives the same 4 under DN77.
				lineDR.ReceivedToday = 4;
				Payables.CheckAndCreateDeliveryNoteAndOrGoodsReturnNote(order, ClientApplicationManager.Instance.StaffOid, "", "", "", "", "", enumPurchaseOrderReturnsType.Initial, 0, 1m);
			}).Message);
			// The list holds the delivery note Oid at [0] and the goods return note Oid at [1],
			// with 0 meaning no note of that kind.
			System.Collections.Generic.List<int> notes = Payables.CheckAndCreateDeliveryNoteAndOrGoodsReturnNote(order, ClientApplicationManager.Instance.StaffOid, "DN77", "", "", "", "", enumPurchaseOrderReturnsType.Initial, 0, 1m);
			Assert.NotEqual(0, notes[0]);
			Assert.Equal(0, notes[1]);
			// The order is reloaded: 4 of 10 received moves it to ReceivedandStocked and leaves 10
			// − 4 = 6 still to come.
			order = Payables.GetPurchaseOrderDataSet(orderOid);
			Assert.Equal(enumPurchaseOrderStatus.ReceivedandStocked, new PurchaseOrderDR(order).PurchaseOrderStatus);
			Assert.Equal(6m, new PurchaseOrderLineDR(order.Tables["PurchaseOrderLine"].Rows[0]).NotYetSuppliedQuantity);

			lineDR = new PurchaseOrderLineDR(order.Tables["PurchaseOrderLine"].Rows[0]);
			lineDR.ReceivedToday = 6;
			lineDR.ReturnedToday = 1;
			// Receiving the last 6 and returning 1 as FinalConsumption writes a return note line
			// of -1.
			notes = Payables.CheckAndCreateDeliveryNoteAndOrGoodsReturnNote(order, ClientApplicationManager.Instance.StaffOid, "DN78", "", "GRA1", "Damaged", "Courier", enumPurchaseOrderReturnsType.FinalConsumption, 0, 1m);
			Assert.Equal(-1m, Convert.ToDecimal(Common.GetStringFromSql("SELECT Quantity FROM DeliveryNoteLine WHERE DeliveryNote = @p0", notes[1])));
			order = Payables.GetPurchaseOrderDataSet(orderOid);
			lineDR = new PurchaseOrderLineDR(order.Tables["PurchaseOrderLine"].Rows[0]);
			// The return takes the order line from 10 down to 9, and 4 + 6 − 1 = 9 supplied, so
			// the order is Completed with 9 on hand.
			Assert.Equal(9m, lineDR.Quantity);
			Assert.Equal(9m, lineDR.SuppliedQuantity);
			Assert.Equal(enumPurchaseOrderStatus.Completed, new PurchaseOrderDR(order).PurchaseOrderStatus);
			Assert.Equal(9m, Convert.ToDecimal(Common.GetStringFromSql("SELECT OnHand FROM StockBranch WHERE Stock = @p0", stock)));
			// Each note carries one line, so the two counts add up to 2.
			Assert.Equal(2, Payables.GetDeliveryNoteDataSet(notes[0]).Tables["DeliveryNoteLine"].Rows.Count + Payables.GetDeliveryNoteDataSet(notes[1]).Tables["DeliveryNoteLine"].Rows.Count);

			// Invoicing 9 at 3.00 against the order line moves the order to Invoiced.
			int invoiceOid = PostInvoice(supplier, "RCV-INV", DateTime.Today, 9, 3m, lineDR.Oid);
			Assert.Equal(enumPurchaseOrderStatus.Invoiced, new PurchaseOrderDR(Payables.GetPurchaseOrderDataSet(orderOid)).PurchaseOrderStatus);
			// Once its delivery note points to the invoice, deleting the order is refused.
			Common.GetDataTableFromSql("UPDATE DeliveryNote SET PayableInvoice = @p0 WHERE Oid = @p1", invoiceOid, notes[0]);
			Assert.False(Payables.DeletePurchaseOrder(orderOid));
		}
		/// <summary>
		/// Presses the window's Accept button; the window must close, else its status says why.
		/// </summary>
		private static void Accept(BaseForm form)
		{
			form.button_Accept.PerformClick();
			// DoEvents lets the close that the click requests take effect before the window's
			// state is checked.
			Application.DoEvents();
			// A window that stays open leaves its status text, which says why, as the failure
			// message.
			Assert.True(form.IsDisposed || !form.Visible, form.StatusStripText);
		}

		/// <summary>
		/// Types into a look-up as a user does before leaving it.
		/// </summary>
		private static void TypeInto(LookUp lookUp, string text)
		{
			((TextBox)typeof(LookUp).GetField("textEditCode", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(lookUp)).Text = text;
		}

		[Fact]
		public void SupplierBrowseAddsFindsAndEditsSuppliersAndTheLookUpFindsThemByCode()
		{
			PayableAccountBrowse browse = Show(new PayableAccountBrowse());
			browse.HandleAdd();
			// HandleAdd opens the edit as a separate window; Last takes the newest one.
			PayableAccountEdit edit = Application.OpenForms.OfType<PayableAccountEdit>().Last();
			// A supplier with no code or description is refused.
			Assert.False(edit.HandleAccept());
			Enter(edit, "upperCaseEdit_Code", "BRWSUP");
			Enter(edit, "nameEdit_Description", "Browse Supplier");
			Accept(edit);
			browse.upperCaseEdit_Code.Text = "BRWSUP";
			browse.HandleSearch();
			DataTable rows = (DataTable)Find<DataGridView>(browse, "dataGridViewBase1").DataSource;
			Assert.Equal("BRWSUP", rows.Rows.Cast<DataRow>().Single()["Code"]);
			browse.HandleEdit();
			edit = Application.OpenForms.OfType<PayableAccountEdit>().Last();
			Enter(edit, "nameEdit_Description", "Browse Supplier Renamed");
			Accept(edit);
			// Renaming through the browse's edit must update the stored description.
			Assert.Equal("Browse Supplier Renamed", Common.GetStringFromSql("SELECT Description FROM Account WHERE Code = 'BRWSUP'"));
			browse.Close();

			// The look-up is hosted on a plain shown form for the check below.
			Form holder = Show(new Form());
			PayableAccountLookUp lookUp = new PayableAccountLookUp();
			holder.Controls.Add(lookUp);
			TypeInto(lookUp, "BRWS");
			// Typing the partial code BRWS and then leaving must resolve to BRWSUP's Oid.
			lookUp.HandleLeaveWhenTextChanged();
			Assert.Equal(Convert.ToInt32(Common.GetStringFromSql("SELECT Oid FROM Account WHERE Code = 'BRWSUP'")), lookUp.IntValue);
			holder.Close();
		}

		[Fact]
		public void SupplierTypeBrowseAddsATypeTheLookUpFinds()
		{
			PayableAccountTypeBrowse browse = Show(new PayableAccountTypeBrowse());
			browse.HandleAdd();
			PayableAccountTypeEdit edit = Application.OpenForms.OfType<PayableAccountTypeEdit>().Last();
			Enter(edit, "upperCaseEdit_Code", "SUPTYPE");
			Enter(edit, "nameEdit_Description", "Supplier type");
			Accept(edit);
			// A supplier type shares its Oid with its AccountType row, so the join finds it by the
			// AccountType's code.
			int oid = Convert.ToInt32(Common.GetStringFromSql("SELECT PayableAccountType.Oid FROM PayableAccountType INNER JOIN AccountType ON AccountType.Oid = PayableAccountType.Oid WHERE Code = 'SUPTYPE'"));
			Find<UpperCaseEdit>(browse, "upperCaseEdit_Code").Text = "SUPTYPE";
			browse.HandleSearch();
			// Searching by the type's code must find exactly one row.
			Assert.Single(((DataTable)Find<DataGridView>(browse, "dataGridViewBase1").DataSource).Rows);
			browse.Close();
			Form holder = Show(new Form());
			PayableAccountTypeLookUp lookUp = new PayableAccountTypeLookUp();
			holder.Controls.Add(lookUp);
			TypeInto(lookUp, "SUPTYPE");
			lookUp.HandleLeaveWhenTextChanged();
			Assert.Equal(oid, lookUp.IntValue);
			holder.Close();
		}

		[Fact]
		public void PurchaseOrderBrowseAddsAnOrderWithLinesAndFindsItBySupplier()
		{
			int supplier = NewSupplier("POBSUP");
			int stock = NewStock("POBSTK", 7m);
			PurchaseOrderBrowse browse = Show(new PurchaseOrderBrowse());
			browse.HandleAdd();
			PurchaseOrderEdit edit = Application.OpenForms.OfType<PurchaseOrderEdit>().Last();
			Find<PayableAccountLookUp>(edit, "payableAccountLookUp1").IntValue = supplier;
			Find<StockLookUp>(edit, "stockLookUp_Add").IntValue = stock;
			// One at 7: the browse's total (a product with a quotient) comes from the stand-in with
			// PostgreSQL's scale of 28, which a decimal holds only for values under 7.9.
			Find<QuantityEdit>(edit, "quantityEdit_Add").DecimalValue = 1;
			// One at 7.00 gives a total of 7.00.
			Find<System.Windows.Forms.Button>(edit, "button_AddLine").PerformClick();
			Assert.Equal(7m, Find<MoneyEdit>(edit, "moneyEdit_Total").DecimalValue);
			// the new line allocated to a customer: saving moves the allocation out of the grid's filter
			int customer = ReceivableTests.NewAccount(0);
			// The allocation dialog is modal; the button's PerformClick is passed as the action
			// that opens it.
			WhileOpen<PurchaseOrderLineAllocationEdit>(Find<System.Windows.Forms.Button>(edit, "button_AddAllocation").PerformClick, allocation =>
			{
				EnterLookUp(allocation, "receivableAccountLookUp1", customer);
				Enter(allocation, "upperCaseEdit1", "POB-ALLOC");
				Accept(allocation);
			});
			Accept(edit);
			// The allocation must be stored against the order line that holds this stock.
			Assert.Equal(stock.ToString(), Common.GetStringFromSql("SELECT PurchaseOrderLine.Stock FROM PurchaseOrderLineAllocation INNER JOIN PurchaseOrderLine ON PurchaseOrderLine.Oid = PurchaseOrderLineAllocation.PurchaseOrderLine"
				+ " WHERE PurchaseOrderLineAllocation.ReceivableClientOrderNo = 'POB-ALLOC'"));
			Find<PayableAccountLookUp>(browse, "payableAccountLookUp1").IntValue = supplier;
			browse.HandleSearch();
			DataRow row = ((DataTable)Find<DataGridView>(browse, "dataGridViewBase1").DataSource).Rows.Cast<DataRow>().Single();
			Assert.Equal(7m, Convert.ToDecimal(row["TotalExcludingTaxAmount"]));
			// A newly saved order is listed as Open.
			Assert.Equal("Open", row["PurchaseOrderStatusString"]);
			browse.Close();

			Form holder = Show(new Form());
			PurchaseOrderLookUp lookUp = new PurchaseOrderLookUp();
			holder.Controls.Add(lookUp);
			// The look-up resolves the order's code to its Oid.
			TypeInto(lookUp, Convert.ToString(row["Code"]));
			lookUp.HandleLeaveWhenTextChanged();
			Assert.Equal(Convert.ToInt32(row["Oid"]), lookUp.IntValue);
			holder.Close();
		}

		[Fact]
		public void ReceiveGoodsInMakesADeliveryNoteTheDeliveryNoteEditChanges()
		{
			int stock = NewStock("RGISTK", 2m);
			DataSet order = NewPurchaseOrder(NewSupplier("RGISUP"), stock, 40, 2m);
			// A second line of 4 at 2.00 is added and the order saved again, so it has two lines,
			// of 40 and 4.
			PurchaseOrderLineDR secondLine = new PurchaseOrderLineDR(order.Tables["PurchaseOrderLine"].NewRow());
			order.Tables["PurchaseOrderLine"].Rows.Add(secondLine.Row);
			secondLine.Stock = stock;
			secondLine.Price = 2m;
			secondLine.Quantity = 4;
			order = Payables.SetPurchaseOrderDataSet(order);
			int orderOid = new PurchaseOrderDR(order).Oid;
			PayableReceiveGoodsInEdit receive = Show(new PayableReceiveGoodsInEdit());
			receive.purchaseOrderLookUp1.IntValue = orderOid;
			// This private method is invoked through reflection to load the order into the window,
			// as picking the order in the look-up does.
			typeof(PayableReceiveGoodsInEdit).GetMethod("CheckAndSetUpPurchaseOrderDetails", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(receive, null);
			// the second line's quantity typed first: a click brings the focus into the grid on that
			// line's cell, and the key typed begins the edit there
			DataGridViewBase notYet = Find<DataGridViewBase>(receive, "dataGridViewBase_NotYetReceived");
			foreach (int line in new[] { 1, 0 })
			{
				notYet.Focus();
				notYet.CurrentCell = notYet["ReceivedToday", line];
				notYet.BeginEdit(true);
				// Checks that the edit began on the intended row before anything is typed.
				Assert.Equal(line, notYet.CurrentCellAddress.Y);
				notYet.EditingControl.Text = line == 0 ? "40" : "4";
			}
			// EndEdit commits the last cell typed.
			notYet.EndEdit();
			Enter(receive, "upperCaseEdit_SupplierDeliveryNoteNo", "DN-RGI");
			// Accept returns false, yet the delivery note is created, as the checks below show.
			Assert.False(receive.HandleAccept());
			// Closing the window raises no message box.
			Assert.Equal(0, DismissingMessageBoxes(receive.Close));
			order = Payables.GetPurchaseOrderDataSet(orderOid);
			Assert.Equal(enumPurchaseOrderStatus.Completed, new PurchaseOrderDR(order).PurchaseOrderStatus);
			DataRow note = order.Tables["DeliveryNote"].Rows.Cast<DataRow>().Single();
			Assert.Equal("DN-RGI", note["SupplierDeliveryNote"]);
			// Ordered by order line, the note's lines are 40 and 4, and on hand is 44.
			Assert.Equal(new[] { 40m, 4m }, Payables.GetDeliveryNoteDataSet(Convert.ToInt32(note["Oid"])).Tables["DeliveryNoteLine"].Rows.Cast<DataRow>().OrderBy(row => row["PurchaseOrderLine"]).Select(row => Convert.ToDecimal(row["Quantity"])));
			Assert.Equal(44m, Convert.ToDecimal(Common.GetStringFromSql("SELECT OnHand FROM Stock WHERE Oid = @p0", stock)));

			PayableDeliveryNoteEdit noteEdit = new PayableDeliveryNoteEdit();
			// The note row comes from the order's own dataset, so the edit changes that row inside
			// order.
			noteEdit.DataRowPassed = note;
			Show(noteEdit);
			Assert.Equal(2, ((BindingSource)Find<DataGridView>(noteEdit, "dataGridViewBase_DeliveryNoteLines").DataSource).Count);
			Enter(noteEdit, "memoEdit_InternalNotes", "Left at the door");
			Accept(noteEdit);
			// Saving the order writes the internal notes the edit put on its delivery note row.
			Payables.SetPurchaseOrderDataSet(order);
			Assert.Equal("Left at the door", Common.GetStringFromSql("SELECT InternalNotes FROM DeliveryNote WHERE PurchaseOrder = @p0", orderOid));
		}

		/// <summary>
		/// A date range control set to the first to the last day, as a user enters both dates.
		/// </summary>
		private static void EnterRange(Control form, string name, DateTime start, DateTime end)
		{
			// The value is tab-separated: start, end, each in the sortable "s" format, and the
			// range kind. Passing DateTime.MinValue for both dates, as the contract report test
			// does, lets contracts with any effective date through.
			Find<DateRangeEdit>(form, name).XMLValue = start.ToString("s") + "\t" + end.ToString("s") + "\t" + DateRange.enumRange.UseBeginEndDates;
		}

		[Fact]
		public void ContractReportShowsTheSuppliersContractsInTheEffectiveRangeOrSummarised()
		{
			int supplier = NewSupplier("CRPSUP");
			// Two contracts with different effective dates; the range given first covers only
			// CR-NEW.
			Common.GetDataTableFromSql("INSERT INTO PayableContract (PayableAccount, PayableContractType, SupplierContractRef, Price, DiscountPercent, MinimumOrderQuantity, EffectiveDate)"
				+ " VALUES (@p0, 100, 'CR-NEW', 9, 0, 0, @p1), (@p0, 0, 'CR-OLD', 8, 0, 0, @p2)", supplier, new DateTime(2026, 3, 1), new DateTime(2020, 3, 1));
			PayableContractReportEdit form = Show(new PayableContractReportEdit());
			Find<PayableAccountLookUp>(form, "lkupSupplier").IntValue = supplier;
			EnterRange(form, "dateRangeEdit_EffectiveDate", new DateTime(2026, 1, 1), new DateTime(2026, 12, 31));
			DataRow row = Preview(form).Rows.Cast<DataRow>().Single();
			Assert.Equal("CR-NEW", row["SupplierContractRef"]);
			// Type 100 is shown in the report as "Standard Buy".
			Assert.Equal("Standard Buy", row["ContractType"]);
			EnterRange(form, "dateRangeEdit_EffectiveDate", DateTime.MinValue, DateTime.MinValue);
			Enter(form, "swedtSummaryOnly", true);
			// With no range and Summary only ticked, the supplier's two contracts are counted in
			// one row.
			Assert.Equal(2, Convert.ToInt32(Preview(form).Rows.Cast<DataRow>().Single()["Contracts"]));
			form.Close();
		}

		[Fact]
		public void DetailedPaymentsDueShowsWhatIsDueByTheDateAndRefusesAMissingDate()
		{
			int supplier = NewSupplier("DPDSUP");
			// One at 40.00 is owed as -40.
			PostInvoice(supplier, "DPD1", new DateTime(2026, 5, 10), 1, 40m);
			PayableDetailedPaymentsDueReportEdit form = Show(new PayableDetailedPaymentsDueReportEdit());
			form.HandleAccept();
			// Accepting with no due date is refused with this message.
			Assert.Equal("Due date must be entered", form.StatusStripText);
			Enter(form, "dateEdit1", new DateTime(2026, 6, 20));
			// "PI-DPD" matches the reference "PI-DPD1" that PostInvoice gave the invoice.
			Enter(form, "upperCaseEdit1", "PI-DPD");
			DataRow row = Preview(form).Rows.Cast<DataRow>().Single();
			Assert.Equal("DPDSUP", row["AccountCode"]);
			Assert.Equal(-40m, Convert.ToDecimal(row["AmountDue"]));
			// A due date one day earlier leaves the invoice out, so the invoice falls due exactly
			// on the first date entered.
			Enter(form, "dateEdit1", new DateTime(2026, 6, 19));
			Assert.Empty(Preview(form).Rows);
			form.Close();
		}

		[Fact]
		public void InvoiceAnalysisShowsTheSuppliersInvoiceLinesInTheRangeOrTotalled()
		{
			int supplier = NewSupplier("IANSUP");
			// IAN1 is 3 × 5.00 = 15.00 and IAN2 is 1 × 7.00 = 7.00, dated in different months.
			PostInvoice(supplier, "IAN1", new DateTime(2026, 4, 2), 3, 5m);
			PostInvoice(supplier, "IAN2", new DateTime(2026, 2, 2), 1, 7m);
			PayableInvoiceAnalysisReportEdit form = Show(new PayableInvoiceAnalysisReportEdit());
			Find<PayableAccountLookUp>(form, "lkupPayableAccount").IntValue = supplier;
			// A range covering only IAN1's month gives that single line.
			EnterRange(form, "edtInvoiceDateRange", new DateTime(2026, 4, 1), new DateTime(2026, 4, 30));
			DataRow row = Preview(form).Rows.Cast<DataRow>().Single();
			Assert.Equal("IAN1", row["SupplierInvoiceNo"]);
			Assert.Equal(15m, Convert.ToDecimal(row["ExcludingTaxAmount"]));
			// Widening the range, ordering by supplier code and summarising gives one row for
			// IANSUP of 15 + 7 = 22.
			EnterRange(form, "edtInvoiceDateRange", new DateTime(2026, 1, 1), new DateTime(2026, 4, 30));
			Find<BaseCombo>(form, "cmbReportOrder").SelectedValue = PayableInvoiceAnalysisReport.enumReportOrder.SupplierCode;
			Enter(form, "swedtSummaryOnly", true);
			row = Preview(form).Rows.Cast<DataRow>().Single();
			Assert.Equal("IANSUP", row["GroupedBy"]);
			Assert.Equal(22m, Convert.ToDecimal(row["ExcludingTaxAmount"]));
			form.Close();
		}

		[Fact]
		public void ContractVarianceShowsInvoiceLinesCostingMoreThanTheContract()
		{
			int supplier = NewSupplier("VARSUP");
			int stock = NewStock("VARSTK", 10m);
			// The contract price for the stock is 10.00.
			Common.GetDataTableFromSql("INSERT INTO PayableContract (PayableAccount, PayableContractType, Stock, SupplierContractRef, Price, DiscountPercent, MinimumOrderQuantity)"
				+ " VALUES (@p0, 100, @p1, 'VAR', 10, 0, 0)", supplier, stock);
			// VAR1 is 2 at 12.00, which varies from the contract by (12 − 10) × 2 = 4.00; VAR2 is
			// 1 at 9.00.
			PostInvoice(supplier, "VAR1", new DateTime(2026, 4, 2), 2, 12m, 0, stock);
			PostInvoice(supplier, "VAR2", new DateTime(2026, 4, 3), 1, 9m, 0, stock);
			PayableInvoiceContractVarianceReportEdit form = Show(new PayableInvoiceContractVarianceReportEdit());
			Find<PayableAccountLookUp>(form, "lkupPayableAccount").IntValue = supplier;
			DataRow row = Preview(form).Rows.Cast<DataRow>().Single();
			Assert.Equal("VAR1", row["SupplierInvoiceNo"]);
			Assert.Equal(4m, Convert.ToDecimal(row["VarianceAmount"]));
			Assert.Equal("N", row["Qualifies"]);
			// Ticking Qualifies lists VAR2 instead of VAR1.
			Enter(form, "switchEdit_Qualifies", true);
			Assert.Equal("VAR2", Preview(form).Rows.Cast<DataRow>().Single()["SupplierInvoiceNo"]);
			form.Close();
		}

		[Fact]
		public void RebateValidationShowsTheRebateOnTheSuppliersInvoiceLines()
		{
			int supplier = NewSupplier("RBVSUP");
			// A public rebate of 10 percent.
			Common.GetDataTableFromSql("INSERT INTO Rebate (Code, Description, Active, PublicBrowseAndLookup, RebatePercent) VALUES ('RBV', 'Rebate', 1, 1, 10)");
			int invoice = PostInvoice(supplier, "RBV1", new DateTime(2026, 4, 2), 4, 25m);
			PostInvoice(supplier, "RBV2", new DateTime(2026, 4, 2), 1, 25m);
			// Only RBV1's lines get the rebate, so RBV2 does not appear in the report.
			Common.GetDataTableFromSql("UPDATE PayableInvoiceLine SET Rebate = (SELECT Oid FROM Rebate WHERE Code = 'RBV') WHERE PayableInvoice = @p0", invoice);
			PayableRebateValidationReportEdit form = Show(new PayableRebateValidationReportEdit());
			Find<PayableAccountLookUp>(form, "payableAccountLookUp1").IntValue = supplier;
			DataRow row = Preview(form).Rows.Cast<DataRow>().Single();
			Assert.Equal("RBV1", row["SupplierInvoiceNo"]);
			// RBV1 is 4 × 25.00 = 100.00, and 10% of that is 10.00.
			Assert.Equal(10m, Convert.ToDecimal(row["RebateAmount"]));
			// A range over a later month leaves the invoice out.
			EnterRange(form, "DateRangeEdit", new DateTime(2026, 5, 1), new DateTime(2026, 5, 31));
			Assert.Empty(Preview(form).Rows);
			form.Close();
		}

		[Fact]
		public void OutstandingOrderReportsShowTheSuppliersLinesStillToCome()
		{
			int supplier = NewSupplier("OUTSUP");
			int stock = NewStock("OUTSTK", 2m);
			// 5 at 2.00 leaves 10.00 outstanding.
			DataSet order = NewPurchaseOrder(supplier, stock, 5, 2m);
			string code = new PurchaseOrderDR(order).Code;
			PurchaseOrderLinesOutstandingReportEdit lines = Show(new PurchaseOrderLinesOutstandingReportEdit());
			Find<PayableAccountLookUp>(lines, "payableAccountLookUp_Supplier").IntValue = supplier;
			EnterRange(lines, "edtDateRange", DateTime.Today, DateTime.Today);
			DataRow row = Preview(lines).Rows.Cast<DataRow>().Single();
			Assert.Equal(code, row["PurchaseOrderCode"]);
			Assert.Equal(10m, Convert.ToDecimal(row["OutstandingAmount"]));
			// Ticking Ignore pending removes the order's line.
			Enter(lines, "switchEdit_IgnorePending", true);
			Assert.Empty(Preview(lines).Rows);
			lines.Close();

			PurchaseOrderETAReportEdit eta = Show(new PurchaseOrderETAReportEdit());
			Find<PayableAccountLookUp>(eta, "payableAccountLookUp_Supplier").IntValue = supplier;
			// The order line has no expected delivery date, so this report lists its stock.
			Enter(eta, "switchEdit_HasNoExpectedDeliveryDate", true);
			Assert.Equal("OUTSTK", Preview(eta).Rows.Cast<DataRow>().Single()["StockCode"]);
			// An order-date range starting tomorrow leaves out the order made today.
			EnterRange(eta, "dateRangeEdit_OrderDate", DateTime.Today.AddDays(1), DateTime.Today.AddDays(2));
			Assert.Empty(Preview(eta).Rows);
			eta.Close();
		}

		[Fact]
		public void PurchaseOrderReportShowsTheSuppliersOrdersOrTotalsByStatus()
		{
			int supplier = NewSupplier("PORSUP");
			int stock = NewStock("PORSTK", 3m);
			// The two orders are worth 2 × 3.00 = 6.00 and 1 × 3.00 = 3.00, listed in that order.
			NewPurchaseOrder(supplier, stock, 2, 3m);
			NewPurchaseOrder(supplier, stock, 1, 3m);
			PurchaseOrderReportEdit form = Show(new PurchaseOrderReportEdit());
			Find<PayableAccountLookUp>(form, "lkupPayableAccount").IntValue = supplier;
			DataTable rows = Preview(form);
			Assert.Equal(new[] { 6m, 3m }, rows.Rows.Cast<DataRow>().Select(row => Convert.ToDecimal(row["OrderValue"])).ToArray());
			Assert.Equal("Open", rows.Rows[0]["Status"]);
			// Summary only gives one row of 2 orders worth 9.00.
			Enter(form, "swedtSummaryOnly", true);
			DataRow summary = Preview(form).Rows.Cast<DataRow>().Single();
			Assert.Equal(2, Convert.ToInt32(summary["Orders"]));
			Assert.Equal(9m, Convert.ToDecimal(summary["OrderValue"]));
			form.Close();
		}

		[Fact]
		public void PendingCreditShowsGoodsReturnedThatNoCreditHasMatched()
		{
			int supplier = NewSupplier("PCRSUP");
			DataSet order = NewPurchaseOrder(supplier, NewStock("PCRSTK", 4m), 3, 4m);
			PurchaseOrderLineDR lineDR = new PurchaseOrderLineDR(order.Tables["PurchaseOrderLine"].Rows[0]);
			// All 3 are received first, so 2 can be returned against the order.
			lineDR.ReceivedToday = 3;
			Payables.CheckAndCreateDeliveryNoteAndOrGoodsReturnNote(order, ClientApplicationManager.Instance.StaffOid, "DN-PCR", "", "", "", "", enumPurchaseOrderReturnsType.Initial, 0, 1m);
			order = Payables.GetPurchaseOrderDataSet(new PurchaseOrderDR(order).Oid);
			new PurchaseOrderLineDR(order.Tables["PurchaseOrderLine"].Rows[0]).ReturnedToday = 2;
			// Returning 2 at 4.00 under GRA-PCR leaves 8.00 of credit due.
			Payables.CheckAndCreateDeliveryNoteAndOrGoodsReturnNote(order, ClientApplicationManager.Instance.StaffOid, "", "", "GRA-PCR", "Broken", "Courier", enumPurchaseOrderReturnsType.Initial, 0, 1m);
			PurchaseOrderPendingCreditReportEdit form = Show(new PurchaseOrderPendingCreditReportEdit());
			Find<PayableAccountLookUp>(form, "payableAccountLookUp1").IntValue = supplier;
			DataRow row = Preview(form).Rows.Cast<DataRow>().Single();
			Assert.Equal("GRA-PCR", row["SupplierGoodsReturnAuthority"]);
			Assert.Equal(8m, Convert.ToDecimal(row["CreditDue"]));
			// A range ending yesterday leaves out today's return.
			EnterRange(form, "edtDateRange", DateTime.Today.AddDays(-9), DateTime.Today.AddDays(-1));
			Assert.Empty(Preview(form).Rows);
			form.Close();
		}

		[Fact]
		public void SupplierStockEditChangesTheSuppliersCodeForAStockItemAndRefusesOneUnitWithoutTheOther()
		{
			int supplier = NewSupplier("PSTSUP");
			int stock = NewStock("PSTSTK", 1m);
			// The supplier starts with a stock code of OLD-CODE for this item.
			Common.GetDataTableFromSql("INSERT INTO PayableStock (PayableAccount, Stock, SupplierStockCode) VALUES (@p0, @p1, 'OLD-CODE')", supplier, stock);
			PayableAccountEdit edit = new PayableAccountEdit();
			edit.DataSet = Payables.GetPayableAccountDataSet(true, supplier);
			Show(edit);
			// Selecting the first row tells the edit button which supplier stock row to open.
			Find<DataGridView>(edit, "dataGridViewBase_PayableStock").CurrentCell = Find<DataGridView>(edit, "dataGridViewBase_PayableStock").Rows[0].Cells[0];
			string refused = null;
			WhileOpen<PayableStockEdit>(Find<System.Windows.Forms.Button>(edit, "button_EditStock").PerformClick, stockEdit =>
			{
				Enter(stockEdit, "upperCaseEdit1", "NEW-CODE");
				// A buying unit alone is refused; once a selling unit is added the dialog accepts.
				Enter(stockEdit, "integerEdit_BuyingUnit", "12");
				Assert.False(stockEdit.HandleAccept());
				refused = stockEdit.StatusStripText;
				Enter(stockEdit, "integerEdit_SellingUnit", "1");
				Accept(stockEdit);
			});
			Assert.Equal("Selling and Buying Unit must both be entered if either is entered", refused);
			// Saving the supplier writes the supplier stock row edited in the dialog.
			Accept(edit);
			DataRow saved = Common.GetDataTableFromSql("SELECT SupplierStockCode, BuyingUnit, SellingUnit FROM PayableStock WHERE PayableAccount = @p0", supplier).Rows.Cast<DataRow>().Single();
			Assert.Equal("NEW-CODE", saved["SupplierStockCode"]);
			Assert.Equal(12m, Convert.ToDecimal(saved["BuyingUnit"]));
		}

		/// <summary>
		/// Picks the record in the named look-up and writes it to the bound row.
		/// </summary>
		private static void EnterLookUp(Control parent, string name, int oid)
		{
			LookUp lookUp = Find<LookUp>(parent, name);
			// Setting IntValue alone does not reach the row; writing each binding stores it there,
			// and an Oid of 0 clears it.
			lookUp.IntValue = oid;
			foreach (Binding binding in lookUp.DataBindings)
			{
				binding.WriteValue();
			}
		}

		[Fact]
		public void AllocationEditAllocatesAnOrderLineToACustomerAndRefusesBothAnAccountAndASalesOrder()
		{
			DataSet order = NewPurchaseOrder(NewSupplier("ALLSUP"), NewStock("ALLSTK", 5m), 4, 5m);
			// The customer gets a main entity, whose description is joined into the allocation's
			// description further down.
			Common.GetDataTableFromSql("INSERT INTO Entity (Code, Description, Active) VALUES ('ALLENT', 'Allocated Customer', 1)");
			Common.GetDataTableFromSql("INSERT INTO Account (Code, Description, Active, MainEntity) SELECT 'ALLCUS', 'Customer', 1, Oid FROM Entity WHERE Code = 'ALLENT'");
			Common.GetDataTableFromSql("INSERT INTO SalesOrder (Code) VALUES ('SO-ALLOC')");
			int customer = Convert.ToInt32(Common.GetStringFromSql("SELECT Oid FROM Account WHERE Code = 'ALLCUS'"));
			PurchaseOrderEdit edit = new PurchaseOrderEdit();
			edit.DataSet = Payables.GetPurchaseOrderDataSet(new PurchaseOrderDR(order).Oid);
			Show(edit);
			DataGridView lines = Find<DataGridView>(edit, "dataGridViewBase_Lines");
			// The first visible cell is used because DataGridView refuses a current cell in a
			// hidden column.
			lines.CurrentCell = lines.Rows[0].Cells.Cast<DataGridViewCell>().First(cell => cell.Visible);
			string refused = null;
			WhileOpen<PurchaseOrderLineAllocationEdit>(Find<System.Windows.Forms.Button>(edit, "button_AddAllocation").PerformClick, allocation =>
			{
				EnterLookUp(allocation, "receivableAccountLookUp1", customer);
				EnterLookUp(allocation, "salesOrderLookUp_recievablesalesorder", Convert.ToInt32(Common.GetStringFromSql("SELECT Oid FROM SalesOrder WHERE Code = 'SO-ALLOC'")));
				// A customer and a sales order given together are refused; the sales order is then
				// cleared.
				Assert.False(allocation.HandleAccept());
				refused = allocation.StatusStripText;
				EnterLookUp(allocation, "salesOrderLookUp_recievablesalesorder", 0);
				Enter(allocation, "upperCaseEdit1", "CUST-PO");
				Enter(allocation, "quantityEdit1", "3");
				Accept(allocation);
			});
			Assert.Equal("Either enter the Receivable Account to create a new sales order or enter the Sales Order to add to but not both", refused);
			// The allocation's description joins the entity's description and the account's,
			// giving "Allocated Customer Customer".
			Assert.Equal("Allocated Customer Customer", edit.DataSet.Tables["PurchaseOrderLineAllocation"].Select("ReceivableClientOrderNo = 'CUST-PO'").Single()["ReceivableAccountDescription"]);
			Accept(edit);
			// Saving the order stores the allocation: this customer with 3 required.
			DataRow saved = Common.GetDataTableFromSql("SELECT ReceivableAccount, ReceivableQuantityRequired FROM PurchaseOrderLineAllocation WHERE ReceivableClientOrderNo = 'CUST-PO'").Rows.Cast<DataRow>().Single();
			Assert.Equal(customer, Convert.ToInt32(saved["ReceivableAccount"]));
			Assert.Equal(3m, Convert.ToDecimal(saved["ReceivableQuantityRequired"]));
		}

		[Fact]
		public void DeliveryNoteAnalysisShowsTheGoodsReceivedInAndReturnedAsChosen()
		{
			int supplier = NewSupplier("DNASUP");
			DataSet order = NewPurchaseOrder(supplier, NewStock("DNASTK", 6m), 4, 6m);
			new PurchaseOrderLineDR(order.Tables["PurchaseOrderLine"].Rows[0]).ReceivedToday = 4;
			// All 4 received under DN-DNA, then 1 returned under GRA-DNA.
			Payables.CheckAndCreateDeliveryNoteAndOrGoodsReturnNote(order, ClientApplicationManager.Instance.StaffOid, "DN-DNA", "", "", "", "", enumPurchaseOrderReturnsType.Initial, 0, 1m);
			order = Payables.GetPurchaseOrderDataSet(new PurchaseOrderDR(order).Oid);
			new PurchaseOrderLineDR(order.Tables["PurchaseOrderLine"].Rows[0]).ReturnedToday = 1;
			Payables.CheckAndCreateDeliveryNoteAndOrGoodsReturnNote(order, ClientApplicationManager.Instance.StaffOid, "", "", "GRA-DNA", "Wrong", "Courier", enumPurchaseOrderReturnsType.Initial, 0, 1m);
			PayableDeliveryNoteAnalysisEdit form = Show(new PayableDeliveryNoteAnalysisEdit());
			Find<PayableAccountLookUp>(form, "lkupPayableAccount").IntValue = supplier;
			EnterRange(form, "edtDateRange", DateTime.Today, DateTime.Today);
			// 4 × 6.00 = 24.00 received and −1 × 6.00 = −6.00 returned; the amounts are sorted
			// because the report's row order is not relied on.
			Assert.Equal(new[] { 24m, -6m }, Preview(form).Rows.Cast<DataRow>().Select(row => Convert.ToDecimal(row["ExcludingTaxAmount"])).OrderByDescending(amount => amount).ToArray());
			// Ticking Returns leaves only the returned line, which is not invoiced.
			Enter(form, "switchEdit_Returns", true);
			DataRow returned = Preview(form).Rows.Cast<DataRow>().Single();
			Assert.Equal(-1m, Convert.ToDecimal(returned["Quantity"]));
			Assert.Equal("N", returned["Invoiced"]);
			form.Close();
		}

		[Fact]
		public void ConsolidateMovesTheSuppliersTransactionsOntoAnotherAndRefusesTheSameSupplierTwice()
		{
			int gone = NewSupplier("CONSOLD");
			int kept = NewSupplier("CONKEEP");
			PostInvoice(gone, "CON1", DateTime.Today, 1, 30m);
			PayableAccountConsolidateForm form = Show(new PayableAccountConsolidateForm());
			// Picking the same supplier in both look-ups is refused with one message box.
			Find<PayableAccountLookUp>(form, "payableAccountLookUp_Delete").IntValue = kept;
			Find<PayableAccountLookUp>(form, "payableAccountLookUp_Consolidate").IntValue = kept;
			Assert.Equal(1, DismissingMessageBoxes(() => form.HandleAccept()));
			Find<PayableAccountLookUp>(form, "payableAccountLookUp_Delete").IntValue = gone;
			// Consolidating CONSOLD into CONKEEP raises no box.
			Assert.Equal(0, DismissingMessageBoxes(() => form.HandleAccept()));
			form.Close();
			// The consolidated supplier's account is gone, and its invoice and its -30 have moved
			// to the kept supplier.
			Assert.Equal("0", Common.GetStringFromSql("SELECT COUNT(*) FROM Account WHERE Oid = @p0", gone));
			Assert.Equal("CON1", Common.GetStringFromSql("SELECT SupplierInvoiceNo FROM PayableInvoice WHERE PayableAccount = @p0", kept));
			Assert.Equal(-30m, Convert.ToDecimal(Common.GetStringFromSql("SELECT SUM(Amount) FROM AccountTransaction WHERE Account = @p0", kept)));
		}

		[Fact]
		public void ContractExportWritesTheSuppliersContractsOrTheNationalDiscountGroupsAndRefusesAnotherExtension()
		{
			int supplier = NewSupplier("EXPSUP");
			Common.GetDataTableFromSql("INSERT INTO PayableContract (PayableAccount, PayableContractType, SupplierContractRef, Price, DiscountPercent, MinimumOrderQuantity, EffectiveDate)"
				+ " VALUES (@p0, 100, 'EXP-REF', 4.5, 0, 0, @p1)", supplier, new DateTime(2026, 2, 1));
			string file = Path.Combine(Path.GetTempPath(), "payable-export-" + Guid.NewGuid().ToString("N") + ".csv");
			PayableContractExportForm form = Show(new PayableContractExportForm());
			// A .txt name is refused with this message even before a supplier is chosen.
			Enter(form, "pathFilenameEdit_ExportCsv", Path.ChangeExtension(file, ".txt"));
			form.HandleAccept();
			Assert.Equal("Only CSV file extensions are supported.", form.StatusStripText);
			Find<PayableAccountLookUp>(form, "payableAccountLookUp1").IntValue = supplier;
			Enter(form, "pathFilenameEdit_ExportCsv", file);
			form.HandleAccept();
			// The header plus one line for EXP-REF; the effective date is written day first with
			// two-digit day and month.
			string[] lines = File.ReadAllLines(file);
			Assert.Equal(2, lines.Length);
			Assert.StartsWith("EXPSUP,StandardBuy,EXP-REF,", lines[1]);
			Assert.Contains("01/02/2026", lines[1]);

			// The national supplier and discount group rows live behind a second factory,
			// GarleRixFactory.
			CommonService national = ClientApplicationManager.Instance.GarleRixFactory.GetCommonService();
			national.GetDataTableFromSql("INSERT INTO NationalSupplier (Code, Name, StockCodeSuffix, TopIndicator, Active) VALUES ('EXPNAT', 'Export national', 'ZQX', 0, 1)");
			national.GetDataTableFromSql("INSERT INTO GarleRixDiscountGroup (Code, Description, Items, EnteredDateTime) VALUES ('ZQX-1', 'National group', 7, @p0)", new DateTime(2026, 3, 4));
			// Linking the supplier to the national supplier is what lets the TALDAZA export find
			// its groups.
			Common.GetDataTableFromSql("UPDATE PayableAccount SET NationalSupplier = @p0 WHERE Oid = @p1", Convert.ToInt32(national.GetStringFromSql("SELECT Oid FROM NationalSupplier WHERE Code = 'EXPNAT'")), supplier);
			Find<TabControl>(form, "tabControl1").SelectedTab = Find<TabPage>(form, "tabPage_TALDAZA");
			Find<Control>(form, "upperCaseEdit_DiscountGroupStartsWith").Focus();
			// Only groups whose code starts with ZQX are exported.
			Enter(form, "upperCaseEdit_DiscountGroupStartsWith", "ZQX");
			form.HandleAccept();
			Assert.Equal("Saved contract details to [" + file + "]", form.StatusStripText);
			lines = File.ReadAllLines(file);
			Assert.Equal(2, lines.Length);
			// The group ZQX-1, with its 7 items, is written as a single line after the header.
			Assert.StartsWith("EXPNAT,ZQX,Top,EXPSUP,Standard,TALDAZA,,0,7,", lines[1]);
			form.Close();
			// The file is deleted once its contents have been checked.
			File.Delete(file);
		}

		[Fact]
		public void InvoiceViewShowsThePostedInvoiceItsLinesAndAnalysisAndRefusesAJournalNotPosted()
		{
			int supplier = NewSupplier("VIEWSUP");
			// 3 at 10.00 gives 30.00.
			int invoice = PostInvoice(supplier, "VIEW1", new DateTime(2026, 4, 8), 3, 10m);
			PayableInvoiceView view = new PayableInvoiceView();
			view.PayableInvoiceOid = invoice;
			Show(view);
			Assert.Equal(supplier, Find<PayableAccountLookUp>(view, "payableAccountLookUp1").IntValue);
			Assert.Equal("VIEW1", Find<Control>(view, "upperCaseEdit_SupplierInvoiceNo").Text);
			// The header shows the invoice total as -30, while its line shows 30 excluding tax and
			// it has one analysis row.
			Assert.Equal(-30m, Find<MoneyEdit>(view, "moneyEdit1").DecimalValue);
			Assert.Equal(30m, Convert.ToDecimal(((DataTable)Find<DataGridView>(view, "dataGridViewBase_Lines").DataSource).Rows.Cast<DataRow>().Single()["ExcludingTaxAmount"]));
			Assert.Single(((DataTable)Find<DataGridView>(view, "dataGridViewBase_Analysis").DataSource).Rows);
			Find<System.Windows.Forms.Button>(view, "button_ViewJournal").PerformClick();
			// The journal cannot be viewed because the invoice has not been posted to the general
			// ledger.
			Assert.Equal("Payable invoice has not been posted to the GL", view.StatusStripText);
			view.Close();
		}

		/// <summary>
		/// Runs the action, answering each message box it opens with the button given.
		/// </summary>
		internal static void Answering(string answer, Action action)
		{
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				// ToList takes a snapshot because pressing a button closes the box while the loop
				// is running.
				foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
				{
					// AllControls looks through nested controls as well, so a button inside a
					// panel is still found; ampersands are stripped so "&Yes" matches "Yes".
					AdminTests.AllControls(box).OfType<System.Windows.Forms.Button>().First(b => b.Text.Replace("&", "") == answer).PerformClick();
				}
			};
			timer.Start();
			try
			{
				action();
			}
			finally
			{
				timer.Stop();
			}
		}

		/// <summary>
		/// A supplier set up to be paid by direct credit (its entity, bank account and an account type
		/// with a cash payment type), owed 120 on an invoice of the payables month; gives the
		/// manage payments window searched for it by the invoice's due date.
		/// </summary>
		private static PayableManagePaymentsForm SupplierToPay(string code, out int supplier)
		{
			supplier = NewSupplier(code);
			int exempt = Convert.ToInt32(Common.GetStringFromSql("SELECT Oid FROM V7Tax WHERE Code = 'EX'"));
			// A transaction type coded like the supplier, exempt from tax, that becomes the
			// account type's default cash payment type.
			Common.GetDataTableFromSql("INSERT INTO AccountTransactionType (Code, Description, Active, Ledger, Analysis, AllocationType, Tax) VALUES (@p0, 'Payment', 1, 0, 400, 0, @p1)", code, exempt);
			Common.GetDataTableFromSql("INSERT INTO AccountType (Code, Description, Active, DefaultCashPaymentAccountTransactionType) SELECT @p0, 'Paid suppliers', 1, Oid FROM AccountTransactionType WHERE Code = @p0", code);
			int accountType = Convert.ToInt32(Common.GetStringFromSql("SELECT Oid FROM AccountType WHERE Code = @p0", code));
			// The supplier type row shares its Oid with the account type.
			Common.GetDataTableFromSql("INSERT INTO PayableAccountType (Oid) VALUES (@p0)", accountType);
			Common.GetDataTableFromSql("INSERT INTO Entity (Code, Description, Active) VALUES (@p0, 'Paid Supplier', 1)", code);
			int entity = Convert.ToInt32(Common.GetStringFromSql("SELECT Oid FROM Entity WHERE Code = @p0", code));
			Common.GetDataTableFromSql("INSERT INTO BankAccount (Entity, AccountName, AccountNo) VALUES (@p0, 'Paid Supplier', '12-3456-7890123-00')", entity);
			// MAX(Oid) picks the bank account just inserted for the supplier's entity.
			Common.GetDataTableFromSql("UPDATE Account SET AccountType = @p0, MainEntity = @p1, DirectCreditBankReference = 'OUR ACCT', DirectCreditBankAccount = (SELECT MAX(Oid) FROM BankAccount) WHERE Oid = @p2",
				accountType, entity, supplier);
			// Five days before the payables month-end, 2 at 60.00 posts 120.00 owed.
			DateTime invoiceDate = Payables.GetPayableManagerDR().MonthEndingDate.AddDays(-5);
			PostInvoice(supplier, code + "-1", invoiceDate, 2, 60m);
			PayableManagePaymentsForm form = Show(new PayableManagePaymentsForm());
			// The due date is the 20th of the month after the invoice; for example, an invoice in
			// the third month gives the 20th of the fourth.
			Enter(form, "dateEdit_Due", new DateTime(invoiceDate.Year, invoiceDate.Month, 20).AddMonths(1));
			Find<PayableAccountTypeLookUp>(form, "payableAccountTypeLookUp1").IntValue = accountType;
			Find<PayableAccountLookUp>(form, "payableAccountLookUp1").IntValue = supplier;
			// The returned form has already been searched for the supplier, which is the state
			// both payment tests start from.
			Find<System.Windows.Forms.Button>(form, "button_SearchAccounts").PerformClick();
			return form;
		}

		[Fact]
		public void ManagePaymentsFindsWhatIsDueAndPaysTheApprovedSupplierByDirectCredit()
		{
			int supplier;
			PayableManagePaymentsForm form = SupplierToPay("MPYSUP", out supplier);
			Assert.Equal("Found 1 accounts to pay", form.StatusStripText);
			// The single supplier found owes -120 in total.
			Assert.Equal(-120m, Find<MoneyEdit>(form, "moneyEdit_Total").DecimalValue);
			Find<System.Windows.Forms.Button>(form, "button_PayListedAccounts").PerformClick();
			// Paying is refused until Approved is ticked.
			Assert.Equal("You must tick the Approved button to choose the Approved for Payment accounts", form.StatusStripText);

			Find<System.Windows.Forms.Button>(form, "button_ManageAccount").PerformClick();
			PayableManagePaymentsViewTransactionsForm view = ScreenDriver.Opened<PayableManagePaymentsViewTransactionsForm>();
			// Approving the supplier in its transactions window stores -120 as its approved
			// payment amount.
			Find<System.Windows.Forms.Button>(view, "button_Approve").PerformClick();
			Accept(view);
			Assert.Equal(-120m, Convert.ToDecimal(Common.GetStringFromSql("SELECT ApprovedPaymentAmount FROM Account WHERE Oid = @p0", supplier)));
			Enter(form, "switchEdit_Approved", true);
			Find<System.Windows.Forms.Button>(form, "button_SearchAccounts").PerformClick();
			Assert.Equal("Found 1 accounts to pay", form.StatusStripText);
			Assert.Equal(-120m, Find<MoneyEdit>(form, "moneyEdit_Approved").DecimalValue);

			string bank = Common.GetStringFromSql("SELECT CashBookBankAccount FROM PayableManager");
			try
			{
				// Payment needs a cash book bank; the bank coded MAIN is set for the duration and
				// restored in finally.
				Common.GetDataTableFromSql("UPDATE PayableManager SET CashBookBankAccount = (SELECT Oid FROM CashBookBankAccount WHERE Code = 'MAIN')");
				// Answering presses Yes on each message box the payment run shows.
				Answering("Yes", Find<System.Windows.Forms.Button>(form, "button_PayListedAccounts").PerformClick);
			}
			finally
			{
				Common.GetDataTableFromSql("UPDATE PayableManager SET CashBookBankAccount = @p0", bank.Length == 0 ? (object)null : Convert.ToInt32(bank));
			}
			// The status is read only while the form is still open, for the failure message.
			Assert.True(form.IsDisposed, form.IsDisposed ? "" : form.StatusStripText);
			// Formatting with "0" makes the zero match whatever scale the sum has.
			Assert.Equal("0", Convert.ToDecimal(Common.GetStringFromSql("SELECT SUM(UnallocatedAmount) FROM AccountTransaction WHERE Account = @p0", supplier)).ToString("0"));
			Assert.Equal(0m, Convert.ToDecimal(Common.GetStringFromSql("SELECT ApprovedPaymentAmount FROM Account WHERE Oid = @p0", supplier)));
			// The payment run records a communication naming the paid invoice.
			Assert.Contains("MPYSUP-1", Common.GetStringFromSql("SELECT BodyNotes FROM Communication WHERE Account = @p0", supplier));
		}

		[Fact]
		public void PromptPaymentDiscountCreditsTheSupplierTheDiscountOnTheMonthsInvoicesOnce()
		{
			int supplier;
			PayableManagePaymentsForm payments = SupplierToPay("PPDSUP", out supplier);
			Find<System.Windows.Forms.Button>(payments, "button_ManageAccount").PerformClick();
			PayableManagePaymentsViewTransactionsForm view = ScreenDriver.Opened<PayableManagePaymentsViewTransactionsForm>();
			Find<System.Windows.Forms.Button>(view, "button_PromptPaymentDiscount").PerformClick();
			// Pressing the button with no percent entered is refused with this message.
			Assert.Equal("Enter the prompt payment discount percent", view.StatusStripText);
			Find<PercentEdit>(view, "percentEdit_PromptPaymentDiscount").DecimalValue = 2.5m;
			Find<System.Windows.Forms.Button>(view, "button_PromptPaymentDiscount").PerformClick();
			PayablePromptPaymentDiscountForm form = ScreenDriver.Opened<PayablePromptPaymentDiscountForm>();
			// 2.5% of 120.00 is 3.00.
			Assert.Equal(3m, Find<MoneyEdit>(form, "moneyEdit_PromptPaymentAmount").DecimalValue);
			// The local Accept would fail here, because it asserts the window closes, and this
			// window must stay open.
			ScreenDriver.Accept(form);
			Assert.Equal("The general ledger account for the prompt payment discount must be entered", form.StatusStripText);
			Find<GeneralLedgerAccountLookUp>(form, "generalLedgerAccountLookUp1").IntValue = Convert.ToInt32(Common.GetStringFromSql("SELECT Oid FROM GeneralLedgerAccount WHERE Code = '1000'"));
			Accept(form);
			// With the general ledger account chosen, the 3.00 is posted as a transaction for the
			// supplier.
			Assert.StartsWith("Prompt payment discount of 3.00 created", view.StatusStripText);
			Assert.Equal(3m, Convert.ToDecimal(Common.GetStringFromSql("SELECT Amount FROM AccountTransaction WHERE Account = @p0 AND Analysis = 200", supplier)));

			Find<System.Windows.Forms.Button>(view, "button_PromptPaymentDiscount").PerformClick();
			form = ScreenDriver.Opened<PayablePromptPaymentDiscountForm>();
			// A second attempt for the same range is refused and its accept button disabled, so
			// the discount is given only once.
			Assert.Equal("There is already a Prompt Payment transaction for 3.00 in this date range", form.StatusStripText);
			Assert.False(form.button_Accept.Enabled);
			// The windows are disposed directly because they were never accepted.
			form.Dispose();
			view.Dispose();
			payments.Close();
		}
	}
}
