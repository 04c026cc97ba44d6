/*
 * Drives the account screens and services end to end against one shared database. Each test seeds
 * its own rows through the services or parameterised inserts. It then works the real forms by
 * setting control values, pushing them through their bindings and pressing buttons or calling the
 * Handle methods, and checks both the screens' grids and the saved rows. Reports are read back
 * from the preview window's grid, or from the files that printing leaves in the print folder.
 * Belonging to the Database collection keeps xUnit from running these tests in parallel with other
 * classes of that collection.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Veldazo.Tests.ScreenDriver;

namespace Veldazo.Tests
{
	[Collection("Database")]
	public partial class AccountTests
	{
		private static AccountService Accounts { get { return ClientApplicationManager.Instance.Factory.GetAccountService(); } }
		private static CommonService Common { get { return ClientApplicationManager.Instance.Factory.GetCommonService(); } }

		/// <summary>
		/// Static, so one main window is shared by every test in the class: the first Open or Click
		/// creates and shows it, and nothing here closes it.
		/// </summary>
		private static MainForm main;

		/// <summary>
		/// Opens a screen from the main window's menu, as a user would.
		/// </summary>
		private static T Open<T>(string fields = "") where T : Form
		{
			if (main == null)
			{
				main = new MainForm();
				main.Show();
			}
			// The screen name is the form's type name followed by the extra words, so
			// Open<AccountImportForm>(" IsPayableAccount") asks for "AccountImportForm
			// IsPayableAccount"; the leading space in fields is the separator.
			Form form = main.OpenScreen(typeof(T).Name + fields);
			Assert.NotNull(form);
			return (T)form;
		}

		/// <summary>
		/// Opens a screen by clicking its item in the main window's menu.
		/// </summary>
		private static T Click<T>(string item) where T : Form
		{
			if (main == null)
			{
				main = new MainForm();
				main.Show();
			}
			// Searches only one level deep, the drop-down items of each top menu, and every top
			// item must be a ToolStripMenuItem for the cast. Single throws unless exactly one item
			// has the name.
			main.MainMenuStrip.Items.Cast<ToolStripMenuItem>().SelectMany(menu => menu.DropDownItems.Cast<ToolStripItem>()).Single(menuItem => menuItem.Name == item).PerformClick();
			return Opened<T>();
		}

		/// <summary>
		/// Hands what a control holds to what it is bound to, as leaving the control does.
		/// </summary>
		private static void Leave(Control control)
		{
			// Tests set control values in code, which never fires a leave; writing each binding
			// pushes the value into the bound row so that a following HandleAccept or save sees
			// it.
			foreach (Binding binding in control.DataBindings)
			{
				binding.WriteValue();
			}
		}

		private static DataTable Grid(Control parent, string name)
		{
			// The grid must be bound straight to a DataTable for this cast; the table returned is
			// the live source, so later edits to it show up in assertions.
			return (DataTable)Find<DataGridView>(parent, name).DataSource;
		}

		/// <summary>
		/// Accepts a report screen and reads the rows of the preview it opened.
		/// </summary>
		private static DataTable Preview(BaseForm report)
		{
			report.HandleAccept();
			// Last picks the most recently opened preview, the one this Accept should have opened.
			// The rows are read before Close, and the DataTable stays usable after the window is
			// gone.
			Form preview = Application.OpenForms.Cast<Form>().Last(form => form.Name == "XtraReportPreview");
			DataTable rows = Grid(preview, "dataGridViewReport");
			preview.Close();
			return rows;
		}

		/// <summary>
		/// A bank account saved as the bank account edit saves it.
		/// </summary>
		private static int NewBankAccount(string name, string number)
		{
			DataSet dataSet = BankAccountDR.ConstructDataSet();
			BankAccountDR dr = new BankAccountDR(dataSet);
			dr.AccountName = name;
			// Parse fills the number's fields from text shaped like "12-3456-7890123-00". The data
			// set that SetBankAccountDataSet hands back is wrapped again to read the Oid that the
			// save assigned.
			dr.Parse(number);
			return new BankAccountDR(Common.SetBankAccountDataSet(dataSet)).Oid;
		}

		private static int Insert(string table, string columns, params object[] values)
		{
			// Builds one placeholder per value in order, so three values give "@p0, @p1, @p2",
			// matched by position to the names in columns; the two lists must have the same count.
			string parameters = "";
			for (int i = 0; i < values.Length; i++)
			{
				parameters += (i > 0 ? ", " : "") + "@p" + i;
			}
			// SCOPE_IDENTITY returns the identity just created by this insert; the cast to int
			// lets Convert.ToInt32 read the single cell of the one-row result.
			return Convert.ToInt32(Common.GetDataTableFromSql("INSERT INTO [" + table + "] (" + columns + ") VALUES (" + parameters + "); SELECT CAST(SCOPE_IDENTITY() AS int)", values).Rows[0][0]);
		}

		/// <summary>
		/// An account of a new type, and an invoice and a receipt transaction type.
		/// </summary>
		private static int NewAccount(string code, out int invoiceType, out int receiptType)
		{
			// Each row points at the one before: group, then a type in that group, then the
			// account of that type. All codes derive from the account code, so "TREND1" gives
			// group "GTREND1", which later tests look up by code.
			int group = Insert("AccountTypeGroup", "Code, Description, Active", "G" + code, "Group " + code, true);
			int type = Insert("AccountType", "Code, Description, Active, AccountTypeGroup", "T" + code, "Type " + code, true, group);
			// Both transaction types use ledger 0 and allocation type 0; only Analysis differs,
			// Debit for the invoice and Cash for the receipt. Their codes, "I" or "R" plus the
			// code, must be unused.
			invoiceType = Insert("AccountTransactionType", "Code, Description, Active, Ledger, Analysis, AllocationType", "I" + code, "Invoice", true, 0, (int)enumAccountTransactionAnalysis.Debit, 0);
			receiptType = Insert("AccountTransactionType", "Code, Description, Active, Ledger, Analysis, AllocationType", "R" + code, "Receipt", true, 0, (int)enumAccountTransactionAnalysis.Cash, 0);
			return Insert("Account", "Code, Description, Active, AccountType, Branch, Company", code, "Account " + code, true, type, 1, 1);
		}

		/// <summary>
		/// A customer (a receivable account of an account type, with its entity) and an invoice and a
		/// receipt transaction type.
		/// </summary>
		private static int NewCustomer(out int invoiceType, out int receiptType)
		{
			// Codes here come from the new account's Oid, so repeated calls never clash, unlike
			// NewAccount, which needs a fresh code from its caller.
			int account = ReceivableTests.NewAccount(0);
			invoiceType = Insert("AccountTransactionType", "Code, Description, Active, Ledger, Analysis, AllocationType", "I" + account, "Invoice", true, 0, (int)enumAccountTransactionAnalysis.Debit, 0);
			receiptType = Insert("AccountTransactionType", "Code, Description, Active, Ledger, Analysis, AllocationType", "R" + account, "Receipt", true, 0, (int)enumAccountTransactionAnalysis.Cash, 0);
			// Moves the account onto a fresh type that has no group. The trailing SELECT 1 gives
			// GetDataTableFromSql a result set for what is otherwise only an UPDATE.
			Common.GetDataTableFromSql("UPDATE Account SET AccountType = @p0 WHERE Oid = @p1; SELECT 1", Insert("AccountType", "Code, Description, Active", "T" + account, "Customers", true), account);
			return account;
		}

		/// <summary>
		/// The customer's edit window, on the tab a user clicks.
		/// </summary>
		private static ReceivableAccountEdit OpenCustomer(int account, string tab)
		{
			ReceivableAccountEdit edit = new ReceivableAccountEdit();
			// The data set is loaded and assigned before Show. The tab is then chosen by its
			// control name, which must match the designer's spelling exactly, as
			// "tabPage_Transacitons" does.
			edit.DataSet = ClientApplicationManager.Instance.Factory.GetReceivableService().GetReceivableAccountDataSet(true, account, true, true);
			edit.Show();
			Find<TabControl>(edit, "tabControl1").SelectedTab = Find<TabPage>(edit, tab);
			return edit;
		}

		/// <summary>
		/// Makes the grid's row with that column value the one highlighted, as a click on it does.
		/// </summary>
		private static void Highlight(DataGridView grid, string column, object value)
		{
			// Matches on the bound DataRow's column, so hidden columns can be used. The current
			// cell is set to the row's first visible cell, because a hidden cell cannot be made
			// current. If no row matches, First throws.
			grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(row => Equals(((DataRowView)row.DataBoundItem).Row[column], value)).Cells.Cast<DataGridViewCell>().First(cell => cell.Visible);
		}

		private static AccountTransactionDR Transaction(int oid)
		{
			// Reloads the transaction on each call, so assertions see what the service saved
			// rather than an earlier copy.
			return new AccountTransactionDR(Accounts.GetAccountTransactionDataSet(oid));
		}

		[Fact]
		public void AccountBrowseFindsAnAccountAndOpensItsEditAndTheLookUpPicksIt()
		{
			int account = ReceivableTests.NewAccount(0);
			string code = new AccountDR(Accounts.GetAccountDataSet(account)).Code;
			Common.GetDataTableFromSql("UPDATE Account SET AccountType = @p0 WHERE Oid = @p1; SELECT 1", Insert("AccountType", "Code, Description, Active", "TBRW", "Browse", true), account);
			AccountBrowse browse = Open<AccountBrowse>();
			// The keywords are typed in upper case, but they still find the description "Customer
			// <code> Trade", which the assertion below spells in mixed case.
			browse.upperCaseEdit_Keywords.Text = "CUSTOMER " + code;
			browse.HandleSearch();
			DataTable grid = Grid(browse, "dataGridViewBase1");
			Assert.Equal("Customer " + code + " Trade", grid.Rows.Cast<DataRow>().Single()["AccountDescription"]);
			browse.HandleEdit();
			Assert.Equal("", browse.StatusStripText);
			ReceivableAccountEdit edit = Opened<ReceivableAccountEdit>();
			Find<TabControl>(edit, "tabControl1").SelectedTab = Find<TabPage>(edit, "tabPage_General");
			Enter(edit, "nameEdit1", "Trade (retail)");
			Accept(edit);
			Assert.True(edit.IsDisposed, edit.StatusStripText);
			Assert.Equal("Trade (retail)", new AccountDR(Accounts.GetAccountDataSet(account)).Description);
			Assert.Equal("", browse.StatusStripText);
			// The table read before the edit is the one checked here, so this passes only if the
			// browse updates that row in place after the edit is accepted.
			Assert.Equal("Customer " + code + " Trade (retail)", grid.Rows[0]["AccountDescription"]);
			browse.Close();
			Assert.Equal(account, AdminTests.Pick(new AccountLookup(), code));
		}

		[Fact]
		public void TransactionsTabAllocatesShowsAndAdjustsTheAccountsTransactions()
		{
			int invoiceType, receiptType;
			int account = NewCustomer(out invoiceType, out receiptType);
			int invoice = Accounts.CreateSimpleAccountTransaction(account, invoiceType, "INV1", "", "Goods", DateTime.Today.AddDays(-1), DateTime.MinValue, 0, 0, 0, 100m, 0, 0, 0, 0);
			Accounts.CreateSimpleAccountTransaction(account, receiptType, "REC1", "", "Cash", DateTime.Today, DateTime.MinValue, 0, 0, 0, -40m, 0, 0, 0, 0);
			ReceivableAccountEdit edit = OpenCustomer(account, "tabPage_Transacitons");
			AccountTransactionUserControl transactions = Find<AccountTransactionUserControl>(edit, "accountTransactionUserControl1");
			DataGridViewBase grid = Find<DataGridViewBase>(transactions, "dataGridViewBase1");
			// Before any allocation the invoice of 100 and the receipt of −40 are both listed.
			Assert.Equal(2, ((DataTable)grid.DataSource).Rows.Count);
			Find<System.Windows.Forms.Button>(transactions, "button_AutoAllocateAll").PerformClick();
			// Auto allocation applies the whole receipt to the invoice: the fully allocated
			// receipt drops out of the grid, and the invoice stays with 100 − 40 = 60 unallocated.
			DataRow unallocated = ((DataTable)grid.DataSource).Rows.Cast<DataRow>().Single();
			Assert.Equal(60m, Convert.ToDecimal(unallocated["UnallocatedAmount"]));

			Highlight(grid, "OurReference", "INV1");
			Find<System.Windows.Forms.Button>(transactions, "button_ViewAnalysis").PerformClick();
			AccountTransactionView view = Opened<AccountTransactionView>();
			DataRow spread = Grid(view, "dataGridViewBase_AssociatedTransactions").Rows.Cast<DataRow>().Single();
			Assert.Equal("REC1", spread["OurReference"]);
			// The spread is compared by its absolute value, so the check holds whichever sign the
			// view gives the receipt's 40.
			Assert.Equal(40m, Math.Abs(Convert.ToDecimal(spread["SpreadAmount"])));
			Find<System.Windows.Forms.Button>(view, "button_PrintTransactions").PerformClick();
			Form preview = Application.OpenForms.Cast<Form>().Last(form => form.Name == "XtraReportPreview");
			Assert.Contains(Grid(preview, "dataGridViewReport").Rows.Cast<DataRow>(), row => Equals(row["OurReference"], "REC1"));
			preview.Close();
			view.Close();

			Find<System.Windows.Forms.Button>(transactions, "button_ManagerTransaction").PerformClick();
			ManageAccountTransactionForm manage = Opened<ManageAccountTransactionForm>();
			// An adjustment of −15 against general ledger account 4000 is added to the highlighted
			// invoice, taking it from 60 to 45; this is checked both in the database and in the
			// tab's grid.
			Find<MoneyEdit>(manage, "moneyEdit_Add").Value = -15m;
			Find<LookUp>(manage, "generalLedgerAccountLookUp_Add").IntValue = Convert.ToInt32(Common.GetStringFromSql("SELECT Oid FROM GeneralLedgerAccount WHERE Code = '4000'"));
			Find<System.Windows.Forms.Button>(manage, "button_AddAdjustment").PerformClick();
			Assert.Equal("", manage.StatusStripText);
			Accept(manage);
			Assert.True(manage.IsDisposed, manage.StatusStripText);
			Assert.Equal(45m, Transaction(invoice).UnallocatedAmount);
			Assert.Equal(45m, Convert.ToDecimal(((DataTable)grid.DataSource).Rows.Cast<DataRow>().Single()["UnallocatedAmount"]));
			// The close request is marked as the program's before Close, in the same way as at the
			// end of the other customer tests.
			edit.FormCloseRequestBy = BaseForm.enumFormCloseRequestedBy.ProgramMustClose;
			edit.Close();
		}

		[Fact]
		public void TransactionViewShowsEachOfTwoEqualAllocationsOfTheSameReceipt()
		{
			int invoiceType, receiptType;
			int account = NewCustomer(out invoiceType, out receiptType);
			int invoice = Accounts.CreateSimpleAccountTransaction(account, invoiceType, "INV1", "", "Goods", DateTime.Today.AddDays(-1), DateTime.MinValue, 0, 0, 0, 100m, 0, 0, 0, 0);
			int receipt = Accounts.CreateSimpleAccountTransaction(account, receiptType, "REC1", "", "Cash", DateTime.Today, DateTime.MinValue, 0, 0, 0, -40m, 0, 0, 0, 0);
			// Two allocations of −20 from the same receipt to the same invoice give two rows with
			// identical values.
			Accounts.AllocateTransaction(receipt, invoice, true, true, -20m, false, true, false);
			Accounts.AllocateTransaction(receipt, invoice, true, true, -20m, false, true, false);
			ReceivableAccountEdit edit = OpenCustomer(account, "tabPage_Transacitons");
			AccountTransactionUserControl transactions = Find<AccountTransactionUserControl>(edit, "accountTransactionUserControl1");
			Highlight(Find<DataGridViewBase>(transactions, "dataGridViewBase1"), "OurReference", "INV1");
			Find<System.Windows.Forms.Button>(transactions, "button_ViewAnalysis").PerformClick();
			AccountTransactionView view = Opened<AccountTransactionView>();
			// The absolute spreads must sum to 40, so the test fails if the view merges or drops
			// either of the equal allocations and shows only 20.
			Assert.Equal(40m, Grid(view, "dataGridViewBase_AssociatedTransactions").Rows.Cast<DataRow>().Sum(row => Math.Abs(Convert.ToDecimal(row["SpreadAmount"]))));
			view.Close();
			edit.FormCloseRequestBy = BaseForm.enumFormCloseRequestedBy.ProgramMustClose;
			edit.Close();
		}

		/// <summary>
		/// Presses the button of the control and reads the rows of the preview it opened.
		/// </summary>
		private static DataTable PressForPreview(Control control, string button)
		{
			// Works like Preview, but for a button inside a user control instead of a report
			// screen's Accept.
			Find<System.Windows.Forms.Button>(control, button).PerformClick();
			Form preview = Application.OpenForms.Cast<Form>().Last(form => form.Name == "XtraReportPreview");
			DataTable rows = Grid(preview, "dataGridViewReport");
			preview.Close();
			return rows;
		}

		[Fact]
		public void StatementMonthAndCommunicationTabsMakeAStatementListTheMonthsAndKeepMemos()
		{
			int invoiceType, receiptType;
			int account = NewCustomer(out invoiceType, out receiptType);
			Accounts.CreateSimpleAccountTransaction(account, invoiceType, "INV7", "", "Goods", DateTime.Today, DateTime.MinValue, 0, 0, 0, 70m, 0, 0, 0, 0);
			Accounts.CalculateAndSaveAccountMonthTotals(account);

			ReceivableAccountEdit edit = OpenCustomer(account, "tabPage_AccountStatement");
			AccountStatementUserControl statements = Find<AccountStatementUserControl>(edit, "accountStatementUserControl1");
			Find<System.Windows.Forms.Button>(statements, "button_CreateStatement").PerformClick();
			// Create Statement refuses to run until the one-off date is set and reports the reason
			// on the edit's status strip.
			Assert.Equal("The One Off Date must be entered", edit.StatusStripText);
			Find<DateEdit>(statements, "dateEdit_OneOffStatement").DateTimeValue = DateTime.Today;
			Assert.Contains(PressForPreview(statements, "button_CreateStatement").Rows.Cast<DataRow>(), row => Equals(row["OurReference"], "INV7"));
			// The closing balance is read back as text, so the stored 70 must come back with four
			// decimals as "70.0000".
			Assert.Equal("70.0000", Common.GetStringFromSql("SELECT ClosingBalance FROM AccountStatement WHERE Account = @p0", account));

			Find<TabControl>(edit, "tabControl1").SelectedTab = Find<TabPage>(edit, "tabPage_AccountMonth");
			AccountMonthUserControl months = Find<AccountMonthUserControl>(edit, "accountMonthUserControl1");
			// The month totals saved at the start give this tab one month, totalling the invoice's
			// 70.
			Assert.Equal(1, Find<IntegerEdit>(months, "integerEdit_Months").IntValue);
			Assert.Equal(70m, Find<MoneyEdit>(months, "moneyEdit_Total").DecimalValue);
			Assert.NotEmpty(PressForPreview(months, "button_ViewReport").Rows);

			Find<TabControl>(edit, "tabControl1").SelectedTab = Find<TabPage>(edit, "tabPage_Communication");
			AccountCommunicationUserControl communications = Find<AccountCommunicationUserControl>(edit, "accountCommunicationUserControl1");
			Find<System.Windows.Forms.Button>(communications, "button_CreateMemo").PerformClick();
			// An empty memo is refused first; the memo text is then set on the control and the
			// button pressed again.
			Assert.Equal("Some details must be entered for the memo", edit.StatusStripText);
			Find<Control>(communications, "generalTextEdit_MemoDetails").Text = "Promised to pay Friday";
			Find<System.Windows.Forms.Button>(communications, "button_CreateMemo").PerformClick();
			Assert.Equal("Promised to pay Friday", Grid(communications, "dataGridViewBase_Communications").Rows.Cast<DataRow>().Single()["Description"]);
			Assert.Equal("Promised to pay Friday", Common.GetStringFromSql("SELECT Description FROM Communication WHERE Account = @p0", account));
			Assert.Contains(PressForPreview(communications, "button_PrintSummary").Rows.Cast<DataRow>(), row => Equals(row["OurReference"], "INV7"));
			edit.FormCloseRequestBy = BaseForm.enumFormCloseRequestedBy.ProgramMustClose;
			edit.Close();
		}

		[Fact]
		public void TransactionImportPostsTheFilesAmountsToTheAccountsOnce()
		{
			int invoiceType, receiptType;
			int account = NewCustomer(out invoiceType, out receiptType);
			// Giving the invoice type the GST tax makes the import split the tax out of each
			// amount.
			Common.GetDataTableFromSql("UPDATE AccountTransactionType SET Tax = (SELECT Oid FROM V7Tax WHERE Code = 'GST') WHERE Oid = @p0; SELECT 1", invoiceType);
			// GetTempFileName creates an empty file; adding ".csv" gives a separate path, which
			// WriteAllText then creates with the header and one line.
			string file = System.IO.Path.GetTempFileName() + ".csv";
			System.IO.File.WriteAllText(file, "Code,Amount\r\n" + new AccountDR(Accounts.GetAccountDataSet(account)).Code + ",115.00\r\n");

			AccountTransactionImportForm form = Click<AccountTransactionImportForm>("AccountTransactionImportForm IsReceivableAccount");
			form.HandleAccept();
			// The checks run in order: the date is reported first, then the general ledger
			// account, with each refused Accept stopping at its first missing field.
			Assert.Equal("A valid Date must be entered", form.StatusStripText);
			Find<DateEdit>(form, "dateEdit1").DateTimeValue = ClientApplicationManager.Instance.Factory.GetReceivableService().GetReceivableManagerDR().MonthEndingDate;
			Find<LookUp>(form, "accountTransactionTypeLookup1").IntValue = invoiceType;
			form.HandleAccept();
			Assert.Equal("A General Ledger Account must be entered", form.StatusStripText);
			Find<LookUp>(form, "generalLedgerAccountLookUp1").IntValue = Convert.ToInt32(Common.GetStringFromSql("SELECT Oid FROM GeneralLedgerAccount WHERE Code = '4000'"));
			Enter(form, "pathFilenameEdit1", file);
			form.HandleAccept();
			DataRow posted = Common.GetDataTableFromSql("SELECT AccountTransaction.Amount, AccountTransactionAnalysis.TaxAmount1 FROM AccountTransaction INNER JOIN AccountTransactionAnalysis"
				+ " ON AccountTransactionAnalysis.AccountTransaction = AccountTransaction.Oid WHERE AccountTransaction.Account = @p0", account).Rows.Cast<DataRow>().Single();
			Assert.Equal(115m, Convert.ToDecimal(posted["Amount"]));
			// The file's 115.00 is posted whole, with 15 of it as tax, leaving 100 net.
			Assert.Equal(15m, Convert.ToDecimal(posted["TaxAmount1"]));
			form.HandleAccept();
			// A second Accept on the same form is refused, so the file's amounts are posted only
			// once.
			Assert.Equal("Already posted.  You must exit before posting a second batch of transactions", form.StatusStripText);
			form.Close();
		}

		[Fact]
		public void MonthTrendSummaryListsTheGroupsAccountsInvoicedAtLeastTheMinimum()
		{
			int invoiceType, receiptType;
			int account = NewAccount("TREND1", out invoiceType, out receiptType);
			Accounts.CreateSimpleAccountTransaction(account, invoiceType, "INV1", "", "", DateTime.Today, DateTime.MinValue, 0, 0, 0, 600m, 0, 0, 0, 0);
			Accounts.CalculateAndSaveAccountMonthTotals(account);
			AccountMonthTrendSummaryReportEdit report = Open<AccountMonthTrendSummaryReportEdit>();
			Find<LookUp>(report, "lkupAccountTypeGroup").IntValue = Convert.ToInt32(Common.GetStringFromSql("SELECT Oid FROM AccountTypeGroup WHERE Code = 'GTREND1'"));
			Find<DateEdit>(report, "edtMonthEnd").DateTimeValue = DateTime.Today;
			DataRow row = Preview(report).Rows.Cast<DataRow>().Single();
			Assert.Equal("TREND1", row["AccountCode"]);
			Assert.Equal(600m, Convert.ToDecimal(row["Total"]));
			// Each month gets a column named by the month in "MMM yy" form; this month's column
			// carries the 600 invoiced.
			Assert.Equal(600m, Convert.ToDecimal(row[DateTime.Today.ToString("MMM yy")]));
			Find<DecimalEdit>(report, "edtMinimumAmount").DecimalValue = 101m;
			Assert.Empty(Preview(report).Rows);
			report.Close();
		}

		[Fact]
		public void TransactionReportListsTheAccountsTransactionsAndTheUnallocatedOnesWhenAsked()
		{
			int invoiceType, receiptType;
			int account = NewAccount("TRREP1", out invoiceType, out receiptType);
			Accounts.CreateSimpleAccountTransaction(account, invoiceType, "INV1", "", "", DateTime.Today, DateTime.MinValue, 0, 0, 0, 50m, 0, 0, 0, 0);
			Accounts.CreateSimpleAccountTransaction(account, receiptType, "REC1", "", "", DateTime.Today, DateTime.MinValue, 0, 0, 0, -50m, 0, 0, 0, 0);
			Accounts.CreateSimpleAccountTransaction(account, invoiceType, "INV2", "", "", DateTime.Today, DateTime.MinValue, 0, 0, 0, 20m, 0, 0, 0, 0);
			// INV1's 50 and REC1's −50 cancel each other, leaving only INV2's 20 open.
			Accounts.AutoAllocateTransactionsForAccount(account, true, false);
			AccountTransactionReportEdit report = Open<AccountTransactionReportEdit>();
			Find<LookUp>(report, "accountLookup1").IntValue = account;
			// The report's row order is not fixed, so the references are sorted before comparing.
			Assert.Equal(new[] { "INV1", "INV2", "REC1" }, Preview(report).Rows.Cast<DataRow>().Select(row => (string)row["OurReference"]).OrderBy(r => r));
			Find<SwitchEdit>(report, "switchEdit_Unallocated").Checked = true;
			Assert.Equal("INV2", Preview(report).Rows.Cast<DataRow>().Single()["OurReference"]);
			report.Close();
		}

		/// <summary>
		/// What a report screen's Accept prints: the texts written to the print folder.
		/// </summary>
		private static string[] Printed(BaseForm report)
		{
			// The PrintFolder setting must be set, or CreateDirectory throws. Files are compared
			// with a snapshot taken before Accept, so earlier prints left in the shared folder are
			// not counted, and an Accept that prints nothing gives an empty array.
			string folder = System.Configuration.ConfigurationManager.AppSettings["PrintFolder"];
			System.IO.Directory.CreateDirectory(folder);
			string[] before = System.IO.Directory.GetFiles(folder);
			report.HandleAccept();
			return System.IO.Directory.GetFiles(folder).Except(before).Select(System.IO.File.ReadAllText).ToArray();
		}

		[Fact]
		public void PointStatementsArePrintedForTheAccountsWithPoints()
		{
			int invoiceType, receiptType;
			int account = NewAccount("PTST1", out invoiceType, out receiptType);
			int secondary = Insert("AccountTransactionType", "Code, Description, Active, Ledger, Analysis, AllocationType", "SPTST1", "Bonus points", true, (int)enumAccountTransactionLedger.PointsSecondary, (int)enumAccountTransactionAnalysis.Debit, 0);
			// a new account earns points: the month end posts the points of its invoices
			DateTime monthEnd = HelperDate.GetMonthEndDate(DateTime.Today);
			Accounts.CreateSimpleAccountTransaction(account, invoiceType, "INV1", "", "Purchases", DateTime.Today, DateTime.MinValue, 0, 0, 0, 250m, 0, 0, 0, 0);
			// Posting the month end turns INV1's 250 into the account's points. BON1 then goes in
			// under the secondary points ledger, so it must appear only on the secondary
			// statement.
			ClientApplicationManager.Instance.Factory.GetReceivableService().ReceivableAccountCalculatePointsAndPost(account, monthEnd);
			Accounts.CreateSimpleAccountTransaction(account, secondary, "BON1", "", "Bonus", DateTime.Today, DateTime.MinValue, 0, 0, 0, 40m, 0, 0, 0, 0);
			int group = Convert.ToInt32(Common.GetStringFromSql("SELECT Oid FROM AccountTypeGroup WHERE Code = 'GPTST1'"));

			AccountPointRewardSummaryStatementReportEdit reward = Open<AccountPointRewardSummaryStatementReportEdit>();
			// With no month end date set, Accept prints nothing and reports the missing date
			// instead.
			Assert.Empty(Printed(reward));
			Assert.Equal("Month End date must be entered", reward.StatusStripText);
			Find<DateEdit>(reward, "DateMonthEndEdit1").DateTimeValue = monthEnd;
			Find<LookUp>(reward, "AccountTypeGroupLookUp1").IntValue = group;
			Find<Control>(reward, "memoEdit_LeftSide").Text = "Thank you for shopping";
			string statement = Printed(reward).Single();
			// Each printed file starts with the report's title, which names the account code.
			Assert.StartsWith("Point Statement PTST1", statement);
			Assert.Contains("Points for " + monthEnd.ToString("MMM yyyy"), statement);
			Assert.Contains("Thank you for shopping", statement);
			Assert.DoesNotContain("Bonus", statement);
			reward.Close();

			AccountPointSecondaryStatementReportEdit bonus = Open<AccountPointSecondaryStatementReportEdit>();
			Find<DateEdit>(bonus, "DateMonthEndEdit1").DateTimeValue = monthEnd;
			Find<LookUp>(bonus, "AccountTypeGroupLookUp1").IntValue = group;
			statement = Printed(bonus).Single();
			Assert.StartsWith("Point Secondary Statement PTST1", statement);
			Assert.Contains("Bonus", statement);
			// with the branch left blank, an account of a branch the staff member doesn't report on gets none
			Common.GetDataTableFromSql("UPDATE Account SET Branch = @p0 WHERE Oid = @p1; SELECT 1", Insert("Branch", "Code, Description, Company, Active", "PTSTB", "Points branch", 1, true), account);
			Assert.Empty(Printed(bonus));
			bonus.Close();
		}

		[Fact]
		public void AnalysisAndUnallocatedSettlorReportsListTheGroupsTransactions()
		{
			int invoiceType, receiptType;
			int account = NewAccount("ANAL1", out invoiceType, out receiptType);
			int sales = Convert.ToInt32(Common.GetStringFromSql("SELECT Oid FROM GeneralLedgerAccount WHERE Code = '4000'"));
			// The invoice of 115 includes 15 tax and is posted to sales account 4000, so the
			// analysis shows 100 excluding tax.
			Accounts.CreateSimpleAccountTransaction(account, invoiceType, "INV1", "", "", DateTime.Today, DateTime.MinValue, sales, 0, 0, 115m, 0, 15m, 0, 0);
			Accounts.CreateSimpleAccountTransaction(account, receiptType, "REC1", "", "", DateTime.Today, DateTime.MinValue, 0, 0, 0, -200m, 0, 0, 0, 0);
			// The receipt of −200 settles all of the 115 invoice, leaving −85 on the receipt.
			Accounts.AutoAllocateTransactionsForAccount(account, true, false);
			int group = Convert.ToInt32(Common.GetStringFromSql("SELECT Oid FROM AccountTypeGroup WHERE Code = 'GANAL1'"));

			AccountTransactionAnalysisReportEdit analysis = Open<AccountTransactionAnalysisReportEdit>();
			// Init is given the group directly, so only the general ledger account still has to be
			// set through the screen.
			analysis.Init(group);
			Find<LookUp>(analysis, "lkupGeneralLedgerAccount").IntValue = sales;
			DataRow line = Preview(analysis).Rows.Cast<DataRow>().Single();
			Assert.Equal("INV1", line["OurReference"]);
			Assert.Equal(100m, Convert.ToDecimal(line["ExcludingTaxAmount"]));
			analysis.Close();

			UnallocatedSettlorAccountReportEdit settlors = Open<UnallocatedSettlorAccountReportEdit>();
			settlors.Init(group);
			DataRow settlor = Preview(settlors).Rows.Cast<DataRow>().Single();
			Assert.Equal("ANAL1", settlor["AccountCode"]);
			Assert.Equal(-85m, Convert.ToDecimal(settlor["UnallocatedAmount"]));
			settlors.Close();
		}

		[Fact]
		public void AllocatingAReceiptSettlesInvoicesOldestFirstAndUnallocatingRestoresThem()
		{
			int invoiceType, receiptType;
			int account = NewAccount("ALLOC1", out invoiceType, out receiptType);
			int invoice1 = Accounts.CreateSimpleAccountTransaction(account, invoiceType, "INV1", "", "", DateTime.Today.AddDays(-40), DateTime.MinValue, 0, 0, 0, 100m, 0, 0, 0, 0);
			int invoice2 = Accounts.CreateSimpleAccountTransaction(account, invoiceType, "INV2", "", "", DateTime.Today, DateTime.MinValue, 0, 0, 0, 50m, 0, 0, 0, 0);
			int receipt = Accounts.CreateSimpleAccountTransaction(account, receiptType, "REC1", "", "", DateTime.Today, DateTime.MinValue, 0, 0, 0, -120m, 0, 0, 0, 0);

			Accounts.AutoAllocateTransactionsForAccount(account, true, false);
			Assert.Equal(0m, Transaction(invoice1).UnallocatedAmount);
			// Auto allocation settles the oldest invoice first: 120 clears INV1's 100 and leaves
			// 20 for INV2, so 50 − 20 = 30 stays open.
			Assert.Equal(30m, Transaction(invoice2).UnallocatedAmount);
			Assert.Equal(0m, Transaction(receipt).UnallocatedAmount);

			Accounts.CalculateAndSaveAccountMonthTotals(account);
			AccountDR accountDR = new AccountDR(Accounts.GetAccountDataSet(account));
			// The 30 left open on INV2 is the account's balance after the month totals are
			// recalculated.
			Assert.Equal(30m, accountDR.Balance);
			Assert.Equal(30m, accountDR.MonthThis);

			Accounts.UnallocateTransaction(receipt);
			Assert.Equal(100m, Transaction(invoice1).UnallocatedAmount);
			Assert.Equal(-120m, Transaction(receipt).UnallocatedAmount);
			// Once the receipt has no allocations left, a second unallocate throws.
			Assert.Throws<Exception>(() => Accounts.UnallocateTransaction(receipt));

			// Allocating to the listed invoices follows the list order, not their age: INV2's 50
			// is settled first and the remaining 70 goes to INV1, leaving it 30. The call returns
			// 2, one for each invoice allocated.
			Assert.Equal(2, Accounts.AllocateTransactions(receipt, new ArrayList { invoice2, invoice1 }, true, true, false));
			Assert.Equal(0m, Transaction(invoice2).UnallocatedAmount);
			Assert.Equal(30m, Transaction(invoice1).UnallocatedAmount);
		}

		[Fact]
		public void ReversingAndStatementsWork()
		{
			int invoiceType, receiptType;
			int account = NewAccount("REV1", out invoiceType, out receiptType);
			int invoice = Accounts.CreateSimpleAccountTransaction(account, invoiceType, "INV9", "", "Goods", DateTime.Today, DateTime.MinValue, 0, 0, 0, 80m, 0, 0, 0, 0);
			int reversal = Accounts.ReverseAccountTransaction(invoice);
			// The reversal is a new transaction of −80, and it leaves the invoice with nothing
			// unallocated.
			Assert.Equal(-80m, Transaction(reversal).Amount);
			Assert.Equal(0m, Transaction(invoice).UnallocatedAmount);
			// The same invoice cannot be reversed a second time.
			Assert.Throws<Exception>(() => Accounts.ReverseAccountTransaction(invoice));

			int statement = Accounts.CreateStatementForAccount(account, DateTime.Today, true, false);
			AccountStatementDR statementDR = new AccountStatementDR(Accounts.GetAccountStatement(statement));
			// The invoice and its reversal are both on the statement, netting to a closing balance
			// of 0.
			Assert.Equal(0m, statementDR.ClosingBalance);
			Assert.Equal(2, Accounts.GetAccountStatement(statement).Tables["AccountTransaction"].Rows.Count);
			Veldazo.Report.AccountStatementReport report = new Veldazo.Report.AccountStatementReport();
			report.Init(statement, true, false, false, false, false, "", false, false);
			Assert.Equal(4, ((DataTable)report.DataSource).Rows.Count);
		}

		[Fact]
		public void PointRewardBrowseAddsFindsAndEditsARewardAndRefusesOneWithoutADescription()
		{
			AccountPointRewardBrowse browse = Open<AccountPointRewardBrowse>();
			browse.HandleAdd();
			AccountPointRewardEdit edit = Opened<AccountPointRewardEdit>();
			MoneyEdit amount = Find<MoneyEdit>(edit, "moneyEdit_Amount");
			amount.Value = 500m;
			// The amount is pushed into the bound row before Accept, so the only problem left to
			// report is the missing description.
			Leave(amount);
			Assert.False(edit.HandleAccept());
			Assert.Equal("A description must be entered", edit.StatusStripText);
			NameEdit description = Find<NameEdit>(edit, "nameEdit_Description");
			description.Text = "Toaster reward";
			Leave(description);
			Assert.True(edit.HandleAccept());
			edit.Close();

			Find<UpperCaseEdit>(browse, "upperCaseEdit_Keywords").Text = "TOASTER";
			browse.HandleSearch();
			DataTable grid = Grid(browse, "dataGridViewBase1");
			// The upper-case keyword finds "Toaster reward", whose description is mixed case, as
			// the only match.
			Assert.Single(grid.Rows);
			Assert.Equal(500m, Convert.ToDecimal(grid.Rows[0]["Amount"]));

			browse.HandleEdit();
			edit = Opened<AccountPointRewardEdit>();
			amount = Find<MoneyEdit>(edit, "moneyEdit_Amount");
			amount.Value = 650m;
			Leave(amount);
			Assert.True(edit.HandleAccept());
			edit.Close();
			// The table read before the edit now shows 650, so the browse updated its row in
			// place.
			Assert.Equal(650m, Convert.ToDecimal(grid.Rows[0]["Amount"]));
			browse.Close();
		}

		[Fact]
		public void PointsLevelAutoCreateSetsTheNextYearsTiersFromTheYearsPurchases()
		{
			int invoiceType, receiptType;
			int account = NewAccount("PTS1", out invoiceType, out receiptType);
			// A ReceivableAccount row with the account's Oid is added; the account starts with
			// only its Account row.
			Common.GetDataTableFromSql("INSERT INTO ReceivableAccount (Oid) VALUES (@p0); SELECT 1", account);
			// This is the last day of the previous year. The invoice two months before it falls
			// inside that year.
			DateTime yearEnd = new DateTime(DateTime.Today.Year, 1, 1).AddDays(-1);
			Accounts.CreateSimpleAccountTransaction(account, invoiceType, "INV1", "", "", yearEnd.AddMonths(-2), DateTime.MinValue, 0, 0, 0, 1000m, 0, 0, 0, 0);

			AccountPointsLevelAutoCreateForm form = Open<AccountPointsLevelAutoCreateForm>();
			Find<DateEdit>(form, "dateEdit_YearEndDate").Value = yearEnd;
			Assert.False(form.HandleAccept());
			// Opened without " IsReceivableAccount" or a payable marker, the form refuses to run
			// and reports this.
			Assert.Equal("Either Receivable or Payable account type must be set", form.StatusStripText);
			form.Close();

			form = Open<AccountPointsLevelAutoCreateForm>(" IsReceivableAccount");
			Find<DateEdit>(form, "dateEdit_YearEndDate").Value = yearEnd;
			Find<PercentEdit>(form, "percentEdit_TierOneIncrease").Value = 10m;
			Find<PercentEdit>(form, "percentEdit_TierOneRate").Value = 1m;
			Find<PercentEdit>(form, "percentEdit_TierTwoIncrease").Value = 20m;
			Find<PercentEdit>(form, "percentEdit_TierThreeIncrease").Value = 50m;
			form.HandleAccept();
			DataTable levels = Common.GetDataTableFromSql("SELECT Tier, TargetAmount, Rate, YearEndDate FROM AccountPointLevel WHERE Account = @p0 ORDER BY Tier", account);
			// Each tier's target is the year's purchases of 1000 raised by that tier's percentage:
			// +10% gives 1100, +20% gives 1200 and +50% gives 1500.
			Assert.Equal(new decimal[] { 1100m, 1200m, 1500m }, levels.Rows.Cast<DataRow>().Select(row => Convert.ToDecimal(row["TargetAmount"])));
			Assert.Equal(1m, Convert.ToDecimal(levels.Rows[0]["Rate"]));
			// The new levels belong to the year after the one whose purchases were summed.
			Assert.Equal(yearEnd.AddYears(1), Convert.ToDateTime(levels.Rows[0]["YearEndDate"]));
			form.Close();
			Assert.True(form.IsDisposed);
		}

		[Fact]
		public void BankAccountChangeReportListsTheBankAccountsChangedBetweenTheDates()
		{
			NewBankAccount("CHANGE REPORT", "12-3456-7890123-00");
			BankAccountChangeReportEdit report = Open<BankAccountChangeReportEdit>();
			Find<DateEdit>(report, "dateEdit1").Value = DateTime.Today;
			Find<DateEdit>(report, "dateEdit2").Value = DateTime.Today;
			// A range from today to today includes the bank account saved today.
			Assert.Contains(Preview(report).Rows.Cast<DataRow>(), row => Equals(row["AccountName"], "CHANGE REPORT"));
			Find<DateEdit>(report, "dateEdit2").Value = DateTime.Today.AddDays(-1);
			// Moving the end date to yesterday puts today's change outside the range, so the
			// report comes back empty.
			Assert.Empty(Preview(report).Rows);
			report.Close();
		}

		[Fact]
		public void DirectCreditBankAccountChangeReportListsTheAccountsWhoseDirectCreditAccountChanged()
		{
			int invoiceType, receiptType;
			int account = NewAccount("DCR1", out invoiceType, out receiptType);
			DataSet dataSet = Accounts.GetAccountDataSet(account);
			// Setting the direct credit bank account on the account and saving it records today's
			// change, which the report lists from today.
			new AccountDR(dataSet).DirectCreditBankAccount = NewBankAccount("DIRECT CREDIT", "12-3456-7890124-00");
			Accounts.SetAccountDataSet(dataSet);
			AccountDirectCreditBankAccountChangeReportEdit report = Open<AccountDirectCreditBankAccountChangeReportEdit>();
			Find<DateEdit>(report, "dateEdit1").Value = DateTime.Today;
			DataRow row = Preview(report).Rows.Cast<DataRow>().Single(r => Equals(r["AccountCode"], "DCR1"));
			Assert.Equal("12-3456-7890124-00", row["BankAccount"]);
			Find<DateEdit>(report, "dateEdit1").Value = DateTime.Today.AddDays(1);
			// Starting the range tomorrow leaves out today's change, so the report is empty.
			Assert.Empty(Preview(report).Rows);
			report.Close();
		}

		[Fact]
		public void DirectDebitsDueBecomeOneCashBookTransactionForTheGroupsBankAccount()
		{
			int invoiceType, receiptType;
			int account = NewAccount("DDC1", out invoiceType, out receiptType);
			int bank = Convert.ToInt32(Common.GetDataTableFromSql("SELECT Oid FROM CashBookBankAccount WHERE Code = 'MAIN'").Rows[0][0]);
			// The group's default cash book bank account, here the one coded MAIN, and the
			// account's direct debit bank details are both set before posting.
			Common.GetDataTableFromSql("UPDATE AccountTypeGroup SET DefaultCashBookBankAccount = @p0 WHERE Code = 'GDDC1'; UPDATE Account SET DirectDebitBankAccount = @p1, DirectDebitBankReference = 'DDC1' WHERE Oid = @p2; SELECT 1",
				bank, NewBankAccount("DEBTOR", "12-3456-7890125-00"), account);
			// The direct debit of 75 is dated today, so today's Accept picks it up.
			int debit = Insert("DirectDebit", "Account, TransactionDate, Amount, Description", account, DateTime.Today, 75m, "Monthly");

			DirectDebitCreateCashBookTransactionForm form = Open<DirectDebitCreateCashBookTransactionForm>();
			form.HandleAccept();
			Assert.Equal("", form.StatusStripText);
			DataRow posted = Common.GetDataTableFromSql("SELECT PostedDateTime, CashBookStatementTransaction FROM DirectDebit WHERE Oid = @p0", debit).Rows[0];
			// Posting stamps the direct debit and links it to the cash book statement transaction
			// it created; that transaction's analysis line carries the 75 for the account.
			Assert.NotEqual(DBNull.Value, posted["PostedDateTime"]);
			DataRow line = Common.GetDataTableFromSql("SELECT Amount, Account FROM CashBookStatementTransactionAnalysis WHERE CashBookStatementTransaction = @p0", posted["CashBookStatementTransaction"]).Rows[0];
			Assert.Equal(75m, Convert.ToDecimal(line["Amount"]));
			Assert.Equal(account, Convert.ToInt32(line["Account"]));
			form.Close();
		}

		[Fact]
		public void AccountImportCreatesTheSuppliersOfTheFileWithTheirBankAccounts()
		{
			int entity = Insert("Entity", "Code, Description, Active", "IMPENT", "Import Supplies Ltd", true);
			string file = System.IO.Path.GetTempFileName() + ".csv";
			// The file gives one supplier line: account IMP1 for the entity coded IMPENT, active,
			// no contract group, and a bank account written in full.
			System.IO.File.WriteAllText(file, "AccountCode,EntityCode,Active,ContractGroupCode,BankAccount\r\nIMP1,IMPENT,1,,12-3456-7890126-00\r\n");

			AccountImportForm form = Open<AccountImportForm>(" IsPayableAccount");
			Enter(form, "pathFilenameEdit1", file);
			form.HandleAccept();
			Assert.Equal("", form.StatusStripText);
			DataRow account = Common.GetDataTableFromSql("SELECT Account.MainEntity, Account.AccountType, Account.DirectCreditBankAccountChangedDateTime, BankAccount.AccountNo FROM Account INNER JOIN PayableAccount ON PayableAccount.Oid = Account.Oid"
				+ " INNER JOIN BankAccount ON BankAccount.Oid = Account.DirectCreditBankAccount WHERE Account.Code = 'IMP1'").Rows[0];
			Assert.Equal(entity, Convert.ToInt32(account["MainEntity"]));
			// The imported account is given the type coded SUPPLIER.
			Assert.Equal(Common.GetStringFromSql("SELECT Oid FROM AccountType WHERE Code = 'SUPPLIER'"), Convert.ToString(account["AccountType"]));
			// Only the account part of "12-3456-7890126-00" is stored in AccountNo.
			Assert.Equal("7890126", account["AccountNo"]);
			// Importing the bank account also stamps when the direct credit account changed.
			Assert.NotEqual(DBNull.Value, account["DirectCreditBankAccountChangedDateTime"]);
			form.HandleAccept();
			// As with the transaction import, a second Accept on the same form is refused.
			Assert.Equal("Already posted.  You must exit before posting a second batch of transactions", form.StatusStripText);
			form.Close();
		}

		[Fact]
		public void AccountTypeGroupIsAddedFoundEditedAndPickedInTheLookUp()
		{
			AccountTypeGroupBrowse browse = Open<AccountTypeGroupBrowse>();
			browse.HandleAdd();
			AccountTypeGroupEdit add = Opened<AccountTypeGroupEdit>();
			Enter(add, "upperCaseEdit_Code", "");
			Assert.False(add.HandleAccept());
			Assert.Equal("A code must be entered", add.StatusStripText);
			Enter(add, "upperCaseEdit_Code", "TGDEBT");
			Enter(add, "nameEdit_Description", "Trade debtors");
			LookUp bank = Find<LookUp>(add, "cashBookBankAccountLookUp_Default");
			// The code is typed into the look-up's code box. HandleLeaveWhenTextChanged resolves
			// it, and Leave then writes the chosen Oid into the group's row.
			Enter(bank, "textEditCode", "MAIN");
			bank.HandleLeaveWhenTextChanged();
			Leave(bank);
			Accept(add);
			Assert.True(add.IsDisposed, add.StatusStripText);

			// Only the start of the code is given, and the search still finds the new group.
			browse.upperCaseEdit_Code.Text = "TGDEB";
			browse.HandleSearch();
			DataTable grid = Grid(browse, "dataGridViewBase1");
			Assert.Equal("Trade debtors", grid.Rows[0]["Description"]);
			int oid = Convert.ToInt32(grid.Rows[0]["Oid"]);
			// The saved group must hold the bank account chosen through the look-up.
			Assert.NotEqual(0, new AccountTypeGroupDR(Accounts.GetAccountTypeGroupDataSet(false, oid)).DefaultCashBookBankAccount);

			browse.HandleEdit();
			AccountTypeGroupEdit edit = Opened<AccountTypeGroupEdit>();
			Enter(edit, "nameEdit_Description", "Trade debtors (NZ)");
			Accept(edit);
			Assert.Equal("Trade debtors (NZ)", grid.Rows[0]["Description"]);
			browse.Close();

			Assert.Equal(oid, AdminTests.Pick(new AccountTypeGroupLookUp(), "TGDEBT"));
		}

		[Fact]
		public void InterestProfileIsAddedWithARateFoundEditedAndPickedInTheLookUp()
		{
			int matrix = Insert("Matrix", "Code, Description, Active", "IRM1", "Overdue rates", true);
			AccountInterestProfileBrowse browse = Open<AccountInterestProfileBrowse>();
			browse.HandleAdd();
			AccountInterestProfileEdit add = Opened<AccountInterestProfileEdit>();
			Enter(add, "upperCaseEdit_Code", "IPOVER");
			Enter(add, "nameEdit_Description", "Overdue interest");
			Find<System.Windows.Forms.Button>(add, "button_AddRate").PerformClick();
			// Adding a rate opens its own edit; the rate reaches the profile's rates grid only
			// after that edit is accepted.
			AccountInterestProfileRateEdit rate = Opened<AccountInterestProfileRateEdit>();
			DateEdit initiation = Find<DateEdit>(rate, "dateEdit1");
			initiation.Value = new DateTime(2026, 7, 1);
			Leave(initiation);
			LookUp matrixLookUp = Find<LookUp>(rate, "matrixLookUp1");
			Enter(matrixLookUp, "textEditCode", "IRM1");
			matrixLookUp.HandleLeaveWhenTextChanged();
			Leave(matrixLookUp);
			Accept(rate);
			Assert.True(rate.IsDisposed, rate.StatusStripText);
			// The rates grid shows the matrix by its code, while the saved rate below holds its
			// Oid.
			Assert.Equal("IRM1", Grid(add, "dataGridViewBase_Rates").Rows[0]["MatrixCode"]);
			Accept(add);
			Assert.True(add.IsDisposed, add.StatusStripText);

			browse.upperCaseEdit_Code.Text = "IPOVER";
			browse.HandleSearch();
			DataTable grid = Grid(browse, "dataGridViewBase1");
			int oid = Convert.ToInt32(grid.Rows[0]["Oid"]);
			DataRow saved = Accounts.GetAccountInterestProfileDataSet(oid).Tables["AccountInterestProfileRate"].Rows[0];
			Assert.Equal(matrix, Convert.ToInt32(saved["RateMatrix"]));
			Assert.Equal(new DateTime(2026, 7, 1), Convert.ToDateTime(saved["InitiationDate"]));

			browse.HandleEdit();
			AccountInterestProfileEdit edit = Opened<AccountInterestProfileEdit>();
			Enter(edit, "nameEdit_Description", "Overdue interest 2%");
			Enter(edit, "upperCaseEdit_Code", "");
			// Clearing the code on an existing profile is refused in the same way as for a new
			// one.
			Assert.False(edit.HandleAccept());
			Assert.Equal("A code must be entered", edit.StatusStripText);
			Enter(edit, "upperCaseEdit_Code", "IPOVER");
			Accept(edit);
			Assert.Equal("Overdue interest 2%", grid.Rows[0]["Description"]);
			browse.Close();

			Assert.Equal(oid, AdminTests.Pick(new AccountInterestProfileLookUp(), "IPOVER"));
		}

		[Fact]
		public void TransactionTypeIsAddedFoundEditedAndPickedAndADuplicateCodeIsRefused()
		{
			AccountTransactionTypeBrowse browse = Open<AccountTransactionTypeBrowse>();
			browse.HandleAdd();
			AccountTransactionTypeEdit add = Opened<AccountTransactionTypeEdit>();
			Enter(add, "upperCaseEdit_Code", "TTCHQ");
			Enter(add, "nameEdit_Description", "Cheque received");
			BaseCombo analysis = Find<BaseCombo>(add, "baseCombo_Analysis");
			analysis.SelectedValue = enumAccountTransactionAnalysis.Cash;
			Leave(analysis);
			Accept(add);
			Assert.True(add.IsDisposed, add.StatusStripText);

			browse.upperCaseEdit_Code.Text = "TTCHQ";
			browse.HandleSearch();
			DataTable grid = Grid(browse, "dataGridView1");
			int oid = Convert.ToInt32(grid.Rows[0]["Oid"]);
			// The Analysis chosen in the combo, once written through its binding, is saved on the
			// transaction type.
			Assert.Equal(enumAccountTransactionAnalysis.Cash, new AccountTransactionTypeDR(Accounts.GetAccountTransactionTypeDataSet(oid)).Analysis);

			browse.HandleEdit();
			AccountTransactionTypeEdit edit = Opened<AccountTransactionTypeEdit>();
			Enter(edit, "nameEdit_Description", "Cheque");
			Accept(edit);
			Assert.Equal("Cheque", grid.Rows[0]["Description"]);

			browse.HandleAdd();
			add = Opened<AccountTransactionTypeEdit>();
			Enter(add, "upperCaseEdit_Code", "TTCHQ");
			Assert.False(add.HandleAccept());
			// The duplicate code check runs before the empty code check, and each is reported on
			// the status strip.
			Assert.Equal("The code TTCHQ is already used by another transaction type", add.StatusStripText);
			Enter(add, "upperCaseEdit_Code", "");
			Assert.False(add.HandleAccept());
			Assert.Equal("A code must be entered", add.StatusStripText);
			// The refused add is disposed instead of being accepted, so nothing is saved for it.
			add.Dispose();
			browse.Close();

			Assert.Equal(oid, AdminTests.Pick(new AccountTransactionTypeLookup(), "TTCHQ"));
			// a code that is not one opens the browse on every input type
			AccountTransactionTypeLookup lookUp = new AccountTransactionTypeLookup();
			Form host = new Form();
			host.Controls.Add(lookUp);
			host.Show();
			Find<TextBox>(lookUp, "textEditCode").Text = "TTCH";
			lookUp.HandleLeaveWhenTextChanged();
			browse = Opened<AccountTransactionTypeBrowse>();
			Assert.Equal("TTCHQ", Grid(browse, "dataGridView1").Rows.Cast<DataRow>().Single()["Code"]);
			Accept(browse);
			// Accepting the browse hands the chosen row's Oid back to the look-up.
			Assert.Equal(oid, lookUp.IntValue);
			host.Close();
		}

		[Fact]
		public void BankAccountIsAddedFoundEditedAndPickedAndAnInvalidNumberIsRefused()
		{
			BankAccountBrowse browse = Open<BankAccountBrowse>();
			browse.HandleAdd();
			BankAccountEdit add = Opened<BankAccountEdit>();
			Enter(add, "nameEdit_AccountName", "BROWSE TEST");
			Enter(add, "upperCaseEdit_BankNo", "02");
			Enter(add, "upperCaseEdit_BranchNo", "0100");
			Enter(add, "upperCaseEdit_AccountNo", "98765X");
			Enter(add, "upperCaseEdit_SuffixNo", "000");
			Assert.False(add.HandleAccept());
			// Each part of the number must be digits; the "X" in the account part is refused
			// before anything is saved.
			Assert.Equal("Account number must be numeric", add.StatusStripText);
			Enter(add, "upperCaseEdit_AccountNo", "9876543");
			Accept(add);
			Assert.True(add.IsDisposed, add.StatusStripText);

			// The keywords search finds the bank account by its account number alone.
			browse.upperCaseEdit_Keywords.Text = "9876543";
			browse.HandleSearch();
			DataTable grid = Grid(browse, "dataGridView1");
			Assert.Equal("BROWSE TEST", grid.Rows[0]["AccountName"]);
			int oid = Convert.ToInt32(grid.Rows[0]["Oid"]);
			browse.HandleEdit();
			BankAccountEdit edit = Opened<BankAccountEdit>();
			Enter(edit, "nameEdit_BankName", "WESTPAC");
			Accept(edit);
			Assert.Equal("WESTPAC", grid.Rows[0]["BankName"]);
			browse.Close();

			Form host = new Form();
			BankAccountLookUp lookup = new BankAccountLookUp();
			host.Controls.Add(lookup);
			host.Show();
			// A number without the suffix is not an exact match, so leaving the look-up opens the
			// chooser browse instead of resolving it.
			Enter(lookup, "textEditCode", "02-0100-9876543");
			lookup.HandleLeaveWhenTextChanged();
			BankAccountBrowse chooser = Opened<BankAccountBrowse>();
			chooser.HandleSearch();
			Assert.True(chooser.HandleAccept());
			chooser.Close();
			// The look-up takes the Oid of the row picked in the chooser.
			Assert.Equal(oid, lookup.IntValue);
			host.Close();
		}

		[Fact]
		public void BankAccountConsolidationMovesTheAccountsOntoTheBankAccountKept()
		{
			int invoiceType, receiptType;
			int account = NewAccount("BAC1", out invoiceType, out receiptType);
			int delete = NewBankAccount("BAC DELETE", "12-3456-1111111-00");
			int keep = NewBankAccount("BAC KEEP", "12-3456-2222222-00");
			// Both the direct credit and the direct debit bank accounts point at the one to be
			// deleted.
			Common.GetDataTableFromSql("UPDATE Account SET DirectCreditBankAccount = @p0, DirectDebitBankAccount = @p0 WHERE Oid = @p1; SELECT 1", delete, account);

			BankAccountConsolidateForm form = Open<BankAccountConsolidateForm>();
			Find<LookUp>(form, "bankAccountLookUp_Delete").IntValue = delete;
			Find<LookUp>(form, "bankAccountLookUp_Consolidate").IntValue = keep;
			form.HandleAccept();
			AccountDR accountDR = new AccountDR(Accounts.GetAccountDataSet(account));
			Assert.Equal(keep, accountDR.DirectCreditBankAccount);
			Assert.Equal(keep, accountDR.DirectDebitBankAccount);
			// Consolidating moves every reference onto the kept bank account and then removes the
			// deleted one.
			Assert.Empty(Common.GetDataTableFromSql("SELECT Oid FROM BankAccount WHERE Oid = @p0", delete).Rows);
			form.Close();
		}

		[Fact]
		public void AccountTypeConsolidationMovesTheAccountsAndTheGroupsDefaultOntoTheTypeKept()
		{
			int invoiceType, receiptType;
			int account = NewAccount("ATC1", out invoiceType, out receiptType);
			int delete = new AccountDR(Accounts.GetAccountDataSet(account)).AccountType;
			int group = new AccountTypeDR(Accounts.GetAccountTypeDataSet(delete)).AccountTypeGroup;
			int keep = Insert("AccountType", "Code, Description, Active, AccountTypeGroup", "TATC2", "Kept", true, group);
			// The group's default type is the one being deleted, so the consolidation has to move
			// that default as well as the account.
			Common.GetDataTableFromSql("UPDATE AccountTypeGroup SET DefaultAccountType = @p0 WHERE Oid = @p1; SELECT 1", delete, group);

			AccountTypeConsolidateForm form = Open<AccountTypeConsolidateForm>();
			Find<LookUp>(form, "accountTypeLookup_Delete").IntValue = delete;
			Find<LookUp>(form, "accountTypeLookup_Consolidate").IntValue = keep;
			form.HandleAccept();
			Assert.Equal(keep, new AccountDR(Accounts.GetAccountDataSet(account)).AccountType);
			Assert.Equal(keep, new AccountTypeGroupDR(Accounts.GetAccountTypeGroupDataSet(false, group)).DefaultAccountType);
			// Once nothing refers to it, the deleted type's row is gone.
			Assert.Empty(Common.GetDataTableFromSql("SELECT Oid FROM AccountType WHERE Oid = @p0", delete).Rows);
			form.Close();
		}

		[Fact]
		public void TransactionTypeConsolidationMovesTheTransactionsAndTheTypesDefaultsOntoTheTypeKept()
		{
			int invoiceType, receiptType;
			int account = NewAccount("TTC1", out invoiceType, out receiptType);
			int accountType = new AccountDR(Accounts.GetAccountDataSet(account)).AccountType;
			int keep = Insert("AccountTransactionType", "Code, Description, Active, Ledger, Analysis, AllocationType", "KTTC1", "Receipt kept", true, 0, (int)enumAccountTransactionAnalysis.Cash, 0);
			// The receipt type is both the account type's default cash receipt type and the type
			// of a posted receipt, so both references have to move.
			Common.GetDataTableFromSql("UPDATE AccountType SET DefaultCashReceiptAccountTransactionType = @p0 WHERE Oid = @p1; SELECT 1", receiptType, accountType);
			int receipt = Accounts.CreateSimpleAccountTransaction(account, receiptType, "REC", "", "", DateTime.Today, DateTime.MinValue, 0, 0, 0, -10m, 0, 0, 0, 0);

			AccountTransactionTypeConsolidateForm form = Open<AccountTransactionTypeConsolidateForm>();
			Find<LookUp>(form, "accountTransactionTypeLookup_Delete").IntValue = receiptType;
			Find<LookUp>(form, "accountTransactionTypeLookup_Consolidate").IntValue = keep;
			form.HandleAccept();
			Assert.Equal(keep, Transaction(receipt).AccountTransactionType);
			Assert.Equal(keep, new AccountTypeDR(Accounts.GetAccountTypeDataSet(accountType)).DefaultCashReceiptAccountTransactionType);
			// The deleted transaction type's row is removed once its references have moved to the
			// kept type.
			Assert.Empty(Common.GetDataTableFromSql("SELECT Oid FROM AccountTransactionType WHERE Oid = @p0", receiptType).Rows);
			form.Close();
		}

		[Fact]
		public void DirectDebitIsAddedFoundAndEditedAndOneWithoutAnAmountIsRefused()
		{
			int invoiceType, receiptType;
			int account = NewAccount("DDB1", out invoiceType, out receiptType);
			DirectDebitBrowse browse = Open<DirectDebitBrowse>();
			// The browse needs the account set before Add, so the new direct debit belongs to it.
			browse.accountLookup1.IntValue = account;
			browse.HandleAdd();
			DirectDebitEdit add = Opened<DirectDebitEdit>();
			DateEdit date = Find<DateEdit>(add, "dateEdit_TransactionDate");
			date.Value = DateTime.Today.AddMonths(1);
			Leave(date);
			Enter(add, "generalTextEdit_Description", "Monthly instalment");
			Assert.False(add.HandleAccept());
			// With a date and description but no amount, Accept is refused and reports the missing
			// amount.
			Assert.Equal("An amount must be entered", add.StatusStripText);
			MoneyEdit amount = Find<MoneyEdit>(add, "moneyEdit_Amount");
			amount.Value = 120m;
			Leave(amount);
			Accept(add);
			Assert.True(add.IsDisposed, add.StatusStripText);

			browse.HandleSearch();
			DataTable grid = Grid(browse, "dataGridViewBase1");
			Assert.Equal(120m, Convert.ToDecimal(grid.Rows.Cast<DataRow>().Single()["Amount"]));
			browse.HandleEdit();
			DirectDebitEdit edit = Opened<DirectDebitEdit>();
			amount = Find<MoneyEdit>(edit, "moneyEdit_Amount");
			amount.Value = 125m;
			Leave(amount);
			Accept(edit);
			// The table read before the edit now shows 125, so the browse updated its row in
			// place.
			Assert.Equal(125m, Convert.ToDecimal(grid.Rows[0]["Amount"]));
			browse.Close();
		}
	}
}
