/*
 * Drives the general ledger screens as a user would, using the ScreenDriver helpers to open forms,
 * type into controls found by name, press buttons and accept. Each test then checks the result in
 * one of three places: the screen's grid, the data table behind the last report preview, or the
 * database through SQL. Most tests first seed rows with plain SQL and rely on seeded codes such as
 * accounts 1000, 4000 and 6000, account types EXP and CA, and taxes EX and GST. The intercompany
 * tests work on two databases at once, ours through Common and the other through a service built
 * for its name.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Veldazo.Tests.ScreenDriver;

namespace Veldazo.Tests
{
	public partial class GeneralLedgerTests
	{
		/// <summary>
		/// Reads the Oid of an account type by its code as a string and converts it, so a test can
		/// set a type lookup directly instead of picking it on screen.
		/// </summary>
		private static int TypeOid(string code)
		{
			return Convert.ToInt32(Common.GetStringFromSql("SELECT Oid FROM GeneralLedgerAccountType WHERE Code = @p0", code));
		}

		/// <summary>
		/// PerformClick runs the button's Click handlers as a user's press would, but it first
		/// validates the active control and does nothing if the button can't be selected.
		/// </summary>
		private static void Click(Control form, string button)
		{
			Find<System.Windows.Forms.Button>(form, button).PerformClick();
		}

		/// <summary>
		/// Covers the account screens from end to end: add account 7100 under type EXP, find it,
		/// edit it, pick it through its lookup, and finally try to delete it once it has postings.
		/// </summary>
		[Fact]
		public void GeneralLedgerAccountIsAddedFoundEditedAndPicked()
		{
			GeneralLedgerAccountBrowse browse = Open<GeneralLedgerAccountBrowse>();
			browse.HandleAdd();
			GeneralLedgerAccountEdit add = Opened<GeneralLedgerAccountEdit>();
			Enter(add, "upperCaseEdit_Code", "7100");
			Enter(add, "nameEdit_Description", "Rent");
			Find<GeneralLedgerAccountTypeLookUp>(add, "generalLedgerAccountTypeLookUp1").IntValue = TypeOid("EXP");
			Accept(add);
			// An accepted edit screen closes and disposes itself; if it stays open, the status
			// strip text becomes the failure message.
			Assert.True(add.IsDisposed, add.StatusStripText);

			// The partial code "71" is expected to bring up 7100 as the first row, with type and
			// input indicator shown as descriptions rather than keys.
			browse.upperCaseEdit_Code.Text = "71";
			browse.HandleSearch();
			DataRow row = Grid(browse, "dataGridView1").Rows[0];
			Assert.Equal("Expenses", row["GeneralLedgerAccountTypeDescription"]);
			Assert.Equal("Allowed", row["InputIndicatorString"]);
			browse.HandleEdit();
			GeneralLedgerAccountEdit edit = Opened<GeneralLedgerAccountEdit>();
			Enter(edit, "nameEdit_Description", "Rent and rates");
			Accept(edit);
			// Accepting the edit is expected to refresh the browse grid still open behind it, so
			// the new description shows without a new search.
			Assert.Equal("Rent and rates", Grid(browse, "dataGridView1").Rows[0]["Description"]);
			browse.Close();
			Assert.Equal(AccountOid("7100"), AdminTests.Pick(new GeneralLedgerAccountLookUp(), "7100"));

			// An account with postings stays.
			Journal(DateTime.Today, false, AccountOid("7100"), 10m, AccountOid("1000"), -10m);
			// The browse was closed above, so a fresh one is opened, and the search must run
			// before HandleDelete so there is a current row to delete.
			browse = Open<GeneralLedgerAccountBrowse>();
			browse.upperCaseEdit_Code.Text = "7100";
			browse.HandleSearch();
			browse.HandleDelete();
			// The delete is refused because of the balanced 10 / -10 journal posted on 7100, and
			// the reason shows in the status strip.
			Assert.Contains("postings", browse.StatusStripText);
			browse.Close();
		}

		/// <summary>
		/// Adds account type FA, finds it, and picks it through its lookup.
		/// </summary>
		[Fact]
		public void GeneralLedgerAccountTypeIsAddedFoundAndPicked()
		{
			GeneralLedgerAccountTypeBrowse browse = Open<GeneralLedgerAccountTypeBrowse>();
			browse.HandleAdd();
			GeneralLedgerAccountTypeEdit add = Opened<GeneralLedgerAccountTypeEdit>();
			Enter(add, "upperCaseEdit_Code", "FA");
			Enter(add, "nameEdit_Description", "Fixed assets");
			Accept(add);
			Assert.True(add.IsDisposed, add.StatusStripText);
			browse.upperCaseEdit_Code.Text = "FA";
			browse.HandleSearch();
			// The test sets no group, so "Asset" is the group the screen stores for a new type
			// when none is entered.
			Assert.Equal("Asset", Grid(browse, "dataGridViewBase1").Rows[0]["GeneralLedgerAccountGroupString"]);
			browse.Close();
			Assert.Equal(TypeOid("FA"), AdminTests.Pick(new GeneralLedgerAccountTypeLookUp(), "FA"));
		}

		/// <summary>
		/// Adds a zero-rated tax ZR, points a new account at it, then consolidates ZR into EX.
		/// Afterwards the account is expected to carry EX and ZR is expected to be gone.
		/// </summary>
		[Fact]
		public void TaxIsAddedPickedAndConsolidated()
		{
			TaxBrowse browse = Open<TaxBrowse>();
			browse.HandleAdd();
			TaxEdit add = Opened<TaxEdit>();
			Enter(add, "upperCaseEdit_Code", "ZR");
			Enter(add, "nameEdit_Description", "Zero rated");
			Enter(add, "rateEdit_TaxRate1", "0");
			Accept(add);
			Assert.True(add.IsDisposed, add.StatusStripText);
			browse.upperCaseEdit_Code.Text = "ZR";
			browse.HandleSearch();
			Assert.Equal("Zero rated", Grid(browse, "dataGridViewBase1").Rows[0]["Description"]);
			browse.Close();
			int zeroRated = AdminTests.Pick(new TaxLookUp(), "ZR");
			int account = NewAccount("7200", "EXP");
			// The UPDATE runs through the table-returning call, with SELECT 1 as its result set;
			// the same pattern recurs below.
			Common.GetDataTableFromSql("UPDATE GeneralLedgerAccount SET Tax = @p0 WHERE Oid = @p1; SELECT 1", zeroRated, account);

			TaxConsolidateForm consolidate = Open<TaxConsolidateForm>();
			// The tax in "taxLookUp_delete" is folded into the tax in "taxLookUp_Consolidate".
			Find<TaxLookUp>(consolidate, "taxLookUp_delete").IntValue = zeroRated;
			Find<TaxLookUp>(consolidate, "taxLookUp_Consolidate").IntValue = AdminTests.Pick(new TaxLookUp(), "EX");
			consolidate.HandleAccept();
			consolidate.Close();
			Assert.Equal("EX", Common.GetStringFromSql("SELECT X.Code FROM GeneralLedgerAccount A INNER JOIN V7Tax X ON X.Oid = A.Tax WHERE A.Oid = @p0", account));
			// COUNT comes back as a string, so zero is compared as "0".
			Assert.Equal("0", Common.GetStringFromSql("SELECT COUNT(*) FROM V7Tax WHERE Code = 'ZR'"));
		}

		/// <summary>
		/// Keys a two-line journal: 75.5 to a new bank account and -75.5 to 6000. It then posts it,
		/// checks the preview and the balance, and finds it by lookup and by browse.
		/// </summary>
		[Fact]
		public void JournalIsKeyedPostedAndFound()
		{
			int bank = NewAccount("1030", "CA");
			GeneralLedgerJournalEdit edit = Open<GeneralLedgerJournalEdit>();
			Enter(edit, "edtCode", "ACCRUAL");
			Enter(edit, "edtDescription", "Month end accrual");
			Find<DateEdit>(edit, "dtedtJournalDate").Value = DateTime.Today;
			// Each line is keyed as an account plus an amount and added with btnAddToJournal; the
			// lines net to 0, which the total checks before accepting.
			foreach (var line in new[] { Tuple.Create(bank, "75.5"), Tuple.Create(AccountOid("6000"), "-75.5") })
			{
				Find<GeneralLedgerAccountLookUp>(edit, "lkupGLAccount").IntValue = line.Item1;
				Enter(edit, "edtAmount", line.Item2);
				Click(edit, "btnAddToJournal");
			}
			Assert.Equal(0m, Find<MoneyEdit>(edit, "moneyEdit_Total").DecimalValue);
			Accept(edit);
			Assert.True(edit.IsDisposed, edit.StatusStripText);
			// Posting opens a report preview, and the debit of 75.5 is read from its last row.
			DataTable report = LastPreview();
			Assert.Equal(75.5m, report.Rows[report.Rows.Count - 1]["Debit"]);
			Assert.Equal(75.5m, Balance(bank, DateTime.Today));

			// MAX(Oid) takes the newest journal with this code, in case the code already exists.
			int journal = Convert.ToInt32(Common.GetStringFromSql("SELECT MAX(Oid) FROM GeneralLedgerJournal WHERE Code = 'ACCRUAL'"));
			Assert.Equal(journal, AdminTests.Pick(new GeneralLedgerJournalLookUp(), "ACCRUAL"));
			// No HandleSearch call is made here: the code "ACCR" is typed before Show, and showing
			// the form is expected to fill the grid.
			GeneralLedgerJournalBrowse browse = new GeneralLedgerJournalBrowse();
			browse.upperCaseEdit_Code.Text = "ACCR";
			browse.Show();
			Assert.Equal(journal, Grid(browse, "dataGridViewBase1").Rows[0]["Oid"]);
			browse.Close();
		}

		/// <summary>
		/// Allocates a head office amount across branches and checks that each posted line carries
		/// its own branch's company. The head office side is expected to post under branch, company
		/// and department 1.
		/// </summary>
		[Fact]
		public void HeadOfficeAllocationPostsEachBranchWithItsCompany()
		{
			int company = NewCompany("ALLOC");
			// Creates a branch in the new company and takes its identity in the same batch.
			int branch = Convert.ToInt32(Common.GetStringFromSql("INSERT INTO Branch (Code, Description, Company, Active) VALUES ('ALLOC', 'Allocated', @p0, 1); SELECT CAST(SCOPE_IDENTITY() AS int)", company));
			GeneralLedgerJournalEdit edit = Open<GeneralLedgerJournalEdit>();
			Enter(edit, "edtCode", "HOALLOC");
			Enter(edit, "edtDescription", "Head office allocation");
			Find<DateEdit>(edit, "dtedtJournalDate").Value = DateTime.Today;
			Find<TabControl>(edit, "tabControl1").SelectedTab = Find<TabPage>(edit, "tbpgHeadOfficeAlloc");
			foreach (DataRow row in Grid(edit, "grdBranch").Rows)
			{
				// Only the new branch gets a weight, so it takes the whole total: 60 × 3 / 3 = 60,
				// and every other branch gets 0.
				row["Allocation"] = (int)row["Oid"] == branch ? 3m : 0m;
			}
			Find<MoneyEdit>(edit, "mnedtTotalToPost").DecimalValue = 60m;
			Click(edit, "btnLoadAndDisplay");
			Find<GeneralLedgerAccountLookUp>(edit, "lkupAccountToPost").IntValue = AccountOid("6000");
			Find<BranchLookUp>(edit, "lkupHeadOffice").IntValue = 1;
			Click(edit, "btnAddLineDetails");
			// MessagesShown collects the message boxes raised while accepting; a clean accept
			// raises none.
			Assert.Empty(MessagesShown(() => Accept(edit)));
			Assert.True(edit.IsDisposed);
			DataTable lines = Common.GetDataTableFromSql("SELECT L.Branch, L.Company, L.Department, L.Amount FROM GeneralLedgerJournalLine L INNER JOIN GeneralLedgerJournal J ON J.Oid = L.GeneralLedgerJournal WHERE J.Code = 'HOALLOC' ORDER BY L.Amount");
			// Ordered by amount, the head office credit of -60 comes first. The "0.##" format
			// drops trailing zeros, so -60.0000 prints as "-60".
			Assert.Equal(new[] { "1 1 1 -60", branch + " " + company + " 1 60" },
				lines.Rows.Cast<DataRow>().Select(row => string.Join(" ", row["Branch"], row["Company"], row["Department"], Convert.ToDecimal(row["Amount"]).ToString("0.##"))));
		}

		/// <summary>
		/// Posts 300 between a new bank account and 4000 for a new company TB. Four trial balance
		/// screens are then expected to report that journal, each in its own columns.
		/// </summary>
		[Fact]
		public void TrialBalancesAddUpTheJournals()
		{
			int company = Convert.ToInt32(Common.GetStringFromSql("INSERT INTO Company (Code, Description, Active) VALUES ('TB', 'Trial balance company', 1); SELECT CAST(SCOPE_IDENTITY() AS int)"));
			int bank = NewAccount("1040", "CA");
			CompanyJournal(company, DateTime.Today, false, bank, 300m, AccountOid("4000"), -300m);
			// The last day of the current month: the first of the month, plus one month, less one
			// day. For example, 10 Feb gives 1 Feb, then 1 Mar, then 28 or 29 Feb.
			DateTime monthEnd = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(1).AddDays(-1);

			GeneralLedgerTrialBalanceEdit last = Open<GeneralLedgerTrialBalanceEdit>();
			Find<CompanyLookUp>(last, "lkupCompany").IntValue = company;
			Find<DateMonthEndEdit>(last, "edtMonthEnd").Value = monthEnd;
			last.HandleAccept();
			DataTable rows = LastPreview();
			last.Close();
			// The last preview row holds the totals, which must balance at 300 on both sides.
			DataRow total = rows.Rows[rows.Rows.Count - 1];
			Assert.Equal(total["Debit"], total["Credit"]);
			Assert.Equal(300m, total["Debit"]);

			GeneralLedgerTrialBalanceCEdit change = Open<GeneralLedgerTrialBalanceCEdit>();
			Find<CompanyLookUp>(change, "companyLookUp1").IntValue = company;
			Find<DateMonthEndEdit>(change, "edtMonthEnd").Value = monthEnd;
			change.HandleAccept();
			rows = LastPreview();
			change.Close();
			// Single throws unless exactly one row has account 1040, so a duplicated account row
			// fails the test too.
			DataRow bankRow = rows.Rows.Cast<DataRow>().Single(row => Convert.ToString(row["Account"]) == "1040");
			Assert.Equal(300m, bankRow["Change"]);
			Assert.Equal(300m, bankRow["Closing"]);

			GeneralLedgerTrialBalanceBEdit budget = Open<GeneralLedgerTrialBalanceBEdit>();
			Find<CompanyLookUp>(budget, "lkupCompany").IntValue = company;
			Find<DateMonthEndEdit>(budget, "edtMonthEnd").Value = monthEnd;
			budget.HandleAccept();
			rows = LastPreview();
			budget.Close();
			Assert.Equal(-300m, rows.Rows.Cast<DataRow>().Single(row => Convert.ToString(row["Account"]) == "4000")["MonthActual"]);

			GeneralLedgerTrialBalanceEEdit actual = Open<GeneralLedgerTrialBalanceEEdit>();
			Find<CompanyLookUp>(actual, "lkupCompany").IntValue = company;
			Find<DateMonthEndEdit>(actual, "edtMonthEnd").Value = monthEnd;
			actual.HandleAccept();
			rows = LastPreview();
			actual.Close();
			Assert.Equal(300m, rows.Rows.Cast<DataRow>().Single(row => Convert.ToString(row["Account"]) == "1040")["YearToDateActual"]);
		}

		/// <summary>
		/// Runs a method of the screen that only its menus or events reach (a context menu item,
		/// an event handler).
		/// </summary>
		internal static object Call(object screen, string method, params object[] arguments)
		{
			// Finds instance methods of any visibility on the runtime type. A name with several
			// overloads throws AmbiguousMatchException, a missing name ends in a
			// NullReferenceException, and anything the method throws arrives wrapped in
			// TargetInvocationException.
			return screen.GetType().GetMethod(method, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public).Invoke(screen, arguments);
		}

		/// <summary>
		/// Leaves the control as a user tabbing out of it does.
		/// </summary>
		internal static void Leave(Control control)
		{
			// OnLeave is looked up on Control but invoked on the given control, so any override in
			// a derived lookup runs. Only the Leave event is raised; focus does not move and no
			// validation events fire.
			typeof(Control).GetMethod("OnLeave", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
		}

		/// <summary>
		/// Sets both dates inside a DateRangeEdit, reaching its two inner date editors by name.
		/// </summary>
		private static void DateRange(Control form, string name, DateTime begin, DateTime end)
		{
			DateRangeEdit range = Find<DateRangeEdit>(form, name);
			Find<DateEdit>(range, "dateEdit_BeginDate").Value = begin;
			Find<DateEdit>(range, "dateEdit_EndDate").Value = end;
		}

		private static int NewCompany(string code)
		{
			// The code fills both Code and Description; SCOPE_IDENTITY returns the new company's
			// Oid from the same batch.
			return Convert.ToInt32(Common.GetStringFromSql("INSERT INTO Company (Code, Description, Active) VALUES (@p0, @p0, 1); SELECT CAST(SCOPE_IDENTITY() AS int)", code));
		}

		/// <summary>
		/// Defines report CASH with one line covering only account 1050 and previews the 80 posted
		/// to it. It then finds the report and edits its description, checking that the edit leaves
		/// the line in place.
		/// </summary>
		[Fact]
		public void GeneralLedgerReportIsDefinedPreviewedFoundAndEdited()
		{
			int bank = NewAccount("1050", "CA");
			Journal(DateTime.Today, false, bank, 80m, AccountOid("4000"), -80m);
			GeneralLedgerReportBrowse browse = Open<GeneralLedgerReportBrowse>();
			browse.HandleAdd();
			GeneralLedgerReportEdit add = Opened<GeneralLedgerReportEdit>();
			AdminTests.Enter(add, "Code", "CASH");
			AdminTests.Enter(add, "Description", "Cash position");
			// The line editor opens through a method that only the screen's menus reach, so it is
			// called by reflection.
			Call(add, "HandleAdd");
			GeneralLedgerReportLineEdit line = Opened<GeneralLedgerReportLineEdit>();
			AdminTests.Enter(line, "Description", "Bank 1050");
			AdminTests.Enter(line, "StartGeneralLedgerAccountCode", "1050");
			AdminTests.Enter(line, "EndGeneralLedgerAccountCode", "1050");
			// AdminTests.Accept reports whether the accept succeeded; the status text explains a
			// failure.
			Assert.True(AdminTests.Accept(line), line.StatusStripText);
			Find<DateMonthEndEdit>(add, "dateMonthEndEdit_PreviewDate").Value = DateTime.Today;
			Click(add, "button_PreviewReport");
			DataTable rows = LastPreview();
			Assert.Equal(80m, ReportRow(rows, "Bank 1050")["Month"]);
			Assert.True(AdminTests.Accept(add), add.StatusStripText);

			browse.upperCaseEdit_Code.Text = "CASH";
			browse.HandleSearch();
			Assert.Equal("Cash position", Grid(browse, "dataGridView1").Rows[0]["Description"]);
			browse.HandleEdit();
			GeneralLedgerReportEdit edit = Opened<GeneralLedgerReportEdit>();
			AdminTests.Enter(edit, "Description", "Cash at bank");
			Assert.True(AdminTests.Accept(edit), edit.StatusStripText);
			Assert.Equal("Cash at bank", Grid(browse, "dataGridView1").Rows[0]["Description"]);
			// Editing the header keeps its one line: the count stays 1.
			Assert.Equal("1", Common.GetStringFromSql("SELECT COUNT(*) FROM GeneralLedgerReportLine L INNER JOIN GeneralLedgerReport R ON R.Oid = L.GeneralLedgerReport WHERE R.Code = 'CASH'"));
			browse.Close();
		}

		/// <summary>
		/// Keys two monthly budget amounts for account 4000 at branch 1 and department 1, then
		/// reads them back from the annual budget report.
		/// </summary>
		[Fact]
		public void BudgetIsKeyedForABranchAndShownInTheAnnualBudget()
		{
			// A fixed year end makes the report's month columns known: the year ending 31 March
			// 2028 starts at Apr 2027.
			DateTime yearEnd = new DateTime(2028, 3, 31);
			GeneralLedgerBudgetEdit edit = Open<GeneralLedgerBudgetEdit>();
			Find<DateMonthEndEdit>(edit, "edtYearEnd").Value = yearEnd;
			Find<BranchLookUp>(edit, "lkupBranch").IntValue = 1;
			// Without a department, loading raises exactly one message box and binds no data to
			// the grid.
			Assert.Equal(1, DismissingMessageBoxes(() => Click(edit, "btnLoadBudget")));
			Assert.Null(Find<DataGridView>(edit, "grdBudgetLines").DataSource);
			Find<DepartmentLookUp>(edit, "departmentLookUp1").IntValue = 1;
			Click(edit, "btnLoadBudget");
			DataGridView grid = Find<DataGridView>(edit, "grdBudgetLines");
			grid.Focus();
			// Editing starts on account 4000's "Month13Amount" cell.
			grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(row => "4000".Equals(row.Cells["Code"].Value)).Cells["Month13Amount"];
			foreach (string typed in new[] { "1000", "250" })
			{
				// BeginEdit(true) selects the cell's existing text, so the typed text replaces it.
				grid.BeginEdit(true);
				grid.EditingControl.Text = typed;
				// Enter, as the keyboard sends it to the cell being typed in
				Press(grid.EditingControl, Keys.Enter);
			}
			// The test expects each Enter to move on to the next month's cell. That puts 1000 in
			// Apr 2027 and 250 in May 2027, for a total of 1250.
			Click(edit, "btnSaveBudget");
			Assert.Equal("Budget saved", edit.StatusStripText);
			edit.Close();

			GeneralLedgerAnnualBudgetReportEdit report = Open<GeneralLedgerAnnualBudgetReportEdit>();
			Find<DateEdit>(report, "edtYearEndDate").Value = yearEnd;
			Find<BranchLookUp>(report, "branchLookUp1").IntValue = 1;
			report.HandleAccept();
			DataRow sales = LastPreview().Rows.Cast<DataRow>().Single(row => Convert.ToString(row["Account"]) == "4000");
			report.Close();
			Assert.Equal(1000m, sales["Apr 2027"]);
			Assert.Equal(250m, sales["May 2027"]);
			Assert.Equal(1250m, sales["Total"]);
		}

		/// <summary>
		/// Posts 700 of income and 200 of expense for a new company. It then checks the branch 1
		/// profit and loss report and the statement of financial performance for the same month.
		/// </summary>
		[Fact]
		public void BranchStatementsComeOutOfTheBranchJournals()
		{
			int company = NewCompany("BRST");
			int bank = NewAccount("1060", "CA");
			CompanyJournal(company, DateTime.Today, false, bank, 700m, AccountOid("4000"), -700m);
			CompanyJournal(company, DateTime.Today, false, AccountOid("6000"), 200m, bank, -200m);

			BranchProfitAndLossReportEdit profit = Open<BranchProfitAndLossReportEdit>();
			Find<CompanyLookUp>(profit, "companyLookUp1").IntValue = company;
			Find<BranchLookUp>(profit, "lkupBranch").IntValue = 1;
			Find<DateMonthEndEdit>(profit, "edtMonthEnd").Value = DateTime.Today;
			profit.HandleAccept();
			DataTable rows = LastPreview();
			profit.Close();
			Assert.Equal(700m, ReportRow(rows, "Total Income")["Month"]);
			// Year to date net profit is 700 income less 200 expense, so 500.
			Assert.Equal(500m, ReportRow(rows, "Net profit")["YearToDate"]);

			BranchStatementOfFinancialPerformanceReportEdit performance = Open<BranchStatementOfFinancialPerformanceReportEdit>();
			Find<CompanyLookUp>(performance, "companyLookUp1").IntValue = company;
			Find<BranchLookUp>(performance, "lkupBranch").IntValue = 1;
			Find<DateMonthEndEdit>(performance, "edtMonthEnd").Value = DateTime.Today;
			performance.HandleAccept();
			rows = LastPreview();
			performance.Close();
			// This report shows the expense as -200, while the profit and loss report shows income
			// as a positive 700.
			Assert.Equal(-200m, ReportRow(rows, "Total Expense")["Month"]);
			Assert.Equal(500m, ReportRow(rows, "Net surplus")["YearToDate"]);
			// The company is new, so last year's column is 0.
			Assert.Equal(0m, ReportRow(rows, "Net surplus")["LastYearToDate"]);
		}

		/// <summary>
		/// Records 14 of GST against a 100 expense line. The variance report is expected to work
		/// out 15 on that line and report the 1 shortfall.
		/// </summary>
		[Fact]
		public void TaxVarianceShowsTheTaxRecordedAgainstTheRate()
		{
			int gst = AdminTests.Pick(new TaxLookUp(), "GST");
			int expense = NewAccount("6200", "EXP");
			// Journal's result is wrapped in GeneralLedgerJournalDR to read the new journal's Oid.
			int journal = new GeneralLedgerJournalDR(Journal(DateTime.Today, false, expense, 100m, AccountOid("1000"), -100m)).Oid;
			// Only the expense line of that journal gets the tax code and tax amount.
			Common.GetDataTableFromSql("UPDATE GeneralLedgerJournalLine SET Tax = @p0, TaxAmount = 14 WHERE GeneralLedgerJournal = @p1 AND GeneralLedgerAccount = @p2; SELECT 1", gst, journal, expense);

			GeneralLedgerJournalTaxVarianceReportEdit report = Open<GeneralLedgerJournalTaxVarianceReportEdit>();
			report.HandleAccept();
			// Accepting with no tax code is refused with this status message, and no preview is
			// made.
			Assert.Equal("Tax Code must be entered", report.StatusStripText);
			Find<TaxLookUp>(report, "taxLookUp1").IntValue = gst;
			DateRange(report, "dateRangeEdit1", DateTime.Today, DateTime.Today);
			report.HandleAccept();
			DataTable rows = LastPreview();
			report.Close();
			DataRow row = rows.Rows.Cast<DataRow>().Single(r => Convert.ToString(r["Account"]) == "6200");
			Assert.Equal(15m, row["TaxWorkedOut"]);
			// The variance is the recorded 14 less the 15 worked out, so -1.
			Assert.Equal(-1m, row["Variance"]);
		}

		/// <summary>
		/// Posts 40 to the bank account on the day before the month starts, then 60 in and 15 out
		/// on the first day of the month. The report for the month is then checked row by row.
		/// </summary>
		[Fact]
		public void TransactionReportShowsTheAccountsLinesWithItsOpeningBalance()
		{
			int bank = NewAccount("1070", "CA");
			DateTime monthBegin = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
			Journal(monthBegin.AddDays(-1), false, bank, 40m, AccountOid("4000"), -40m);
			Journal(monthBegin, false, bank, 60m, AccountOid("4000"), -60m);
			Journal(monthBegin, false, AccountOid("6000"), 15m, bank, -15m);

			GeneralLedgerTransactionReportEdit report = Open<GeneralLedgerTransactionReportEdit>();
			Find<GeneralLedgerAccountLookUp>(report, "generalLedgerAccountLookUp1").IntValue = bank;
			DateRange(report, "dateRangeEdit1", monthBegin, monthBegin.AddMonths(1).AddDays(-1));
			report.HandleAccept();
			DataTable rows = LastPreview();
			report.Close();
			// Four rows are expected: opening balance 40, debit 60, credit 15, and a closing
			// balance of 40 + 60 - 15 = 85.
			Assert.Equal(4, rows.Rows.Count);
			Assert.Equal(40m, rows.Rows[0]["Balance"]);
			Assert.Equal(60m, rows.Rows[1]["Debit"]);
			Assert.Equal(15m, rows.Rows[2]["Credit"]);
			Assert.Equal(85m, rows.Rows[3]["Balance"]);
		}

		/// <summary>
		/// Reallocates 30 of card fees across branches and checks the journal that accepting the
		/// form opens.
		/// </summary>
		[Fact]
		public void CardFeesAreReallocatedByAJournalOfTheBranchesShares()
		{
			int fees = NewAccount("6300", "EXP");
			int journal = new GeneralLedgerJournalDR(Journal(DateTime.Today, false, fees, 30m, AccountOid("1000"), -30m)).Oid;
			// The journal's lines are set to the default currency from DatabaseManager before the
			// form reads them.
			Common.GetDataTableFromSql("UPDATE GeneralLedgerJournalLine SET Currency = (SELECT DefaultCurrency FROM DatabaseManager) WHERE GeneralLedgerJournal = @p0; SELECT 1", journal);

			GeneralLedgerReAllocateCardFeesForm form = Open<GeneralLedgerReAllocateCardFeesForm>();
			form.HandleAccept();
			// Accepting with no fee account is refused with this message.
			Assert.Equal("Card Fee General Ledger Account must be given", form.StatusStripText);
			GeneralLedgerAccountLookUp account = Find<GeneralLedgerAccountLookUp>(form, "generalLedgerAccountLookUp1");
			account.IntValue = fees;
			// The fee account is picked in code, so leaving the lookup is what loads the branch
			// grid.
			Leave(account);
			DataRow branch = Grid(form, "dataGridViewBase1").Rows.Cast<DataRow>().Single();
			Assert.Equal(30m, Convert.ToDecimal(branch["Fees"]));
			// With no takings in the month, the single branch carries the 30 of fees and an
			// adjustment of -30. The next test, where that branch has all the takings, expects 0.
			Assert.Equal(-30m, Convert.ToDecimal(branch["Adjustment"]));
			Assert.True(AdminTests.Accept(form), form.StatusStripText);
			GeneralLedgerJournalEdit edit = Opened<GeneralLedgerJournalEdit>();
			DataRow line = Grid(edit, "grdJournalLines").Rows.Cast<DataRow>().Single();
			Assert.Equal(fees, new GeneralLedgerJournalLineDR(line).GeneralLedgerAccount);
			Assert.Equal(-30m, new GeneralLedgerJournalLineDR(line).Amount);
			// The journal screen opened by the accept is closed with the close marked as required
			// by the program, as the sales order screen is below.
			edit.FormCloseRequestBy = BaseForm.enumFormCloseRequestedBy.ProgramMustClose;
			edit.Close();
		}

		/// <summary>
		/// Fees are posted on 15 June 2027. A till close of 1000 takings for branch 1 is made at
		/// 14:00 on 31 May, the last day of the prior month, and the form is run for the month
		/// ending 30 June.
		/// </summary>
		[Fact]
		public void CardFeesAreSharedByTakingsClosedOnTheLastDayOfThePriorMonth()
		{
			int fees = NewAccount("6310", "EXP");
			int journal = new GeneralLedgerJournalDR(Journal(new DateTime(2027, 6, 15), false, fees, 30m, AccountOid("1000"), -30m)).Oid;
			// Within one batch, SCOPE_IDENTITY in the receipt insert returns the till close Oid
			// inserted just before it.
			Common.GetDataTableFromSql("UPDATE GeneralLedgerJournalLine SET Currency = (SELECT DefaultCurrency FROM DatabaseManager) WHERE GeneralLedgerJournal = @p0;"
				+ " INSERT INTO CashBookTillClose (Branch, TillCloseDateTime) VALUES (1, '2027-05-31T14:00:00');"
				+ " INSERT INTO CashBookTillReceipt (Branch, Account, PaymentMethod, Amount, CashBookTillClose) SELECT 1, Oid, 5, 1000, CAST(SCOPE_IDENTITY() AS int) FROM Account WHERE Code = 'OTHER'; SELECT 1", journal);

			GeneralLedgerReAllocateCardFeesForm form = Open<GeneralLedgerReAllocateCardFeesForm>();
			Find<DateMonthEndEdit>(form, "dateMonthEndEdit1").Value = new DateTime(2027, 6, 30);
			GeneralLedgerAccountLookUp account = Find<GeneralLedgerAccountLookUp>(form, "generalLedgerAccountLookUp1");
			account.IntValue = fees;
			Leave(account);
			DataRow branch = Grid(form, "dataGridViewBase1").Rows.Cast<DataRow>().Single();
			Assert.Equal(1000m, Convert.ToDecimal(branch["Paid"]));
			// With 1000 paid and no other branch, branch 1's share is the whole 30, so no
			// adjustment is needed.
			Assert.Equal(0m, Convert.ToDecimal(branch["Adjustment"]));
			form.Close();
		}

		/// <summary>
		/// Creates WHTOLD and WHTNEW and points an entity at WHTOLD. Consolidating is expected to
		/// move the entity to WHTNEW, delete WHTOLD and clear the delete lookup to 0.
		/// </summary>
		[Fact]
		public void WithholdingTaxIsConsolidatedIntoAnother()
		{
			foreach (string code in new[] { "WHTOLD", "WHTNEW" })
			{
				Common.GetDataTableFromSql("INSERT INTO WithholdingTax (Code, Description, Active, Rate, Type) VALUES (@p0, @p0, 1, 10, 0); SELECT 1", code);
			}
			int old = AdminTests.Pick(new WithholdingTaxLookup(), "WHTOLD");
			int kept = AdminTests.Pick(new WithholdingTaxLookup(), "WHTNEW");
			Common.GetDataTableFromSql("INSERT INTO Entity (Code, Description, Active, WithholdingTax) VALUES ('WHTENT', 'Contractor', 1, @p0); SELECT 1", old);

			WithholdingTaxConsolidateForm form = Open<WithholdingTaxConsolidateForm>();
			Find<WithholdingTaxLookup>(form, "withholdingTaxLookup_Delete").IntValue = old;
			Find<WithholdingTaxLookup>(form, "withholdingTaxLookup_Consolidate").IntValue = kept;
			form.HandleAccept();
			Assert.Equal(0, Find<WithholdingTaxLookup>(form, "withholdingTaxLookup_Delete").IntValue);
			form.Close();
			Assert.Equal(kept.ToString(), Common.GetStringFromSql("SELECT WithholdingTax FROM Entity WHERE Code = 'WHTENT'"));
			Assert.Equal("0", Common.GetStringFromSql("SELECT COUNT(*) FROM WithholdingTax WHERE Code = 'WHTOLD'"));
		}

		/// <summary>
		/// The other company's database that the seed names (the fixture loads it as
		/// db/create-databases does), and its common service.
		/// </summary>
		private static CommonService OtherCompany(out string other)
		{
			// The same name is later offered in the intercompany screen's database combo.
			other = Common.GetDatabaseManagerDR().OtherDatabaseNames;
			return ClientApplicationManager.Instance.Factory.ForDatabase(other).GetCommonService();
		}

		/// <summary>
		/// A receivable invoice of today on the account of the database: 2 of the stock item at 10.00 plus GST.
		/// </summary>
		private static int InvoiceOn(CommonService database, int account, int stock, string reference)
		{
			// The header amounts agree with the line: 2 × 10 = 20, plus 3 tax, gives 23. The
			// reference becomes OurReference, and the AccountTransaction Oid is returned because
			// that is the row the intercompany grids list.
			int transaction = Convert.ToInt32(database.GetStringFromSql("INSERT INTO AccountTransaction (Account, AccountTransactionType, TransactionDate, OurReference, YourReference, Description, Amount, TaxAmount, Branch) "
				+ "VALUES (@p0, 1001, @p1, @p2, 'PO77/JOB5', 'Parts', 23, 3, 1); SELECT CAST(SCOPE_IDENTITY() AS int)", account, DateTime.Today, reference));
			int invoice = Convert.ToInt32(database.GetStringFromSql("INSERT INTO ReceivableInvoice (AccountTransaction, ReceivableAccount, Branch, InvoiceDate, ExcludingTaxAmount, TaxAmount, IncludingTaxAmount) "
				+ "VALUES (@p0, @p1, 1, @p2, 20, 3, 23); SELECT CAST(SCOPE_IDENTITY() AS int)", transaction, account, DateTime.Today));
			database.GetDataTableFromSql("INSERT INTO ReceivableInvoiceLine (ReceivableInvoice, Stock, Description, Quantity, Price, DiscountPercent, DiscountedPrice, ExcludingTaxAmount, TaxAmount) "
				+ "VALUES (@p0, @p1, 'Parts', 2, 10, 0, 10, 20, 3); SELECT 1", invoice, stock);
			return transaction;
		}

		/// <summary>
		/// A stock item of the code in the database, its Oid.
		/// </summary>
		private static int NewStock(CommonService database, string code)
		{
			// The item is matched across databases by its code: the caller creates the same code
			// in both databases when an invoice must be carried over.
			return Convert.ToInt32(database.GetStringFromSql("INSERT INTO Stock (Code, FullDescription, SellingPrice, StandardCostPrice) VALUES (@p0, 'Parts', 10, 6); SELECT CAST(SCOPE_IDENTITY() AS int)", code));
		}

		/// <summary>
		/// The same account lookup by code, run against whichever database's service is passed.
		/// </summary>
		private static int AccountOid(CommonService database, string code)
		{
			return Convert.ToInt32(database.GetStringFromSql("SELECT Oid FROM Account WHERE Code = @p0", code));
		}

		/// <summary>
		/// Sets up a receivable client ICCLIENT in the other database and stock ICPART1 in both
		/// databases. It then invoices our account OTHER and charges that invoice to ICCLIENT
		/// through the form.
		/// </summary>
		[Fact]
		public void OurInvoiceIsChargedToACustomerOfTheOtherDatabase()
		{
			string other;
			CommonService otherCompany = OtherCompany(out other);
			otherCompany.GetDataTableFromSql("INSERT INTO Entity (Code, Description, Type, Active) VALUES ('ICCLIENT', 'Their client', 1, 1); "
				+ "INSERT INTO Account (Code, Description, AccountType, Active, MainEntity, Company, Branch) SELECT 'ICCLIENT', 'Their client', 1001, 1, Oid, 1, 1 FROM Entity WHERE Code = 'ICCLIENT'; "
				+ "INSERT INTO ReceivableAccount (Oid, PaymentTerms) SELECT Oid, 2 FROM Account WHERE Code = 'ICCLIENT'; SELECT 1");
			int client = AccountOid(otherCompany, "ICCLIENT");
			NewStock(otherCompany, "ICPART1");
			int transaction = InvoiceOn(Common, AccountOid(Common, "OTHER"), NewStock(Common, "ICPART1"), "INV-O1");

			ChargeOtherInterCompanyCustomersForm form = Open<ChargeOtherInterCompanyCustomersForm>();
			// Choosing the other database and leaving the receivable lookup loads our OTHER
			// transactions into "dataGridViewBase1".
			Find<BaseCombo>(form, "baseCombo1").SelectedItem = other;
			ReceivableAccountLookUp lookup = Find<ReceivableAccountLookUp>(form, "receivableAccountLookUp1");
			lookup.IntValue = AccountOid(Common, "OTHER");
			Leave(lookup);
			Find<UpperCaseEdit>(form, "upperCaseEdit_ClientAccount").Text = "ICCLIENT";
			AdminTests.Highlight(form, "Code", "ICCLIENT", "dataGridViewBase_ReceivableAccount");
			AdminTests.Highlight(form, "Oid", transaction, "dataGridViewBase1");
			// Accept returns false, yet the status strip is empty and the grid is empty: the
			// charged transaction drops off the list and the form stays open.
			Assert.False(AdminTests.Accept(form));
			Assert.True(string.IsNullOrEmpty(form.StatusStripText), form.StatusStripText);
			Assert.Equal(0, Grid(form, "dataGridViewBase1").Rows.Count);
			form.Close();

			Assert.Equal("True", Common.GetStringFromSql("SELECT OtherSystemAllocated FROM AccountTransaction WHERE Oid = @p0", transaction));
			// The money column reads back with four decimals, hence "20.0000".
			Assert.Equal("20.0000", otherCompany.GetStringFromSql("SELECT ExcludingTaxAmount FROM ReceivableInvoice WHERE ReceivableAccount = @p0", client));
			Assert.Equal("1", otherCompany.GetStringFromSql("SELECT Branch FROM ReceivableInvoice WHERE ReceivableAccount = @p0", client));
			// The other database records the charge on its account MAIN-S with our reference
			// prefixed by "EX-".
			Assert.Equal("EX-INV-O1", otherCompany.GetStringFromSql("SELECT T.OurReference FROM AccountTransaction T INNER JOIN Account A ON A.Oid = T.Account WHERE A.Code = 'MAIN-S'"));
		}

		/// <summary>
		/// Two invoices are raised in the other database to its account MAIN. INV-U1 is for
		/// ICPART2, which exists in both databases, and INV-U2 is for ICPART3, which exists only
		/// there. The first is charged on to a new trade customer of ours through a sales order;
		/// the second must stay unprocessed.
		/// </summary>
		[Fact]
		public void OtherDatabasesInvoiceToUsIsChargedOnToOurCustomer()
		{
			string other;
			CommonService otherCompany = OtherCompany(out other);
			NewStock(Common, "ICPART2");
			int transaction = InvoiceOn(otherCompany, AccountOid(otherCompany, "MAIN"), NewStock(otherCompany, "ICPART2"), "INV-U1");
			int unmatched = InvoiceOn(otherCompany, AccountOid(otherCompany, "MAIN"), NewStock(otherCompany, "ICPART3"), "INV-U2");
			int customer = ReceivableTests.NewAccount(0m);
			// The new customer is moved to account type TRADE before the form uses it.
			Common.GetDataTableFromSql("UPDATE Account SET AccountType = (SELECT Oid FROM AccountType WHERE Code = 'TRADE') WHERE Oid = @p0; SELECT 1", customer);

			ChargeOurInterCompanyCustomersForm form = Open<ChargeOurInterCompanyCustomersForm>();
			// The form opens with OTHER-S as our payable account for the other database.
			Assert.Equal("OTHER-S", Find<UpperCaseEdit>(form, "upperCaseEdit_OtherBranchPayableAccountForUs").Text);
			AdminTests.Highlight(form, "Oid", transaction, "dataGridViewBase1");
			Assert.False(AdminTests.Accept(form));
			Assert.Contains("At least one of Receivable Account or Sales Order must be entered", form.StatusStripText);
			Find<ReceivableAccountLookUp>(form, "receivableAccountLookUp2").IntValue = customer;
			// Clearing the status first makes the next check reflect only the second accept.
			form.StatusStripText = "";
			AdminTests.Accept(form);
			Assert.True(string.IsNullOrEmpty(form.StatusStripText), form.StatusStripText);
			// The sales order that received the charge is read from the form before closing the
			// sales order screen that the accept opened.
			int order = Find<SalesOrderLookUp>(form, "salesOrderLookUp_LatestSalesOrderAddedTo").IntValue;
			SalesOrderEdit salesOrder = Opened<SalesOrderEdit>();
			salesOrder.FormCloseRequestBy = BaseForm.enumFormCloseRequestedBy.ProgramMustClose;
			salesOrder.Close();
			// A supplier invoice that can't be made (its stock code is not in our database) leaves
			// its transaction unprocessed and listed.
			AdminTests.Highlight(form, "Oid", unmatched, "dataGridViewBase1");
			Click(form, "button_MarkAsProcessedAndCreatePayableInvoices");
			Assert.False(string.IsNullOrEmpty(form.StatusStripText));
			Assert.Equal(1, Grid(form, "dataGridViewBase1").Rows.Count);
			form.Close();

			Assert.Equal("True", otherCompany.GetStringFromSql("SELECT OtherSystemAllocated FROM AccountTransaction WHERE Oid = @p0", transaction));
			Assert.Equal("False", otherCompany.GetStringFromSql("SELECT OtherSystemAllocated FROM AccountTransaction WHERE Oid = @p0", unmatched));
			DataRow line = Common.GetDataTableFromSql("SELECT * FROM SalesOrderLine L INNER JOIN SalesOrder O ON O.Oid = L.SalesOrder WHERE O.Oid = @p0 AND O.ReceivableAccount = @p1", order, customer).Rows[0];
			Assert.Equal(2m, Convert.ToDecimal(line["Quantity"]));
			// On our side the supplier transaction on OTHER-S keeps the reference INV-U1
			// unprefixed.
			Assert.Equal("INV-U1", Common.GetStringFromSql("SELECT T.OurReference FROM AccountTransaction T INNER JOIN Account A ON A.Oid = T.Account WHERE A.Code = 'OTHER-S' AND T.OurReference = 'INV-U1'"));
		}
	}
}
