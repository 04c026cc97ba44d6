/*
 * Drives the general ledger screens and services of the client application as xUnit facts: screens
 * are opened through the main window's menu, filled and accepted, and the result is then checked
 * in the database with SQL through the common service. Helpers build accounts, account types and
 * journals directly through the ledger service, and read report previews and message boxes from
 * the open forms. The static main window is shared by every test and reopened whenever it is found
 * closed. The "Database" collection keeps these tests from running in parallel with the others of
 * that collection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static Veldazo.Tests.ScreenDriver;

namespace Veldazo.Tests
{
	[Collection("Database")]
	public partial class GeneralLedgerTests
	{
		/// <summary>
		/// Both services are fetched from the factory again on every access; nothing is cached
		/// here.
		/// </summary>
		internal static GeneralLedgerService Ledger { get { return ClientApplicationManager.Instance.Factory.GetGeneralLedgerService(); } }
		internal static CommonService Common { get { return ClientApplicationManager.Instance.Factory.GetCommonService(); } }

		/// <summary>
		/// Shared by all tests; Open creates and shows it on first use or after a test has disposed
		/// it.
		/// </summary>
		private static MainForm main;

		/// <summary>
		/// Opens a screen from the main window's menu, as a user would.
		/// </summary>
		internal static T Open<T>() where T : Form
		{
			if (main == null || main.IsDisposed)
			{
				main = new MainForm();
				main.Show();
			}
			// The screen is looked up by the form type's simple name, so the menu must know it
			// under that name; the cast throws InvalidCastException if the menu gives back a
			// different form type.
			Form form = main.OpenScreen(typeof(T).Name);
			Assert.NotNull(form);
			return (T)form;
		}

		internal static DataTable Grid(Control parent, string name)
		{
			// The cast assumes the grid is bound straight to a DataTable; a grid bound to anything
			// else throws InvalidCastException.
			return (DataTable)Find<DataGridView>(parent, name).DataSource;
		}

		/// <summary>
		/// The rows of the report preview opened last (closed after reading).
		/// </summary>
		internal static DataTable LastPreview()
		{
			// Last throws InvalidOperationException when no preview is open. The rows are taken
			// before the preview is closed, and the table stays usable after it.
			Form preview = Application.OpenForms.Cast<Form>().Last(form => form.Name == "XtraReportPreview");
			DataTable rows = Grid(preview, "dataGridViewReport");
			preview.Close();
			return rows;
		}

		/// <summary>
		/// Runs the action, closing each message box it opens as a user pressing OK would; gives
		/// how many opened.
		/// </summary>
		internal static int DismissingMessageBoxes(Action action)
		{
			return MessagesShown(action).Length;
		}

		/// <summary>
		/// Runs the action, closing each message box it opens as a user pressing OK would; gives
		/// their messages.
		/// </summary>
		internal static string[] MessagesShown(Action action)
		{
			List<string> messages = new List<string>();
			// A Windows Forms timer ticks on the UI thread, and a message box shown modally runs
			// its own message loop, so the ticks still arrive while the action is blocked inside
			// it.
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				// ToList takes a copy first, because closing a form removes it from
				// Application.OpenForms while it is being enumerated.
				foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
				{
					// The text comes from a private field read by reflection; if the message box
					// type lacks that field, GetField returns null and GetValue throws.
					messages.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form));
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
				// Stopped in finally, so no later test gets its boxes closed by this timer, even
				// when the action throws. Boxes opened after the action returns are not counted.
				timer.Stop();
			}
			return messages.ToArray();
		}

		internal static int AccountOid(string code)
		{
			return Convert.ToInt32(Common.GetStringFromSql("SELECT Oid FROM GeneralLedgerAccount WHERE Code = @p0", code));
		}

		/// <summary>
		/// A general ledger account of the seed's account type given.
		/// </summary>
		internal static int NewAccount(string code, string typeCode, enumGeneralLedgerInputIndicator input = enumGeneralLedgerInputIndicator.Allowed)
		{
			// A dataset with a single new account row is saved, and the Oid is read from the
			// dataset the service sends back. The description simply repeats the code.
			DataSet dataSet = GeneralLedgerAccountDR.ConstructDataSet();
			GeneralLedgerAccountDR dr = new GeneralLedgerAccountDR(dataSet);
			dr.Code = code;
			dr.Description = code;
			dr.InputIndicator = input;
			// The account type is looked up by its code, so typeCode must name a type that already
			// exists, such as the seeded "CA".
			dr.GeneralLedgerAccountType = Convert.ToInt32(Common.GetStringFromSql("SELECT Oid FROM GeneralLedgerAccountType WHERE Code = @p0", typeCode));
			return new GeneralLedgerAccountDR(Ledger.SetGeneralLedgerAccountDataSet(dataSet)).Oid;
		}

		/// <summary>
		/// A journal of the lines (account, amount) for company, branch and department 1, saved as
		/// the journal screen saves it.
		/// </summary>
		internal static DataSet Journal(DateTime date, bool reverse, params object[] accountsAndAmounts)
		{
			return CompanyJournal(1, date, reverse, accountsAndAmounts);
		}

		internal static DataSet CompanyJournal(int company, DateTime date, bool reverse, params object[] accountsAndAmounts)
		{
			DataSet dataSet = GeneralLedgerJournalDR.ConstructDataSet();
			GeneralLedgerJournalDR journal = new GeneralLedgerJournalDR(dataSet);
			journal.Code = "TEST";
			journal.Description = "Test journal";
			journal.JournalDate = date;
			journal.EnterByStaff = ClientApplicationManager.Instance.StaffOid;
			// Arguments come in pairs. For example, bank, 100m, sales, -90m gives a line of 100 on
			// bank and one of -90 on sales. The account must be a boxed int, or the cast throws.
			// The amount goes through Convert.ToDecimal, so int or decimal both work. An odd count
			// throws IndexOutOfRangeException.
			for (int i = 0; i < accountsAndAmounts.Length; i += 2)
			{
				GeneralLedgerJournalLineDR line = new GeneralLedgerJournalLineDR(dataSet.Tables["GeneralLedgerJournalLine"].NewRow());
				line.GeneralLedgerAccount = (int)accountsAndAmounts[i];
				line.Amount = Convert.ToDecimal(accountsAndAmounts[i + 1]);
				// Local amount equals currency amount, so Balance and JournalTotal see exactly the
				// amounts given.
				line.CurrencyAmount = line.Amount;
				line.Company = company;
				line.Branch = 1;
				line.Department = 1;
				dataSet.Tables["GeneralLedgerJournalLine"].Rows.Add(line.Row);
			}
			// The reverse flag is passed straight to the service;
			// JournalsMustBalanceAndKeepOffControlAccounts relies on it creating a second journal
			// with the next Oid.
			return Ledger.SaveGeneralLedgerJournal(dataSet, reverse);
		}

		/// <summary>
		/// The account's balance (debit positive) from its journal lines up to the date.
		/// </summary>
		internal static decimal Balance(int accountOid, DateTime date)
		{
			// Lines of every company, branch and department are summed, and only journals dated up
			// to the date count.
			DataTable table = Common.GetDataTableFromSql(@"SELECT SUM(L.CurrencyAmount) FROM GeneralLedgerJournalLine L INNER JOIN GeneralLedgerJournal J ON J.Oid = L.GeneralLedgerJournal
WHERE L.GeneralLedgerAccount = @p0 AND J.JournalDate <= @p1", accountOid, date);
			// SUM gives DBNull when no line matches, which is read as 0.
			return table.Rows[0][0] == DBNull.Value ? 0m : Convert.ToDecimal(table.Rows[0][0]);
		}

		/// <summary>
		/// The total of a journal's lines in local currency (nil when debits equal credits) and how
		/// many lines it has.
		/// </summary>
		internal static Tuple<decimal, int> JournalTotal(int journalOid)
		{
			// COALESCE turns the null sum of a journal with no lines into 0, so such a journal
			// gives (0, 0).
			DataTable table = Common.GetDataTableFromSql("SELECT COALESCE(SUM(CurrencyAmount), 0), COUNT(*) FROM GeneralLedgerJournalLine WHERE GeneralLedgerJournal = @p0", journalOid);
			return Tuple.Create(Convert.ToDecimal(table.Rows[0][0]), Convert.ToInt32(table.Rows[0][1]));
		}

		/// <summary>
		/// A general ledger account type of the group given, closing into the year ending account given.
		/// </summary>
		internal static int NewAccountType(string code, enumGeneralLedgerAccountGroup group, int yearEndingAccount)
		{
			DataSet dataSet = GeneralLedgerAccountTypeDR.ConstructDataSet();
			GeneralLedgerAccountTypeDR dr = new GeneralLedgerAccountTypeDR(dataSet);
			dr.Code = code;
			dr.Description = code;
			dr.Active = true;
			dr.GeneralLedgerAccountGroup = group;
			dr.GeneralLedgerYearEndingAccount = yearEndingAccount;
			return new GeneralLedgerAccountTypeDR(Ledger.SetGeneralLedgerAccountTypeDataSet(dataSet)).Oid;
		}

		/// <summary>
		/// Adds a tax through the browse screen, finds it by a code prefix, edits it, and then
		/// picks it in the look-up.
		/// </summary>
		[Fact]
		public void WithholdingTaxIsAddedFoundEditedAndPickedInTheLookUp()
		{
			WithholdingTaxBrowse browse = Open<WithholdingTaxBrowse>();
			browse.HandleAdd();
			WithholdingTaxEdit add = Opened<WithholdingTaxEdit>();
			Enter(add, "upperCaseEdit_Code", "WHT20");
			Enter(add, "generalTextEdit_Description", "Resident withholding 20%");
			Enter(add, "rateEdit_Rate", "20");
			Accept(add);
			Assert.True(add.IsDisposed, add.StatusStripText);

			// Searching "WHT2" must bring WHT20 to the first row; the test reads only row 0.
			browse.upperCaseEdit_Code.Text = "WHT2";
			browse.HandleSearch();
			DataRow row = Grid(browse, "dataGridView1").Rows[0];
			Assert.Equal(20m, new WithholdingTaxDR(row).Rate);
			// No type was entered, so "Net" is what the screen saves when none is chosen.
			Assert.Equal("Net", row["TypeDescription"]);
			int oid = new WithholdingTaxDR(row).Oid;

			browse.HandleEdit();
			WithholdingTaxEdit edit = Opened<WithholdingTaxEdit>();
			Enter(edit, "generalTextEdit_Description", "Withholding 20");
			Accept(edit);
			Assert.Equal("Withholding 20", Common.GetStringFromSql("SELECT Description FROM WithholdingTax WHERE Oid = @p0", oid));
			browse.Close();

			Assert.Equal(oid, AdminTests.Pick(new WithholdingTaxLookup(), "WHT20"));
		}

		[Fact]
		public void ChartOfAccountsListsTheAccountsInTheOrderChosen()
		{
			// Code "0500" has to sort ahead of every seeded code for it to be the first row in
			// account order.
			NewAccount("0500", "CA");
			GeneralLedgerChartOfAccountsEdit report = Open<GeneralLedgerChartOfAccountsEdit>();
			Find<BaseCombo>(report, "cmbReportOrder").SelectedValue = Report.GeneralLedgerChartOfAccountsReport.enumReportOrder.GLAccount;
			report.HandleAccept();
			DataTable rows = LastPreview();
			Assert.Equal("0500", rows.Rows[0]["Code"]);
			Assert.Equal("Asset", rows.Rows[0]["AccountGroup"]);
			report.Close();
		}

		[Fact]
		public void CloseMonthMovesTheLedgerToTheNextMonth()
		{
			GeneralLedgerCloseMonthForm form = Open<GeneralLedgerCloseMonthForm>();
			DateTime monthEnd = Ledger.GetGeneralLedgerManagerDR().CurrentMonthEndDate;
			Assert.Equal(monthEnd, Find<DateEdit>(form, "dateEdit1").DateTimeValue);
			Assert.Equal(0, DismissingMessageBoxes(() => form.HandleAccept()));
			// Worked example: a month end of 30 April gives 1 May, then 1 June, then 31 May.
			// Calling AddMonths(1) on 30 April itself would give 30 May instead.
			Assert.Equal(monthEnd.AddDays(1).AddMonths(1).AddDays(-1), Ledger.GetGeneralLedgerManagerDR().CurrentMonthEndDate);
			// Run again, the month end is refused: it has already been closed.
			Assert.Equal(1, DismissingMessageBoxes(() => form.HandleAccept()));
			Assert.Equal(monthEnd.AddDays(1).AddMonths(1).AddDays(-1), Ledger.GetGeneralLedgerManagerDR().CurrentMonthEndDate);
			form.Close();
		}

		[Fact]
		public void BranchSalesBudgetIsSavedFromThe24MonthEdit()
		{
			// Month 24 is the year end, 31 March 2027, so month 1 falls 23 months earlier, on 30
			// April 2025.
			DateTime yearEnd = new DateTime(2027, 3, 31);
			Budget24MonthEdit edit = new Budget24MonthEdit();
			edit.DataTable = Common.GetBranchSalesBudget_24MonthSummaryDataTable(yearEnd, 1);
			edit.Show();
			Enter(edit, "decimalEdit24", "1234.5");
			Assert.True(edit.HandleAccept(), edit.StatusStripText);
			edit.Close();
			DataTable saved = Common.GetBranchSalesBudget_24MonthSummaryDataTable(yearEnd, 1);
			Assert.Equal(1234.5m, saved.Rows[0]["Month24Amount"]);
			Assert.Equal(yearEnd, saved.Rows[0]["Month24Date"]);
			Assert.Equal(new DateTime(2025, 4, 30), saved.Rows[0]["Month1Date"]);
		}

		/// <summary>
		/// Accepts a report screen and reads the preview's rows by their description.
		/// </summary>
		private static DataRow ReportRow(DataTable rows, string description)
		{
			// Single throws when the description is on no row or on more than one, so every label
			// looked up must be unique in the preview.
			return rows.Rows.Cast<DataRow>().Single(row => Convert.ToString(row["Description"]) == description);
		}

		[Fact]
		public void StatementsOfACompanyComeOutOfItsJournals()
		{
			// The company is inserted by SQL, and SCOPE_IDENTITY in the same batch returns its new
			// Oid.
			int company = Convert.ToInt32(Common.GetStringFromSql("INSERT INTO Company (Code, Description, Active) VALUES ('STMT', 'Statement company', 1); SELECT CAST(SCOPE_IDENTITY() AS int)"));
			int bank = NewAccount("1020", "CA");
			// Bank ends at 1000 + 500 - 120 = 1380. The seeded 3000 takes 1000, 4000 takes 500 and
			// 6000 takes 120, which is where the expected totals and the 380 of earnings come
			// from.
			CompanyJournal(company, DateTime.Today, false, bank, 1000m, AccountOid("3000"), -1000m);
			CompanyJournal(company, DateTime.Today, false, bank, 500m, AccountOid("4000"), -500m);
			CompanyJournal(company, DateTime.Today, false, AccountOid("6000"), 120m, bank, -120m);

			CompanyStatementOfFinancialPositionReportEdit position = Open<CompanyStatementOfFinancialPositionReportEdit>();
			Find<CompanyLookUp>(position, "companyLookUp1").IntValue = company;
			Find<DateMonthEndEdit>(position, "edtMonthEnd").Value = DateTime.Today;
			position.HandleAccept();
			DataTable rows = LastPreview();
			position.Close();
			// Equity totals 1000 plus 380 of current earnings, matching the 1380 of assets, and
			// the last row is asserted to be nil.
			Assert.Equal(1380m, ReportRow(rows, "Total Asset")["Balance"]);
			Assert.Equal(1380m, ReportRow(rows, "Total Equity")["Balance"]);
			Assert.Equal(380m, ReportRow(rows, "Current earnings")["Balance"]);
			Assert.Equal(0m, rows.Rows[rows.Rows.Count - 1]["Balance"]);

			CompanyConsolidatedProfitAndLossReportEdit profit = Open<CompanyConsolidatedProfitAndLossReportEdit>();
			Find<CompanyLookUp>(profit, "companyLookUp1").IntValue = company;
			Find<DateMonthEndEdit>(profit, "edtMonthEnd").Value = DateTime.Today;
			profit.HandleAccept();
			rows = LastPreview();
			profit.Close();
			// Income 500 less expense 120 gives the net profit of 380.
			Assert.Equal(500m, ReportRow(rows, "Total Income")["Month"]);
			Assert.Equal(-120m, ReportRow(rows, "Total Expense")["YearToDate"]);
			Assert.Equal(380m, ReportRow(rows, "Net profit")["Month"]);
		}

		[Fact]
		public void AccountImportCreatesTheAccountsOfTheFile()
		{
			// A fresh temporary name per run, so repeated runs never read an older file.
			string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "gl-import-" + Guid.NewGuid().ToString("N") + ".csv");
			// Account 6000 already exists, so only 6100 should be created, while 6000 stays at a
			// count of one.
			System.IO.File.WriteAllText(file, "AccountType,Code,Description,TaxCode\nEXP,6100,Motor vehicle & fuel,GST\nEXP,6000,Already there,GST\n");
			GeneralLedgerAccountImportForm form = Open<GeneralLedgerAccountImportForm>();
			Enter(form, "pathFilenameEdit1", file);
			form.HandleAccept();
			Assert.EndsWith("POSTING COMPLETE", Convert.ToString(Find<BaseListBox>(form, "baseListBox1").Items.Cast<object>().Last()));
			DataTable created = Common.GetDataTableFromSql("SELECT A.AccountantCode, T.Code AS TypeCode, X.Code AS TaxCode FROM GeneralLedgerAccount A "
				+ "INNER JOIN GeneralLedgerAccountType T ON T.Oid = A.GeneralLedgerAccountType INNER JOIN V7Tax X ON X.Oid = A.Tax WHERE A.Code = '6100'");
			// The expected accountant code matches the first seven letters of the description, in
			// capitals and without the space.
			Assert.Equal("MOTORVE", created.Rows[0]["AccountantCode"]);
			Assert.Equal("EXP", created.Rows[0]["TypeCode"]);
			Assert.Equal("1", Common.GetStringFromSql("SELECT COUNT(*) FROM GeneralLedgerAccount WHERE Code = '6000'"));
			// Accepting the same file a second time is expected to be refused with "Already
			// posted".
			form.HandleAccept();
			Assert.Contains("Already posted", form.StatusStripText);
			form.Close();
		}

		[Fact]
		public void JournalsMustBalanceAndKeepOffControlAccounts()
		{
			int bank = NewAccount("1010", "CA");
			int sales = AccountOid("4000");
			// 100 against -90 leaves 10 over, so the service throws before saving.
			Exception unbalanced = Assert.Throws<Exception>(() => Journal(DateTime.Today, false, bank, 100m, sales, -90m));
			Assert.Contains("does not balance", unbalanced.Message);
			Exception control = Assert.Throws<Exception>(() => Journal(DateTime.Today, false, AccountOid("1100"), 100m, sales, -100m));
			Assert.Contains("control posting", control.Message);
			// Neither rejected journal may have left lines on the bank account.
			Assert.Equal(0m, Balance(bank, DateTime.Today));

			int oid = new GeneralLedgerJournalDR(Journal(DateTime.Today, true, bank, 250m, sales, -250m)).Oid;
			Assert.Equal(250m, Balance(bank, DateTime.Today));
			// The reversal falls after today and no later than tomorrow, so by tomorrow it has
			// cancelled the 250.
			Assert.Equal(0m, Balance(bank, DateTime.Today.AddDays(1)));
			// The reversal is expected to take the next Oid and to point back at the original
			// journal.
			Assert.Equal(oid.ToString(), Common.GetStringFromSql("SELECT ReversalOfJournal FROM GeneralLedgerJournal WHERE Oid = @p0", oid + 1));
			Assert.Equal(Tuple.Create(0m, 2), JournalTotal(oid));
			Assert.Equal(Tuple.Create(0m, 2), JournalTotal(oid + 1));
		}

		[Fact]
		public void YearEndClosesTheProfitAndLossIntoTheYearEndingAccount()
		{
			// The new income type closes into the reserve, so the year end should move the income
			// account's balance there.
			int reserve = NewAccount("3900", "EQ");
			NewAccountType("INC9", enumGeneralLedgerAccountGroup.Income, reserve);
			int income = NewAccount("4990", "INC9");
			Journal(DateTime.Today, false, NewAccount("1090", "CA"), 400m, income, -400m);
			DataSet manager = Ledger.GetGeneralLedgerManagerDataSet();
			DateTime yearEnd = Ledger.GetFinancialYearEndDate(DateTime.Today);
			// The manager is first saved at the current financial year end, then moved on one year
			// and saved again. This second save is expected to post the closing journal.
			new GeneralLedgerManagerDR(manager).FinancialEndOfYearDate = yearEnd;
			manager = Ledger.SetGeneralLedgerManagerDataSet(manager);
			new GeneralLedgerManagerDR(manager).FinancialEndOfYearDate = yearEnd.AddYears(1);
			Ledger.SetGeneralLedgerManagerDataSet(manager);

			Assert.Equal(-400m, Balance(income, yearEnd));
			Assert.Equal(0m, Balance(income, yearEnd.AddDays(1)));
			Assert.Equal(-400m, Balance(reserve, yearEnd.AddDays(1)));
			// The closing journal is dated the day after the year end, which is why the income
			// balance is -400 at the year end and 0 one day later.
			int closing = Convert.ToInt32(Common.GetStringFromSql("SELECT Oid FROM GeneralLedgerJournal WHERE Instigator = @p0 AND JournalDate = @p1",
				(int)enumGeneralLedgerJournalInstigatorSelector.YearEnd, yearEnd.AddDays(1)));
			Assert.Equal(0m, JournalTotal(closing).Item1);
		}
	}
}
