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
		private static int PostInvoice(int supplier, string invoiceNo, DateTime date, decimal quantity, decimal price)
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
	}
}
