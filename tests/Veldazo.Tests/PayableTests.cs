using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Veldazo.Tests
{
	[Collection("Database")]
	public class PayableTests
	{
		private static PayableService Payables { get { return ClientApplicationManager.Instance.Factory.GetPayableService(); } }
		private static CommonService Common { get { return ClientApplicationManager.Instance.Factory.GetCommonService(); } }

		private static T Find<T>(Control parent, string name) where T : Control
		{
			return (T)parent.Controls.Find(name, true).Single();
		}

		private static void Enter(Control parent, string name, object value)
		{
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
			foreach (Binding binding in control.DataBindings)
			{
				binding.WriteValue();
			}
		}

		private static T Show<T>(T form) where T : Form
		{
			form.Show();
			Application.DoEvents();
			return form;
		}

		/// <summary>
		/// Accepts a report screen and reads the rows of the preview it opened.
		/// </summary>
		private static DataTable Preview(BaseForm report)
		{
			report.HandleAccept();
			Form preview = Application.OpenForms.Cast<Form>().Last(form => form.Name == "XtraReportPreview");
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
			int count = 0;
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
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
				timer.Stop();
			}
			return count;
		}

		private static int NewSupplier(string code)
		{
			DataSet dataSet = Payables.GetNewPayableAccountDataSet();
			dataSet.Tables["Account"].Rows[0]["Code"] = code;
			dataSet.Tables["Account"].Rows[0]["Description"] = "Supplier " + code;
			dataSet = Payables.SetPayableAccountDataSet(dataSet);
			return Convert.ToInt32(dataSet.Tables["Account"].Rows[0]["Oid"]);
		}

		private static int TransactionType(enumAccountTransactionAnalysis analysis)
		{
			string oid = Common.GetStringFromSql("SELECT Oid FROM AccountTransactionType WHERE Analysis = @p0 AND Active = 1", (int)analysis);
			if (oid.Length > 0)
			{
				return Convert.ToInt32(oid);
			}
			Common.GetDataTableFromSql("INSERT INTO AccountTransactionType (Code, Description, Active, Ledger, Analysis, AllocationType) VALUES (@p0, @p0, 1, 0, @p1, 0)",
				"T" + (int)analysis, (int)analysis);
			return TransactionType(analysis);
		}

		private static int NewStock(string code, decimal cost)
		{
			Common.GetDataTableFromSql("INSERT INTO Stock (Code, FullDescription, StockControl, StandardCostPrice) VALUES (@p0, @p1, 0, @p2)", code, "Stock " + code, cost);
			return Convert.ToInt32(Common.GetStringFromSql("SELECT Oid FROM Stock WHERE Code = @p0", code));
		}

		/// <summary>
		/// Posts a supplier invoice of one line through the service's invoice posting.
		/// </summary>
		private static int PostInvoice(int supplier, string invoiceNo, DateTime date, decimal quantity, decimal price, int purchaseOrderLine = 0)
		{
			TransactionType(enumAccountTransactionAnalysis.Credit);
			TransactionType(enumAccountTransactionAnalysis.Debit);
			DataSet dataSet = new DataSet();
			DataTable invoice = new DataTable("PayableInvoice");
			VeldazoDR.AddColumnsToTable(invoice, PayableInvoiceDR.DBColumnDefinitions);
			dataSet.Tables.Add(invoice);
			PayableInvoiceDR invoiceDR = new PayableInvoiceDR(invoice.NewRow());
			invoice.Rows.Add(invoiceDR.Row);
			invoiceDR.PayableAccount = supplier;
			invoiceDR.InvoiceDate = date;
			invoiceDR.SupplierInvoiceNo = invoiceNo;
			DataTable lines = new DataTable("PayableInvoiceLine");
			PayableInvoiceLineDR.AddNonDBColumnsToTable(lines);
			dataSet.Tables.Add(lines);
			PayableInvoiceLineDR lineDR = new PayableInvoiceLineDR(lines.NewRow());
			lines.Rows.Add(lineDR.Row);
			lineDR.Description = "Goods";
			lineDR.PurchaseOrderLine = purchaseOrderLine;
			lineDR.GeneralLedgerAccount = 1;
			lineDR.Price = price;
			lineDR.Quantity = quantity;
			dataSet = Payables.SetPayableInvoiceDataSet(ClientApplicationManager.Instance.StaffOid, dataSet, null, 1m, false, invoiceNo, "PI-" + invoiceNo, "", DateTime.MinValue, 0m, "");
			return new PayableInvoiceDR(dataSet.Tables["PayableInvoice"].Rows[0]).Oid;
		}

		[Fact]
		public void CloseMonthMovesThePayableMonthEndOnAndRefusesToPassTheReceivableMonth()
		{
			DateTime payableMonthEnd = Payables.GetPayableManagerDR().MonthEndingDate;
			string receivableMonthEnd = Common.GetStringFromSql("SELECT MonthEndingDate FROM ReceivableManager");
			DateTime start = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(-3).AddDays(-1);
			try
			{
				Common.GetDataTableFromSql("UPDATE PayableManager SET MonthEndingDate = @p0", start);
				Common.GetDataTableFromSql("UPDATE ReceivableManager SET MonthEndingDate = @p0", start);
				PayableCloseMonthForm form = Show(new PayableCloseMonthForm());
				Assert.Equal(1, DismissingMessageBoxes(() => form.HandleAccept()));
				Assert.Equal(start, Payables.GetPayableManagerDR().MonthEndingDate);
				form.Close();

				Common.GetDataTableFromSql("UPDATE ReceivableManager SET MonthEndingDate = @p0", start.AddMonths(2));
				form = Show(new PayableCloseMonthForm());
				Assert.Equal(0, DismissingMessageBoxes(() => form.HandleAccept()));
				DateTime closed = Payables.GetPayableManagerDR().MonthEndingDate;
				Assert.Equal(new DateTime(start.Year, start.Month, 1).AddMonths(2).AddDays(-1), closed);
				Assert.Equal(closed, Find<DateEdit>(form, "dateEdit1").DateTimeValue);
				form.Close();
			}
			finally
			{
				Common.GetDataTableFromSql("UPDATE PayableManager SET MonthEndingDate = @p0", payableMonthEnd);
				Common.GetDataTableFromSql("UPDATE ReceivableManager SET MonthEndingDate = @p0", receivableMonthEnd.Length == 0 ? (object)null : Convert.ToDateTime(receivableMonthEnd));
			}
		}

		[Fact]
		public void TrialBalanceAndUnallocatedInvoicesShowTheSupplierInvoicesPosted()
		{
			int supplier = NewSupplier("TBSUP");
			DateTime monthEnd = Payables.GetPayableManagerDR().MonthEndingDate;
			PostInvoice(supplier, "TB1", monthEnd.AddDays(-3), 2, 50m);
			PayableAccountTrialBalanceReportEdit trialBalance = Show(new PayableAccountTrialBalanceReportEdit());
			trialBalance.edtMonthEnd.DateTimeValue = monthEnd;
			DataRow row = Preview(trialBalance).Select("AccountCode = 'TBSUP'").Single();
			Assert.Equal(-100m, Convert.ToDecimal(row["Balance"]));
			Assert.Equal(-100m, Convert.ToDecimal(row["CurrentMonth"]));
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
			string file = Path.Combine(Path.GetTempPath(), "payable-contracts-" + Guid.NewGuid().ToString("N") + ".csv");
			File.WriteAllText(file, "SupplierCode,ContractType,SupplierContractRef,Price,DiscountPercent,EffectiveDate,ExpiryDate\r\n"
				+ "CONSUP,StandardBuy,REF1,12.50,0,01/01/2020,\r\nCONSUP,Specific,REF2,0,10,,\r\nNOSUCH,Specific,REF3,1,0,,\r\n");
			PayableContractLoadFileForm form = Show(new PayableContractLoadFileForm());
			Enter(form, "pathFilenameEdit1", file);
			form.HandleAccept();
			form.Close();
			File.Delete(file);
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
			Assert.False(edit.HandleAccept());
			Enter(edit, "upperCaseEdit_Code", "REB5");
			Enter(edit, "nameEdit_Description", "Five percent");
			Enter(edit, "percentEdit_RebatePercent", "5");
			Assert.True(edit.HandleAccept());
			Assert.Equal("5.0000", Convert.ToDecimal(Common.GetStringFromSql("SELECT RebatePercent FROM Rebate WHERE Code = 'REB5'")).ToString("0.0000"));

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
			Common.GetDataTableFromSql("INSERT INTO PayableContract (PayableAccount, PayableContractType, Stock, SupplierContractRef, Price, DiscountPercent, MinimumOrderQuantity, Branch)"
				+ " VALUES (@p0, 100, @p1, 'STD', 18, 10, 0, @p2), (@p0, 0, @p1, 'SPEC', 15, 0, 0, NULL), (@p0, 100, @p1, 'OLD', 5, 0, 0, NULL)", supplier, stock, branch2);
			Common.GetDataTableFromSql("UPDATE PayableContract SET ExpiryDate = @p0 WHERE SupplierContractRef = 'OLD'", DateTime.Today.AddDays(-1));
			PayableContractSelectionForm form = new PayableContractSelectionForm();
			form.StockOid = stock;
			form.BranchOid = ClientApplicationManager.Instance.StaffBranchOid;
			Show(form);
			DataGridView grid = Find<DataGridView>(form, "dataGridViewBase_PayableContract");
			Assert.Equal(new[] { "SPEC" }, grid.Rows.Cast<DataGridViewRow>().Select(row => ((DataRowView)row.DataBoundItem)["SupplierContractRef"]).ToArray());
			Find<BaseCombo>(form, "baseCombo_ContractType").SelectedValue = enumPayableContractTypeSelection.All;
			DataRowView standard = grid.Rows.Cast<DataGridViewRow>().Select(row => (DataRowView)row.DataBoundItem).Single(row => (string)row["SupplierContractRef"] == "STD");
			Assert.Equal(16.2m, Convert.ToDecimal(standard["NettPrice"]));
			grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(row => ((DataRowView)row.DataBoundItem) == standard).Cells[0];
			Assert.False(form.HandleAccept());
			form.Close();
		}

		[Fact]
		public void RebateBrowseFindsRebatesByCodeAndKeyword()
		{
			Common.GetDataTableFromSql("INSERT INTO Rebate (Code, Description, Active, PublicBrowseAndLookup, RebatePercent) VALUES ('RBBROWSE', 'Volume bonus', 1, 0, 2)");
			PayableRebateBrowse browse = Show(new PayableRebateBrowse());
			browse.upperCaseEdit_Code.Text = "RBBRO";
			browse.HandleSearch();
			DataTable rows = (DataTable)Find<DataGridView>(browse, "dataGridViewBase1").DataSource;
			Assert.Equal("RBBROWSE", rows.Rows.Cast<DataRow>().Single()["Code"]);
			browse.upperCaseEdit_Code.Text = "";
			browse.upperCaseEdit_Keywords.Text = "VOLUME";
			browse.switchEdit_Public.Checked = true;
			browse.HandleSearch();
			Assert.Empty(((DataTable)Find<DataGridView>(browse, "dataGridViewBase1").DataSource).Rows);
			browse.Close();
		}

		private static DataSet NewPurchaseOrder(int supplier, int stock, decimal quantity, decimal price)
		{
			DataSet order = Payables.GetNewPurchaseOrderDataSet();
			new PurchaseOrderDR(order).PayableAccount = supplier;
			DataTable lines = order.Tables["PurchaseOrderLine"];
			PurchaseOrderLineDR lineDR = new PurchaseOrderLineDR(lines.NewRow());
			lineDR.Row["Oid"] = -1;
			lines.Rows.Add(lineDR.Row);
			lineDR.Stock = stock;
			lineDR.Price = price;
			lineDR.Quantity = quantity;
			DataTable allocations = order.Tables["PurchaseOrderLineAllocation"];
			PurchaseOrderLineAllocationDR allocationDR = new PurchaseOrderLineAllocationDR(allocations.NewRow());
			allocations.Rows.Add(allocationDR.Row);
			allocationDR.PurchaseOrderLine = -1;
			allocationDR.ReceivableQuantityRequired = quantity;
			return Payables.SetPurchaseOrderDataSet(order);
		}

		[Fact]
		public void PurchaseOrderSavesLinesAndAllocationsAndRefusesAnOrderWithoutSupplier()
		{
			DataSet refused = Payables.GetNewPurchaseOrderDataSet();
			Assert.Equal("The supplier (payable account) must be entered", Assert.Throws<Exception>(() => Payables.SetPurchaseOrderDataSet(refused)).Message);
			DataSet order = NewPurchaseOrder(NewSupplier("POSUP"), NewStock("POSTK", 4m), 6, 4m);
			PurchaseOrderDR orderDR = new PurchaseOrderDR(order);
			Assert.Equal(orderDR.Oid.ToString(), orderDR.Code);
			PurchaseOrderLineDR lineDR = new PurchaseOrderLineDR(order.Tables["PurchaseOrderLine"].Rows[0]);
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
			Assert.Contains("Delivery Note", Assert.Throws<Exception>(() =>
			{
				lineDR.ReceivedToday = 4;
				Payables.CheckAndCreateDeliveryNoteAndOrGoodsReturnNote(order, ClientApplicationManager.Instance.StaffOid, "", "", "", "", "", enumPurchaseOrderReturnsType.Initial, 0, 1m);
			}).Message);
			System.Collections.Generic.List<int> notes = Payables.CheckAndCreateDeliveryNoteAndOrGoodsReturnNote(order, ClientApplicationManager.Instance.StaffOid, "DN77", "", "", "", "", enumPurchaseOrderReturnsType.Initial, 0, 1m);
			Assert.NotEqual(0, notes[0]);
			Assert.Equal(0, notes[1]);
			order = Payables.GetPurchaseOrderDataSet(orderOid);
			Assert.Equal(enumPurchaseOrderStatus.ReceivedandStocked, new PurchaseOrderDR(order).PurchaseOrderStatus);
			Assert.Equal(6m, new PurchaseOrderLineDR(order.Tables["PurchaseOrderLine"].Rows[0]).NotYetSuppliedQuantity);

			lineDR = new PurchaseOrderLineDR(order.Tables["PurchaseOrderLine"].Rows[0]);
			lineDR.ReceivedToday = 6;
			lineDR.ReturnedToday = 1;
			notes = Payables.CheckAndCreateDeliveryNoteAndOrGoodsReturnNote(order, ClientApplicationManager.Instance.StaffOid, "DN78", "", "GRA1", "Damaged", "Courier", enumPurchaseOrderReturnsType.FinalConsumption, 0, 1m);
			Assert.Equal(-1m, Convert.ToDecimal(Common.GetStringFromSql("SELECT Quantity FROM DeliveryNoteLine WHERE DeliveryNote = @p0", notes[1])));
			order = Payables.GetPurchaseOrderDataSet(orderOid);
			lineDR = new PurchaseOrderLineDR(order.Tables["PurchaseOrderLine"].Rows[0]);
			Assert.Equal(9m, lineDR.Quantity);
			Assert.Equal(9m, lineDR.SuppliedQuantity);
			Assert.Equal(enumPurchaseOrderStatus.Completed, new PurchaseOrderDR(order).PurchaseOrderStatus);
			Assert.Equal(9m, Convert.ToDecimal(Common.GetStringFromSql("SELECT OnHand FROM StockBranch WHERE Stock = @p0", stock)));
			Assert.Equal(2, Payables.GetDeliveryNoteDataSet(notes[0]).Tables["DeliveryNoteLine"].Rows.Count + Payables.GetDeliveryNoteDataSet(notes[1]).Tables["DeliveryNoteLine"].Rows.Count);

			int invoiceOid = PostInvoice(supplier, "RCV-INV", DateTime.Today, 9, 3m, lineDR.Oid);
			Assert.Equal(enumPurchaseOrderStatus.Invoiced, new PurchaseOrderDR(Payables.GetPurchaseOrderDataSet(orderOid)).PurchaseOrderStatus);
			Common.GetDataTableFromSql("UPDATE DeliveryNote SET PayableInvoice = @p0 WHERE Oid = @p1", invoiceOid, notes[0]);
			Assert.False(Payables.DeletePurchaseOrder(orderOid));
		}
	}
}
