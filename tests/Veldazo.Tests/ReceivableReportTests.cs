/*
 * Drives each Receivable report screen the way a user would, then checks the rows its preview
 * shows. Helpers insert accounts, stock, invoices, sales orders and code-table rows straight into
 * the database with parameterised SQL. Each control is found by name and set, and Run presses
 * Accept and reads the DataTable bound to the preview's grid. Every fact makes its own rows under
 * codes that Code keeps distinct, then narrows the report to them by account, region, group or
 * branch. That way, rows other facts leave in the shared database do not change the counts or sums
 * asserted.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Veldazo.Tests
{
	/// <summary>
	/// The Receivable module's report screens: each one's controls set as a user sets them, Accept
	/// runs the report, and its preview shows the rows entered, filtered as chosen.
	/// </summary>
	[Collection("Database")]
	public class ReceivableReportTests
	{
		/// <summary>
		/// Shared by every Code call in this class and only ever incremented, so two calls in the
		/// same millisecond still give different codes.
		/// </summary>
		private static int counter;

		private static string Code(string prefix)
		{
			// The prefix, then the counter, then minutes, seconds and milliseconds of the clock.
			// For example, the third call of Code("INV") at 04 minutes 09.123 seconds gives
			// "INV30409123". Because the prefix comes first, prefix filters such as "Item ST"
			// still match.
			return prefix + (++counter) + DateTime.Now.ToString("mmssfff");
		}

		private static int Oid(string sql, params object[] values)
		{
			// The scalar's text is converted to an int. Every caller looks an Oid up by a code
			// that was made unique just before.
			return Convert.ToInt32(AdminTests.Scalar(sql, values));
		}

		private static void Sql(string sql, params object[] values)
		{
			// The returned table is thrown away, because this is used only for INSERT and UPDATE
			// statements.
			AdminTests.Common.GetDataTableFromSql(sql, values);
		}

		private static string AccountCode(int account)
		{
			// Reports show account codes rather than Oids, so assertions compare a row's
			// AccountCode with this.
			return AdminTests.Scalar("SELECT Code FROM Account WHERE Oid = @p0", account);
		}

		/// <summary>
		/// A new row of a code table (Region, Industry, StockGroup …) under a fresh code.
		/// </summary>
		private static int NewCode(string table, out string code)
		{
			// The prefix is the table name's first two letters in upper case, so Region gives "RE"
			// and StockGroup gives "ST". The table name must therefore have at least two
			// characters.
			code = Code(table.Substring(0, 2).ToUpper());
			// Every row is inserted active, with the table name and code as its description.
			Sql("INSERT INTO " + table + " (Code, Description, Active) VALUES (@p0, @p1, 1)", code, table + " " + code);
			return Oid("SELECT Oid FROM " + table + " WHERE Code = @p0", code);
		}

		/// <summary>
		/// An invoice of one line (its account transaction unpaid), at branch 1; gives its Oid.
		/// </summary>
		private static int Invoice(int account, DateTime date, int stock, decimal quantity, decimal price, decimal cost, object salesPromotion = null)
		{
			// The number is also written as OurReference, which is how the transaction's Oid is
			// found again on the next lines.
			string number = Code("INV");
			// The amount excludes tax: 2 at 10 gives 20. Cost is stored only on the line, so the
			// margins asserted below come out as quantity × (price − cost).
			decimal amount = quantity * price;
			// Amount and UnallocatedAmount are both the full amount, so the invoice starts wholly
			// unpaid. The unallocated-invoice report depends on this.
			Sql("INSERT INTO AccountTransaction (Account, TransactionDate, OurReference, Amount, UnallocatedAmount) VALUES (@p0, @p1, @p2, @p3, @p3)", account, date, number, amount);
			int transaction = Oid("SELECT Oid FROM AccountTransaction WHERE OurReference = @p0", number);
			// Branch is always 1; facts that need another branch update the row afterwards. A
			// missing promotion is written as DBNull.Value.
			Sql("INSERT INTO ReceivableInvoice (AccountTransaction, ReceivableAccount, Branch, InvoiceDate, ExcludingTaxAmount, SalesPromotion) VALUES (@p0, @p1, 1, @p2, @p3, @p4)",
				transaction, account, date, amount, salesPromotion ?? DBNull.Value);
			int invoice = Oid("SELECT Oid FROM ReceivableInvoice WHERE AccountTransaction = @p0", transaction);
			// The single line carries the invoice's whole amount, so the line totals and the
			// header agree.
			Sql("INSERT INTO ReceivableInvoiceLine (ReceivableInvoice, Stock, Description, Quantity, Price, ExcludingTaxAmount, Cost) VALUES (@p0, @p1, 'Goods', @p2, @p3, @p4, @p5)",
				invoice, stock, quantity, price, amount, cost);
			return invoice;
		}

		/// <summary>
		/// Presses Accept on the report screen, closes it and gives the rows of the preview it opened.
		/// </summary>
		private static DataTable Run(BaseReportForm screen)
		{
			// Any preview still open from an earlier run is closed first. LastOrDefault below can
			// then find only the preview that this Accept opens.
			foreach (Form old in Application.OpenForms.Cast<Form>().Where(f => f.Name == "XtraReportPreview").ToList())
			{
				old.Close();
			}
			ScreenDriver.Accept(screen);
			Form preview = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Name == "XtraReportPreview");
			// The status text is read before the screen closes, so a refused run puts its message
			// into the failed assertion.
			string status = screen.StatusStripText;
			screen.Close();
			Assert.True(preview != null, "no report: " + status);
			// The report's rows are the DataTable bound to the preview's grid named
			// dataGridViewReport.
			DataTable rows = (DataTable)((DataGridView)preview.Controls["dataGridViewReport"]).DataSource;
			preview.Close();
			return rows;
		}

		private static T Show<T>(T screen) where T : Form
		{
			// The screen is shown before its controls are set, as a user would see it. The same
			// instance is returned, so construction and Show fit in one expression.
			screen.Show();
			return screen;
		}

		private static void Set(Control screen, string lookUp, int value)
		{
			ScreenDriver.Find<LookUp>(screen, lookUp).IntValue = value;
		}

		private static void Check(Control screen, string switchEdit)
		{
			ScreenDriver.Find<CheckBox>(screen, switchEdit).Checked = true;
		}

		private static void Range(Control screen, string dateRange, DateTime begin, DateTime end)
		{
			// The range control takes both ends as one string: each end in sortable "s" form, such
			// as 2025-02-01T00:00:00, joined by a tab.
			ScreenDriver.Find<DateRangeEdit>(screen, dateRange).XMLValue = begin.ToString("s") + "\t" + end.ToString("s");
		}

		private static void Date(Control screen, string dateEdit, DateTime date)
		{
			ScreenDriver.Find<DateEdit>(screen, dateEdit).DateTimeValue = date;
		}

		private static void Choose(Control screen, string combo, object value)
		{
			ScreenDriver.Find<ComboBox>(screen, combo).SelectedValue = value;
		}

		private static DataRow[] RowsOf(DataTable rows, string column, object value)
		{
			// Values are compared as strings, so an int Oid or a text code matches whatever the
			// column's type. The result is an empty array when nothing matches.
			return rows.Rows.Cast<DataRow>().Where(r => Convert.ToString(r[column]) == Convert.ToString(value)).ToArray();
		}

		#region Invoice analysis

		/// <summary>
		/// Only the account's two February invoices fall in the range: 2 × 10 + 1 × 10 = 30, with
		/// margin 3 units × (10 − 6) = 12. The March invoice and the other account's invoice are
		/// filtered out, and summary-only folds the remaining lines into one row.
		/// </summary>
		[Fact]
		public void CustomerInvoiceAnalysisSumsTheChosenAccountsLinesOfTheDates()
		{
			int account = ReceivableTests.NewAccount(0m);
			int other = ReceivableTests.NewAccount(0m);
			int stock = ReceivableTests.NewStock(10m, 6m);
			Invoice(account, new DateTime(2025, 2, 10), stock, 2, 10, 6);
			Invoice(account, new DateTime(2025, 2, 20), stock, 1, 10, 6);
			Invoice(account, new DateTime(2025, 3, 5), stock, 5, 10, 6);
			Invoice(other, new DateTime(2025, 2, 10), stock, 4, 10, 6);
			CustomerInvoiceAnalysisReportEdit screen = Show(new CustomerInvoiceAnalysisReportEdit());
			Range(screen, "edtInvoiceDateRange", new DateTime(2025, 2, 1), new DateTime(2025, 2, 28));
			Set(screen, "lkupReceivableAccount", account);
			Check(screen, "swedtSummaryOnly");
			DataRow row = Run(screen).Rows.Cast<DataRow>().Single();
			Assert.Equal(AccountCode(account), row["AccountCode"]);
			Assert.Equal(30m, Convert.ToDecimal(row["ExcludingTaxAmount"]));
			Assert.Equal(12m, Convert.ToDecimal(row["MarginAmount"]));
		}

		/// <summary>
		/// In April for this stock, the lines give 2 + 3 = 5 units and 5 × 8 = 40; the third
		/// invoice, for a different stock item, is left out. The second run, with no range set,
		/// checks that the current-description switch replaces the line's "Goods" with the stock's
		/// FullDescription.
		/// </summary>
		[Fact]
		public void InvoiceAnalysisShowsTheStocksLinesOfAllAccountsSummedByStock()
		{
			int stock = ReceivableTests.NewStock(8m, 5m);
			Invoice(ReceivableTests.NewAccount(0m), new DateTime(2025, 4, 3), stock, 2, 8, 5);
			Invoice(ReceivableTests.NewAccount(0m), new DateTime(2025, 4, 4), stock, 3, 8, 5);
			Invoice(ReceivableTests.NewAccount(0m), new DateTime(2025, 4, 4), ReceivableTests.NewStock(1m, 1m), 3, 1, 1);
			InvoiceAnalysisReportEdit screen = Show(new InvoiceAnalysisReportEdit());
			Range(screen, "edtInvoiceDateRange", new DateTime(2025, 4, 1), new DateTime(2025, 4, 30));
			Set(screen, "lkupStock", stock);
			Choose(screen, "cmbReportOrder", Veldazo.Report.InvoiceAnalysisReport.enumReportOrder.StockCode);
			Check(screen, "swedtSummaryOnly");
			DataRow row = Run(screen).Rows.Cast<DataRow>().Single();
			Assert.Equal(5m, Convert.ToDecimal(row["Quantity"]));
			Assert.Equal(40m, Convert.ToDecimal(row["ExcludingTaxAmount"]));

			screen = Show(new InvoiceAnalysisReportEdit());
			Set(screen, "lkupStock", stock);
			Check(screen, "switchEdit_UseCurrentStockDescription");
			// NewStock writes FullDescription as "Item " plus a code starting "ST", which is what
			// every row must begin with here.
			Assert.All(Run(screen).Rows.Cast<DataRow>(), r => Assert.StartsWith("Item ST", Convert.ToString(r["Description"])));
		}

		/// <summary>
		/// The month end is set to the end of March. MonthSales is March's 4 × 10 = 40, and YearNet
		/// adds January's 10 to give 50. The April invoice, which falls after the month end, counts
		/// in neither figure.
		/// </summary>
		[Fact]
		public void InvoiceAnalysisByRegionGivesEachRegionsMonthAndYearSales()
		{
			string region;
			int regionOid = NewCode("Region", out region);
			int account = ReceivableTests.NewAccount(0m);
			// The new region holds only this account, so the report's row for its code reflects
			// only these invoices.
			Sql("UPDATE Account SET Region = @p0 WHERE Oid = @p1", regionOid, account);
			int stock = ReceivableTests.NewStock(10m, 6m);
			Invoice(account, new DateTime(2025, 3, 15), stock, 4, 10, 6);
			Invoice(account, new DateTime(2025, 1, 15), stock, 1, 10, 6);
			Invoice(account, new DateTime(2025, 4, 1), stock, 7, 10, 6);
			InvoiceAnalysisByRegionReportEdit screen = Show(new InvoiceAnalysisByRegionReportEdit());
			ScreenDriver.Find<DateMonthEndEdit>(screen, "dateMonthEndForCurrentMonth").DateTimeValue = new DateTime(2025, 3, 31);
			DataRow row = RowsOf(Run(screen), "RegionCode", region).Single();
			Assert.Equal(40m, Convert.ToDecimal(row["MonthSales"]));
			Assert.Equal(50m, Convert.ToDecimal(row["YearNet"]));
		}

		/// <summary>
		/// With April as the month end, January's 10 and April's 20 land in columns named by the
		/// month's "MMM yy" text in the current culture, for a Total of 30. The invoice from the
		/// April a year earlier (9 × 10 = 90) does not enter the total.
		/// </summary>
		[Fact]
		public void InvoiceAnalysisAcrossMonthsPutsTheAccountsSalesInTheirMonths()
		{
			int account = ReceivableTests.NewAccount(0m);
			int stock = ReceivableTests.NewStock(10m, 6m);
			Invoice(account, new DateTime(2025, 1, 10), stock, 1, 10, 6);
			Invoice(account, new DateTime(2025, 4, 10), stock, 2, 10, 6);
			Invoice(account, new DateTime(2024, 4, 10), stock, 9, 10, 6);
			ReceivableInvoiceAnalysisAcrossMonthReportEdit screen = Show(new ReceivableInvoiceAnalysisAcrossMonthReportEdit());
			Date(screen, "edtMonthEndDate", new DateTime(2025, 4, 30));
			Set(screen, "lkupReceivableAccount", account);
			Choose(screen, "cmbReportOrder", Veldazo.Report.ReceivableInvoiceAnalysisAcrossMonthReport.enumReportOrder.Account);
			DataRow row = Run(screen).Rows.Cast<DataRow>().Single();
			Assert.Equal(AccountCode(account), row["AccountCode"]);
			Assert.Equal(10m, Convert.ToDecimal(row[new DateTime(2025, 1, 1).ToString("MMM yy")]));
			Assert.Equal(20m, Convert.ToDecimal(row[new DateTime(2025, 4, 1).ToString("MMM yy")]));
			Assert.Equal(30m, Convert.ToDecimal(row["Total"]));
		}

		/// <summary>
		/// Both invoices are in May for the same account. Only the one carrying the promotion's Oid
		/// is listed, showing the promotion's code, and the plain invoice has no row.
		/// </summary>
		[Fact]
		public void InvoicePromotionReportShowsOnlyTheLinesSoldUnderAPromotion()
		{
			string promotion = Code("PR");
			Sql("INSERT INTO SalesPromotion (Code, Description, Active) VALUES (@p0, 'Winter', 1)", promotion);
			int account = ReceivableTests.NewAccount(0m);
			int stock = ReceivableTests.NewStock(10m, 6m);
			int promoted = Invoice(account, new DateTime(2025, 5, 12), stock, 3, 10, 6, Oid("SELECT Oid FROM SalesPromotion WHERE Code = @p0", promotion));
			int plain = Invoice(account, new DateTime(2025, 5, 12), stock, 1, 10, 6);
			ReceivableInvoicePromotionReportEdit screen = Show(new ReceivableInvoicePromotionReportEdit());
			Date(screen, "dateEdit_Start", new DateTime(2025, 5, 1));
			Date(screen, "dateEdit_End", new DateTime(2025, 5, 31));
			DataTable rows = Run(screen);
			Assert.Equal(promotion, RowsOf(rows, "ReceivableInvoice", promoted).Single()["SalesPromotionCode"]);
			Assert.Empty(RowsOf(rows, "ReceivableInvoice", plain));
		}

		/// <summary>
		/// With September's end as the month end, September's 20 and August's 10 give 30 unpaid.
		/// October's 50 comes after the month end and is excluded.
		/// </summary>
		[Fact]
		public void UnallocatedInvoiceReportShowsTheAccountsUnpaidInvoicesToTheMonthEnd()
		{
			int account = ReceivableTests.NewAccount(0m);
			int stock = ReceivableTests.NewStock(10m, 6m);
			Invoice(account, new DateTime(2025, 9, 15), stock, 2, 10, 6);
			Invoice(account, new DateTime(2025, 8, 15), stock, 1, 10, 6);
			Invoice(account, new DateTime(2025, 10, 1), stock, 5, 10, 6);
			ReceivableUnallocatedInvoiceReportEdit screen = Show(new ReceivableUnallocatedInvoiceReportEdit());
			Date(screen, "dateMonthEndEdit1", new DateTime(2025, 9, 30));
			Set(screen, "receivableAccountLookUp1", account);
			Check(screen, "switchEdit_SummaryOnly");
			DataRow row = Run(screen).Rows.Cast<DataRow>().Single();
			Assert.Equal(AccountCode(account), row["AccountCode"]);
			Assert.Equal(30m, Convert.ToDecimal(row["UnallocatedAmount"]));
		}

		#endregion

		#region Packing slips

		/// <summary>
		/// A sales order of one line (3 at 12 less 10%, cost 5) with its packing slip dispatched on
		/// the day, invoiced when asked; gives the packing slip's Oid.
		/// </summary>
		private static int PackedOrder(int account, int stock, DateTime dispatched, bool invoiced)
		{
			string code = Code("SO");
			Sql("INSERT INTO SalesOrder (Code, ReceivableAccount, Branch, Status, MarginStatus) VALUES (@p0, @p1, 1, 1, 0)", code, account);
			int order = Oid("SELECT Oid FROM SalesOrder WHERE Code = @p0", code);
			// One order line of 3 at 12 with 10% off gives 3 × 10.8 = 32.4. At a report cost of 5
			// a unit, the margin is 32.4 − 15 = 17.4.
			Sql("INSERT INTO SalesOrderLine (SalesOrder, Stock, Quantity, Price, DiscountPercent, CostPriceMarginReport) VALUES (@p0, @p1, 3, 12, 10, 5)", order, stock);
			int line = Oid("SELECT Oid FROM SalesOrderLine WHERE SalesOrder = @p0", order);
			// DispatchedDateTime is the date that the packing-slip ranges filter on.
			Sql("INSERT INTO PackingSlip (SalesOrder, PackingSlipNo, Branch, DispatchedDateTime) VALUES (@p0, 1, 1, @p1)", order, dispatched);
			int slip = Oid("SELECT Oid FROM PackingSlip WHERE SalesOrder = @p0", order);
			// The slip packs the whole quantity of 3 from the order line.
			Sql("INSERT INTO PackingSlipLine (PackingSlip, SalesOrderLine, Stock, Quantity) VALUES (@p0, @p1, @p2, 3)", slip, line, stock);
			if (invoiced)
			{
				// The invoice uses the discounted price of 10.8, so its amount matches the order's
				// 32.4. The three updates then tie the invoice, its line and the slip back to the
				// order, which is what makes the slip count as invoiced.
				int invoice = Invoice(account, dispatched, stock, 3, 10.8m, 5);
				Sql("UPDATE ReceivableInvoice SET SalesOrder = @p0 WHERE Oid = @p1", order, invoice);
				Sql("UPDATE ReceivableInvoiceLine SET SalesOrderLine = @p0 WHERE ReceivableInvoice = @p1", line, invoice);
				Sql("UPDATE PackingSlip SET ReceivableInvoice = @p0 WHERE Oid = @p1", invoice, slip);
			}
			return slip;
		}

		/// <summary>
		/// Both June slips belong to the account, and only the second is invoiced. NotInvoiced
		/// keeps the slip dispatched on the 10th, priced from its order line at 32.4 with margin
		/// 17.4.
		/// </summary>
		[Fact]
		public void PackingSlipAnalysisShowsTheAccountsUninvoicedSlipsPricedFromTheirOrder()
		{
			int account = ReceivableTests.NewAccount(0m);
			int stock = ReceivableTests.NewStock(12m, 5m);
			PackedOrder(account, stock, new DateTime(2025, 6, 10), false);
			PackedOrder(account, stock, new DateTime(2025, 6, 11), true);
			PackingSlipAnalysisReportEdit screen = Show(new PackingSlipAnalysisReportEdit());
			Range(screen, "edtPackingSlipRange", new DateTime(2025, 6, 1), new DateTime(2025, 6, 30));
			Set(screen, "lkupReceivableAccount", account);
			Check(screen, "switchEdit_NotInvoiced");
			DataRow row = Run(screen).Rows.Cast<DataRow>().Single();
			Assert.Equal(new DateTime(2025, 6, 10), Convert.ToDateTime(row["DispatchedDateTime"]));
			Assert.Equal(32.4m, Convert.ToDecimal(row["Amount"]));
			Assert.Equal(17.4m, Convert.ToDecimal(row["MarginAmount"]));
		}

		/// <summary>
		/// The invoiced report keeps only the slip dispatched on the 12th, showing the invoice's
		/// excluding-tax amount of 32.4.
		/// </summary>
		[Fact]
		public void InvoicedPackingSlipAnalysisShowsTheAccountsInvoicedSlips()
		{
			int account = ReceivableTests.NewAccount(0m);
			int stock = ReceivableTests.NewStock(12m, 5m);
			PackedOrder(account, stock, new DateTime(2025, 6, 10), false);
			PackedOrder(account, stock, new DateTime(2025, 6, 12), true);
			InvoicedPackingSlipAnalysisReportEdit screen = Show(new InvoicedPackingSlipAnalysisReportEdit());
			Range(screen, "edtShipmentDateRange", new DateTime(2025, 6, 1), new DateTime(2025, 6, 30));
			Set(screen, "lkupReceivableAccount", account);
			DataRow row = Run(screen).Rows.Cast<DataRow>().Single();
			Assert.Equal(new DateTime(2025, 6, 12), Convert.ToDateTime(row["DispatchedDateTime"]));
			Assert.Equal(32.4m, Convert.ToDecimal(row["ExcludingTaxAmount"]));
		}

		/// <summary>
		/// Three uninvoiced slips are made for one account: one of goods, one of the freight item,
		/// and a second of goods that is both delivered in and given a reference price. Each choice
		/// runs a fresh screen filtered only to the account and counts its rows.
		/// </summary>
		[Fact]
		public void PackingSlipAnalysisLeavesOutFreightAndPicksDeliveriesInAndPriceVariances()
		{
			int account = ReceivableTests.NewAccount(0m);
			int goods = ReceivableTests.NewStock(12m, 5m);
			int freight = ReceivableTests.NewStock(12m, 5m);
			PackedOrder(account, goods, new DateTime(2025, 6, 20), false);
			PackedOrder(account, freight, new DateTime(2025, 6, 20), false);
			int delivered = PackedOrder(account, goods, new DateTime(2025, 6, 20), false);
			// An allocation supplying 3 against the third slip's order line is what marks that
			// slip as delivered in.
			Sql("INSERT INTO PurchaseOrderLineAllocation (SalesOrderLine, SalesOrderLineQuantitySupplied) SELECT SalesOrderLine, 3 FROM PackingSlipLine WHERE PackingSlip = @p0", delivered);
			// Only this order line has a ReferencePrice (10, against its net price of 10.8), so
			// only its slip is expected under the variance rate of 15.
			Sql("UPDATE SalesOrderLine SET ReferencePrice = 10 WHERE Oid = (SELECT SalesOrderLine FROM PackingSlipLine WHERE PackingSlip = @p0)", delivered);
			Func<string, int> slips = delegate(string choice)
			{
				PackingSlipAnalysisReportEdit screen = Show(new PackingSlipAnalysisReportEdit());
				Set(screen, "lkupReceivableAccount", account);
				// A name starting "switchEdit" is checked; any other name is taken as a rate
				// control and given 15.
				if (choice.StartsWith("switchEdit"))
				{
					Check(screen, choice);
				}
				else
				{
					ScreenDriver.Enter(screen, choice, "15");
				}
				return Run(screen).Rows.Count;
			};
			// ISNULL reads an empty setting as 0, and NULLIF turns that back into NULL on restore.
			// The finally block puts the manager row back even when the assertion fails.
			string freightBefore = AdminTests.Scalar("SELECT ISNULL(FreightRecoveredStock, 0) FROM StockManager");
			Sql("UPDATE StockManager SET FreightRecoveredStock = @p0", freight);
			try
			{
				// With the freight item named as the recovered-freight stock, its slip drops out,
				// leaving the two goods slips.
				Assert.Equal(2, slips("switchEdit_IgnoreFreight"));
			}
			finally
			{
				Sql("UPDATE StockManager SET FreightRecoveredStock = NULLIF(@p0, 0)", Convert.ToInt32(freightBefore));
			}
			// Delivered-in keeps the slip with the allocation; not-delivered-in keeps the other
			// two.
			Assert.Equal(1, slips("switchEdit_DeliveredIn"));
			Assert.Equal(2, slips("switchEdit_NotDeliveredIn"));
			Assert.Equal(1, slips("rateEdit_ReferencePriceVariance"));
		}

		#endregion

		#region Accounts

		/// <summary>
		/// The new region holds only this account. The report shows its stored Balance of 150 and
		/// its Month2 bucket of 50 as they were set.
		/// </summary>
		[Fact]
		public void TrialBalanceShowsTheRegionsAccountsPresentAgedBalances()
		{
			string region;
			int regionOid = NewCode("Region", out region);
			int account = ReceivableTests.NewAccount(0m);
			Sql("UPDATE Account SET Region = @p0, Balance = 150, MonthThis = 100, Month2 = 50 WHERE Oid = @p1", regionOid, account);
			ReceivableAccountTrialBalanceReportEdit screen = Show(new ReceivableAccountTrialBalanceReportEdit());
			Set(screen, "regionLookup1", regionOid);
			DataRow row = Run(screen).Rows.Cast<DataRow>().Single();
			Assert.Equal(AccountCode(account), row["AccountCode"]);
			Assert.Equal(150m, Convert.ToDecimal(row["Balance"]));
			Assert.Equal(50m, Convert.ToDecimal(row["Month2"]));
		}

		/// <summary>
		/// Both accounts get the new type. One has its 80 sitting in Month4 and the other its 60 in
		/// MonthThis, and Over2Overdue keeps only the first.
		/// </summary>
		[Fact]
		public void OverdueAccountReportShowsTheTypesAccountsOverdueAsChosen()
		{
			string type;
			Sql("INSERT INTO AccountType (Code, Description, Active) VALUES (@p0, 'Overdue test', 1)", type = Code("AT"));
			int typeOid = Oid("SELECT Oid FROM AccountType WHERE Code = @p0", type);
			int overdue = ReceivableTests.NewAccount(0m);
			int current = ReceivableTests.NewAccount(0m);
			Sql("UPDATE Account SET AccountType = @p0, Balance = 80, MonthThis = 0, Month1 = 0, Month2 = 0, Month3 = 0, Month4 = 80, Month5 = 0, Month6 = 0, Unallocated = 0 WHERE Oid = @p1", typeOid, overdue);
			Sql("UPDATE Account SET AccountType = @p0, Balance = 60, MonthThis = 60, Month1 = 0, Month2 = 0, Month3 = 0, Month4 = 0, Month5 = 0, Month6 = 0, Unallocated = 0 WHERE Oid = @p1", typeOid, current);
			ReceivableOverdueAccountReportEdit screen = Show(new ReceivableOverdueAccountReportEdit());
			Set(screen, "accountTypeLookUp1", typeOid);
			Choose(screen, "cmbOverdue", enumAccountOverdueSelection.Over2Overdue);
			DataRow row = Run(screen).Rows.Cast<DataRow>().Single();
			Assert.Equal(AccountCode(overdue), row["AccountCode"]);
			Assert.Equal(80m, Convert.ToDecimal(row["Month4"]));
		}

		/// <summary>
		/// The active account's last sale was five days ago for 25, the dormant account's a year
		/// ago. The Active selection keeps only the first and reports that amount as
		/// LastSaleAmount.
		/// </summary>
		[Fact]
		public void ActivityReportShowsTheIndustrysActiveAccountsWithTheirLastSale()
		{
			string industry;
			int industryOid = NewCode("Industry", out industry);
			int active = ReceivableTests.NewAccount(0m);
			int dormant = ReceivableTests.NewAccount(0m);
			Sql("UPDATE Account SET Industry = @p0, LastPrimaryInitiatorTransactionDate = @p1, LastPrimaryInitiatorTransactionAmount = 25 WHERE Oid = @p2", industryOid, DateTime.Today.AddDays(-5), active);
			Sql("UPDATE Account SET Industry = @p0, LastPrimaryInitiatorTransactionDate = @p1 WHERE Oid = @p2", industryOid, DateTime.Today.AddYears(-1), dormant);
			ReceivableActivityReportEdit screen = Show(new ReceivableActivityReportEdit());
			Set(screen, "lkupIndustry", industryOid);
			Choose(screen, "baseCombo_AccountActivitySelection", enumAccountActivitySelection.Active);
			DataRow row = Run(screen).Rows.Cast<DataRow>().Single();
			Assert.Equal(AccountCode(active), row["AccountCode"]);
			Assert.Equal(25m, Convert.ToDecimal(row["LastSaleAmount"]));
		}

		/// <summary>
		/// Only the first account gets the type 4 contact point as its InvoiceContactPoint. The
		/// report shows it with Delivery "Email" and that address. With the email switch on, the
		/// second account, which has no such point, is left out.
		/// </summary>
		[Fact]
		public void EmailDeliveryReportShowsTheAccountsThatTakeInvoicesByEmail()
		{
			int emailed = ReceivableTests.NewAccount(0m);
			int printed = ReceivableTests.NewAccount(0m);
			string address = Code("ap") + "@example.com";
			Sql("INSERT INTO ContactPoint (Type, Description, DeliveryAddress, Active) VALUES (4, 'Accounts', @p0, 1)", address);
			Sql("UPDATE ReceivableAccount SET InvoiceContactPoint = (SELECT Oid FROM ContactPoint WHERE DeliveryAddress = @p0) WHERE Oid = @p1", address, emailed);
			Veldazo.Receivable.ReceivableEmailDeliveryReportEdit screen = Show(new Veldazo.Receivable.ReceivableEmailDeliveryReportEdit());
			Check(screen, "switchEdit_EmailAddress");
			DataTable rows = Run(screen);
			DataRow row = RowsOf(rows, "AccountCode", AccountCode(emailed)).Single();
			Assert.Equal("Email", row["Delivery"]);
			Assert.Equal(address, row["InvoiceContactPoint"]);
			Assert.Empty(RowsOf(rows, "AccountCode", AccountCode(printed)));
		}

		/// <summary>
		/// Only August's AccountMonth row is read. Its ChangeAnalysis1 of 70 shows as Invoices,
		/// ChangeAnalysis4 of −20 as Cash, and ClosingBalance 60 as set; July's row, with other
		/// figures, is ignored.
		/// </summary>
		[Fact]
		public void CompanyMonthSummaryShowsTheAccountsTotalsOfTheChosenMonth()
		{
			int account = ReceivableTests.NewAccount(0m);
			Sql("INSERT INTO AccountMonth (Account, GLMonthEndDate, OpeningBalance, ChangeAnalysis1, ChangeAnalysis4, ClosingBalance) VALUES (@p0, @p1, 10, 70, -20, 60)", account, new DateTime(2025, 8, 31));
			Sql("INSERT INTO AccountMonth (Account, GLMonthEndDate, OpeningBalance, ClosingBalance) VALUES (@p0, @p1, 0, 10)", account, new DateTime(2025, 7, 31));
			ReceivableCompanyMonthSummaryReportEdit screen = Show(new ReceivableCompanyMonthSummaryReportEdit());
			Date(screen, "edtReportDate", new DateTime(2025, 8, 31));
			DataRow row = RowsOf(Run(screen), "AccountCode", AccountCode(account)).Single();
			Assert.Equal(70m, Convert.ToDecimal(row["Invoices"]));
			Assert.Equal(-20m, Convert.ToDecimal(row["Cash"]));
			Assert.Equal(60m, Convert.ToDecimal(row["ClosingBalance"]));
		}

		/// <summary>
		/// With July as the month end, MonthSales is 3 × 10 = 30 and YearSales adds February's 10
		/// for 40. Balance shows the stored 50. Overdue is 20, the only nonzero value among Month2
		/// to Month6.
		/// </summary>
		[Fact]
		public void BranchPerformanceSummaryShowsTheBranchsSalesAndBalances()
		{
			string branch = Code("BR");
			Sql("INSERT INTO Branch (Code, Description, Company, Active) VALUES (@p0, 'Outpost', 1, 1)", branch);
			int branchOid = Oid("SELECT Oid FROM Branch WHERE Code = @p0", branch);
			int account = ReceivableTests.NewAccount(0m);
			Sql("UPDATE Account SET Branch = @p0, Balance = 50, Month2 = 0, Month3 = 20, Month4 = 0, Month5 = 0, Month6 = 0 WHERE Oid = @p1", branchOid, account);
			int stock = ReceivableTests.NewStock(10m, 6m);
			// Invoice always writes branch 1, so the branch is moved to the new one on the Oid it
			// returns.
			Sql("UPDATE ReceivableInvoice SET Branch = @p0 WHERE Oid = @p1", branchOid, Invoice(account, new DateTime(2025, 7, 10), stock, 3, 10, 6));
			Sql("UPDATE ReceivableInvoice SET Branch = @p0 WHERE Oid = @p1", branchOid, Invoice(account, new DateTime(2025, 2, 10), stock, 1, 10, 6));
			ReceivableBranchPerformanceSummaryReportEdit screen = Show(new ReceivableBranchPerformanceSummaryReportEdit());
			Set(screen, "lkupBranch", branchOid);
			Date(screen, "edtMonthEnd", new DateTime(2025, 7, 31));
			DataRow row = Run(screen).Rows.Cast<DataRow>().Single();
			Assert.Equal(branch, row["BranchCode"]);
			Assert.Equal(30m, Convert.ToDecimal(row["MonthSales"]));
			Assert.Equal(40m, Convert.ToDecimal(row["YearSales"]));
			Assert.Equal(50m, Convert.ToDecimal(row["Balance"]));
			Assert.Equal(20m, Convert.ToDecimal(row["Overdue"]));
		}

		#endregion

		#region Stock and contracts

		/// <summary>
		/// Selling at 20 against a cost of 15 gives a margin of 5, which is 25% of the selling
		/// price.
		/// </summary>
		[Fact]
		public void MarginSummaryShowsTheStockGroupsItemsWithTheirMargin()
		{
			string group;
			int groupOid = NewCode("StockGroup", out group);
			int stock = ReceivableTests.NewStock(20m, 15m);
			Sql("UPDATE Stock SET StockGroup = @p0 WHERE Oid = @p1", groupOid, stock);
			MarginSummaryReportEdit screen = Show(new MarginSummaryReportEdit());
			Set(screen, "stockGroupLookUp1", groupOid);
			DataRow row = Run(screen).Rows.Cast<DataRow>().Single();
			Assert.Equal(group, row["StockGroupCode"]);
			Assert.Equal(5m, Convert.ToDecimal(row["MarginAmount"]));
			Assert.Equal(25m, Convert.ToDecimal(row["MarginPercent"]));
		}

		/// <summary>
		/// The account's own code for a new stock item; gives the stock's Oid.
		/// </summary>
		private static int ClientCode(int account, string clientCode)
		{
			// Each call makes a new item selling at 9 with cost 4, so its margin is 5.
			int stock = ReceivableTests.NewStock(9m, 4m);
			Sql("INSERT INTO ReceivableStock (ReceivableAccount, Stock, ClientCode) VALUES (@p0, @p1, @p2)", account, stock, clientCode);
			return stock;
		}

		/// <summary>
		/// Another account also holds a code, for another item. Filtering to the account leaves one
		/// row, showing the account's own code.
		/// </summary>
		[Fact]
		public void StockReportShowsTheAccountsOwnCodesForOurStock()
		{
			int account = ReceivableTests.NewAccount(0m);
			ClientCode(account, "THEIR-1");
			ClientCode(ReceivableTests.NewAccount(0m), "OTHER-1");
			ReceivableStockReportEdit screen = Show(new ReceivableStockReportEdit());
			Set(screen, "lkupReceivableAccount", account);
			Assert.Equal("THEIR-1", Run(screen).Rows.Cast<DataRow>().Single()["ClientCode"]);
		}

		[Fact]
		public void StockConfidentialReportShowsTheAccountsCodesWithOurMargin()
		{
			int account = ReceivableTests.NewAccount(0m);
			ClientCode(account, "THEIR-2");
			ClientCode(ReceivableTests.NewAccount(0m), "OTHER-2");
			ReceivableStockConfidentialReportEdit screen = Show(new ReceivableStockConfidentialReportEdit());
			Set(screen, "lkupReceivableAccount", account);
			DataRow row = Run(screen).Rows.Cast<DataRow>().Single();
			Assert.Equal("THEIR-2", row["ClientCode"]);
			Assert.Equal(5m, Convert.ToDecimal(row["MarginAmount"]));
		}

		/// <summary>
		/// The group is the account's third contract group and has one contract line. The second
		/// new account is not in the group and does not appear.
		/// </summary>
		[Fact]
		public void ContractGroupReportShowsTheAccountsUsingTheGroup()
		{
			string group;
			int groupOid = NewCode("ReceivableContractGroup", out group);
			int account = ReceivableTests.NewAccount(0m);
			ReceivableTests.NewAccount(0m);
			Sql("UPDATE ReceivableAccount SET ThirdReceivableContractGroup = @p0 WHERE Oid = @p1", groupOid, account);
			Sql("INSERT INTO ReceivableContract (ReceivableContractGroup, Stock, Price) VALUES (@p0, @p1, 7)", groupOid, ReceivableTests.NewStock(9m, 4m));
			ReceivableContractGroupReportEdit screen = Show(new ReceivableContractGroupReportEdit());
			Set(screen, "lkupReceivableContractGroup", groupOid);
			DataRow row = Run(screen).Rows.Cast<DataRow>().Single();
			Assert.Equal(AccountCode(account), row["AccountCode"]);
			Assert.Equal(1, Convert.ToInt32(row["ContractLines"]));
		}

		/// <summary>
		/// Both contracts cover the same item. Only the one expiring within the year chosen is
		/// shown, at price 7.5.
		/// </summary>
		[Fact]
		public void ContractReportShowsTheAccountsContractsExpiringInTheRange()
		{
			int account = ReceivableTests.NewAccount(0m);
			int stock = ReceivableTests.NewStock(9m, 4m);
			Sql("INSERT INTO ReceivableContract (ReceivableAccount, Stock, Price, ExpiryDate) VALUES (@p0, @p1, 7.5, @p2)", account, stock, new DateTime(2027, 3, 31));
			Sql("INSERT INTO ReceivableContract (ReceivableAccount, Stock, Price, ExpiryDate) VALUES (@p0, @p1, 8, @p2)", account, stock, new DateTime(2028, 3, 31));
			ReceivableContractReportEdit screen = Show(new ReceivableContractReportEdit());
			Set(screen, "lkupReceivableAccount", account);
			Range(screen, "edtExpiryRange", new DateTime(2027, 1, 1), new DateTime(2027, 12, 31));
			DataRow row = Run(screen).Rows.Cast<DataRow>().Single();
			Assert.Equal(AccountCode(account), row["AccountCode"]);
			Assert.Equal(7.5m, Convert.ToDecimal(row["Price"]));
		}

		/// <summary>
		/// The category has two new groups, but only one has a contract line, so the switch leaves
		/// one row. AnnualSales of 2 × 10 = 20 comes from last month's invoice, well inside a year
		/// back from today.
		/// </summary>
		[Fact]
		public void ContractSummaryCountsTheCategorysGroupsItemsContractsAndSales()
		{
			string category;
			int categoryOid = NewCode("StockCategory", out category);
			string group;
			int groupOid = NewCode("StockGroup", out group);
			string empty;
			int emptyOid = NewCode("StockGroup", out empty);
			Sql("UPDATE StockGroup SET StockCategory = @p0 WHERE Oid IN (@p1, @p2)", categoryOid, groupOid, emptyOid);
			int stock = ReceivableTests.NewStock(10m, 6m);
			Sql("UPDATE Stock SET StockGroup = @p0 WHERE Oid = @p1", groupOid, stock);
			Sql("INSERT INTO ReceivableContract (StockGroup, DiscountPercent) VALUES (@p0, 5)", groupOid);
			Invoice(ReceivableTests.NewAccount(0m), DateTime.Today.AddMonths(-1), stock, 2, 10, 6);
			ReceivableContractSummaryReportEdit screen = Show(new ReceivableContractSummaryReportEdit());
			Set(screen, "stockCategoryLookUp1", categoryOid);
			Check(screen, "switchEdit_IncludeOnlyGroupsWithContractLines");
			DataRow row = Run(screen).Rows.Cast<DataRow>().Single();
			Assert.Equal(group, row["StockGroupCode"]);
			Assert.Equal(1, Convert.ToInt32(row["StockItems"]));
			Assert.Equal(1, Convert.ToInt32(row["ContractLines"]));
			Assert.Equal(20m, Convert.ToDecimal(row["AnnualSales"]));
		}

		#endregion

		#region Rules

		/// <summary>
		/// Accept with no branch is refused with a status message. A trial balance for the month
		/// after the Receivable manager's current month end is refused too; that month end is read
		/// from the service, as the screen reads it.
		/// </summary>
		[Fact]
		public void ReportsRefuseAMissingBranchOrAMonthNotYetClosed()
		{
			ReceivableBranchPerformanceSummaryReportEdit performance = Show(new ReceivableBranchPerformanceSummaryReportEdit());
			performance.HandleAccept();
			Assert.Equal("A Branch must be entered", performance.StatusStripText);
			performance.Close();

			ReceivableAccountTrialBalanceReportEdit trialBalance = Show(new ReceivableAccountTrialBalanceReportEdit());
			// One month past the manager's MonthEndingDate, so the month chosen is never yet
			// closed.
			Date(trialBalance, "edtMonthEnd", ClientApplicationManager.Instance.Factory.GetReceivableService().GetReceivableManagerDR().MonthEndingDate.AddMonths(1));
			trialBalance.HandleAccept();
			Assert.Contains("only available after the Receivable Month End", trialBalance.StatusStripText);
			trialBalance.Close();
		}

		[Fact]
		public void ReportsReadAClosedMonthsBalancesAndTheLastFourMonthsSalesWhenAsked()
		{
			string region;
			int regionOid = NewCode("Region", out region);
			string industry;
			int industryOid = NewCode("Industry", out industry);
			int account = ReceivableTests.NewAccount(0m);
			Sql("UPDATE Account SET Region = @p0, Industry = @p1 WHERE Oid = @p2", regionOid, industryOid, account);
			int stock = ReceivableTests.NewStock(10m, 6m);
			// One unit at 75, left unpaid, so it stays owed into the months after July.
			Invoice(account, new DateTime(2025, 7, 20), stock, 1, 75, 6);
			// the month end's step for each account: July's invoice is still owed at the end of August
			ClientApplicationManager.Instance.Factory.GetReceivableService().ReceivableAccountSetAccountMonthEOMDetails(account, new DateTime(2025, 9, 30));
			ReceivableAccountTrialBalanceReportEdit trialBalance = Show(new ReceivableAccountTrialBalanceReportEdit());
			Set(trialBalance, "regionLookup1", regionOid);
			Date(trialBalance, "edtMonthEnd", new DateTime(2025, 8, 31));
			// For August's end the trial balance reads the closed month: Balance 75, nothing in
			// August itself, and 75 one month back.
			DataRow row = Run(trialBalance).Rows.Cast<DataRow>().Single();
			Assert.Equal("75 0 75", Convert.ToDecimal(row["Balance"]).ToString("0") + " " + Convert.ToDecimal(row["CurrentMonth"]).ToString("0") + " " + Convert.ToDecimal(row["Month1"]).ToString("0"));

			// Today's 2 × 10 = 20 must appear under today's "MMM yy" column when the four-month
			// switch is on.
			Invoice(account, DateTime.Today, stock, 2, 10, 6);
			ReceivableActivityReportEdit activity = Show(new ReceivableActivityReportEdit());
			Set(activity, "lkupIndustry", industryOid);
			Check(activity, "switchEdit_Display4Month");
			row = Run(activity).Rows.Cast<DataRow>().Single();
			Assert.Equal(20m, Convert.ToDecimal(row[DateTime.Today.ToString("MMM yy")]));
		}

		#endregion
	}
}
