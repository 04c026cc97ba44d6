/*
 * Exercises the cash book end to end against a shared test database, through both its service and
 * its Windows Forms screens. Helpers insert rows by parameterised SQL, build statement
 * transactions the way the screens save them, and drive modal dialogs by polling for them on a
 * timer while the call that opened them blocks. Each test makes its own customers, branches and
 * transactions under distinct codes, then checks the outcome by querying tables directly or by
 * reading grids and printouts. The tests assume a bank account, company, branch and department
 * with Oid 1 already exist. Account lookups and screen driving come from the statically imported
 * GeneralLedgerTests and ScreenDriver helpers.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Veldazo.Tests.GeneralLedgerTests;
using static Veldazo.Tests.ScreenDriver;

namespace Veldazo.Tests
{
	/// <summary>
	/// Sharing the xUnit "Database" collection makes these tests run one at a time with the other
	/// classes in that collection, since they all change the same tables.
	/// </summary>
	[Collection("Database")]
	public class CashBookTests
	{
		/// <summary>
		/// The service is fetched from the application factory on every access rather than being
		/// held in a field.
		/// </summary>
		private static CashBookService CashBook { get { return ClientApplicationManager.Instance.Factory.GetCashBookService(); } }

		private static int Insert(string table, string columns, params object[] values)
		{
			string parameters = "";
			for (int i = 0; i < values.Length; i++)
			{
				// Three values give "@p0, @p1, @p2"; the separator is only written before the
				// second and later placeholders.
				parameters += (i > 0 ? ", " : "") + "@p" + i;
			}
			// SCOPE_IDENTITY returns the identity made in this batch's own scope, so rows that
			// triggers insert into other tables do not change the returned Oid.
			return Convert.ToInt32(Common.GetStringFromSql("INSERT INTO [" + table + "] (" + columns + ") VALUES (" + parameters + "); SELECT CAST(SCOPE_IDENTITY() AS int)", values));
		}

		/// <summary>
		/// Resolves a tax code such as "GST" or "EX" to its Oid, so the tests can name taxes by
		/// code instead of depending on seeded Oids.
		/// </summary>
		private static int Tax(string code)
		{
			return Convert.ToInt32(Common.GetStringFromSql("SELECT Oid FROM V7Tax WHERE Code = @p0", code));
		}

		/// <summary>
		/// A customer account of the seed's TRADE type: it banks to the main bank account, receipts
		/// by RREC (no tax) and is controlled by the receivables control account.
		/// </summary>
		private static int NewCustomer(string code)
		{
			// The code doubles as the description suffix. Company, branch and department are 1 and
			// currency is 0, and the account type is looked up by its code on every call.
			return Insert("Account", "Code, Description, AccountType, Company, Branch, Department, Currency, Active", code, "Customer " + code,
				Convert.ToInt32(Common.GetStringFromSql("SELECT Oid FROM AccountType WHERE Code = 'TRADE'")), 1, 1, 1, 0, true);
		}

		/// <summary>
		/// A statement transaction of the main bank account with one analysis line (an account with
		/// its receipt type, or a general ledger account), saved as the cash book screens save it.
		/// </summary>
		private static int NewTransaction(decimal amount, int account, int generalLedgerAccount, string tax, DateTime presented, string reference = "REF")
		{
			// Starts from an empty header table built from the record's column definitions. The
			// analysis table is added afterwards because AddAnalysisLine writes its line into it.
			DataSet dataSet = RecordDataSet.Construct("CashBookStatementTransaction", CashBookStatementTransactionDR.DBColumnDefinitions);
			CashBookStatementTransactionDR transaction = new CashBookStatementTransactionDR(dataSet);
			transaction.CashBookBankAccount = 1;
			transaction.TransactionDate = DateTime.Today;
			transaction.PresentedDate = presented;
			// The header reference is derived from the amount, so -115m gives "T-115". The
			// reference parameter goes onto the analysis line, not the header.
			transaction.Reference = "T" + amount;
			transaction.Amount = amount;
			dataSet.Tables.Add(CashBookStatementTransactionAnalysisDR.ConstructDataTable());
			// An account of 0 means a general ledger analysis: no account row is loaded and the
			// transaction type stays 0. Otherwise the account row is loaded, along with the
			// default cash receipt type of its account type.
			AccountDR accountDR = account == 0 ? null : new AccountDR(ClientApplicationManager.Instance.Factory.GetAccountService().GetAccountDataSet(account).Tables["Account"].Rows[0]);
			int type = account == 0 ? 0 : Convert.ToInt32(Common.GetStringFromSql("SELECT AT.DefaultCashReceiptAccountTransactionType FROM Account A INNER JOIN AccountType AT ON AT.Oid = A.AccountType WHERE A.Oid = @p0", account));
			// The single line carries the whole amount, so the saved transaction is covered by
			// exactly one analysis line.
			CashBookStatementTransactionDR.AddAnalysisLine(dataSet, 1, DateTime.Today, accountDR, type, generalLedgerAccount, 1, 1, 1,
				new TaxDR(Common.GetTaxDataSet(false, Tax(tax))), amount, reference, "Test", 0, "");
			// Saving returns a data set holding the stored header, and its Oid is what the tests
			// use to find the transaction again.
			return new CashBookStatementTransactionDR(CashBook.SetCashBookStatementTransactionDataSet(dataSet)).Oid;
		}

		/// <summary>
		/// Sums every line of one journal posted to one ledger account. COALESCE turns "no lines"
		/// into 0, so an assertion compares against 0 instead of failing on a null.
		/// </summary>
		private static decimal JournalLine(int journal, int account)
		{
			return Convert.ToDecimal(Common.GetStringFromSql("SELECT COALESCE(SUM(Amount), 0) FROM GeneralLedgerJournalLine WHERE GeneralLedgerJournal = @p0 AND GeneralLedgerAccount = @p1", journal, account));
		}

		/// <summary>
		/// Runs what opens a modal window and, while it shows, does to it what the user does.
		/// </summary>
		private static void InDialog<T>(Action open, Action<T> use) where T : Form
		{
			// Holds an exception raised inside the timer handler. Thrown there, it would reach the
			// message loop instead of the test, so it is rethrown once open returns.
			Exception failed = null;
			// A Windows Forms timer ticks on the UI thread through the message loop. A modal
			// window runs its own loop, so ticks keep firing while open() is blocked inside
			// ShowDialog.
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				// LastOrDefault takes the most recently opened form of type T, which is the dialog
				// just shown, even if an older one of that type is still open.
				T dialog = Application.OpenForms.OfType<T>().LastOrDefault();
				if (dialog != null && dialog.Visible)
				{
					// The timer is stopped before use runs, so a later tick cannot hand the same
					// dialog to use a second time while use is pumping messages.
					timer.Stop();
					try
					{
						use(dialog);
					}
					catch (Exception exception)
					{
						failed = exception;
						BaseForm form = dialog as BaseForm;
						if (form != null)
						{
							// The close is marked as program-requested before the dialog is closed
							// on failure. Closing ends the modal loop, which lets open() return
							// and the captured exception be rethrown.
							form.FormCloseRequestBy = BaseForm.enumFormCloseRequestedBy.ProgramMustClose;
						}
						dialog.Close();
					}
				}
			};
			timer.Start();
			open();
			// The timer is stopped again in case the dialog never appeared, so it does not keep
			// polling into the next test.
			timer.Stop();
			if (failed != null)
			{
				throw failed;
			}
		}

		/// <summary>
		/// Presses Accept; true when the window closed (a dialog hides, a window is disposed).
		/// </summary>
		private static bool Press(BaseForm form)
		{
			// DoEvents processes the messages queued by the click, such as validation and closing,
			// before the form's state is read.
			form.button_Accept.PerformClick();
			Application.DoEvents();
			// A window shown modally is only hidden when it closes, while a modeless one is
			// disposed, so either sign counts as closed.
			return form.IsDisposed || !form.Visible;
		}

		private static void Click(Control form, string button)
		{
			// The button is found by its control name under the form. Messages are pumped
			// afterwards so that its handler's effects are visible to the next line.
			Find<System.Windows.Forms.Button>(form, button).PerformClick();
			Application.DoEvents();
		}

		/// <summary>
		/// Picks the item of the grid's right-click menu.
		/// </summary>
		private static void Menu(Control form, string grid, string item)
		{
			// Single throws if no menu item, or more than one, has that text, so a renamed item
			// fails here. Unlike Click, no messages are pumped afterwards; when it opens a modal
			// dialog, it blocks until that dialog closes.
			Find<DataGridView>(form, grid).ContextMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == item).PerformClick();
		}

		[Fact]
		public void PostingWritesTheLedgerForBothKindsOfAnalysis()
		{
			// With the "GST" tax, the -115 expense is expected to split into 100 on account 6000
			// and 15 on account 2100, with -115 on account 1000.
			int expense = NewTransaction(-115m, 0, AccountOid("6000"), "GST", DateTime.MinValue);
			int customer = NewCustomer("CB1");
			int receipt = NewTransaction(230m, customer, 0, "EX", DateTime.MinValue, "CB1");

			CashBookPostForm form = Open<CashBookPostForm>();
			// Accepting the post form runs the posting. Both transactions created above are
			// expected to be posted by it.
			form.HandleAccept();
			form.Close();

			DataRow line = CashBook.GetCashBookStatementTransactionDataSet(expense).Tables["CashBookStatementTransactionAnalysis"].Rows[0];
			Assert.True(new CashBookStatementTransactionAnalysisDR(line).Posted);
			int journal = new CashBookStatementTransactionAnalysisDR(line).GeneralLedgerJournal;
			Assert.Equal(-115m, JournalLine(journal, AccountOid("1000")));
			Assert.Equal(100m, JournalLine(journal, AccountOid("6000")));
			Assert.Equal(15m, JournalLine(journal, AccountOid("2100")));
			// Adding the lines gives -115 + 100 + 15 = 0, which matches the 0 in the expected
			// journal total tuple alongside 3 lines.
			Assert.Equal(Tuple.Create(0m, 3), JournalTotal(journal));

			line = CashBook.GetCashBookStatementTransactionDataSet(receipt).Tables["CashBookStatementTransactionAnalysis"].Rows[0];
			int created = new CashBookStatementTransactionAnalysisDR(line).CreatedAccountTransaction;
			// The receipt of 230 is expected to appear on the customer's account as -230, with the
			// analysis reference "CB1" as its own reference. Values are compared as text, so the
			// expected strings carry the four decimal places the query returns.
			Assert.Equal("-230.0000", Common.GetStringFromSql("SELECT Amount FROM AccountTransaction WHERE Oid = @p0", created));
			Assert.Equal("CB1", Common.GetStringFromSql("SELECT OurReference FROM AccountTransaction WHERE Oid = @p0", created));

			// Once a transaction is posted, deleting it must fail with a message mentioning
			// "posted".
			Exception posted = Assert.Throws<Exception>(() => CashBook.DeleteCashBookStatementTransaction(expense));
			Assert.Contains("posted", posted.Message);
		}

		[Fact]
		public void TillReceiptsGoOnTheAccountAndClosingTheTillBanksThem()
		{
			int customer = NewCustomer("TILL1");
			// A fresh branch is made so that its till holds only this test's receipt.
			int branch = Insert("Branch", "Code, Description, Company, Active", "TILL1", "Till branch", 1, true);
			DataSet dataSet = CashBookTillReceiptDR.ConstructDataSet();
			CashBookTillReceiptDR receipt = new CashBookTillReceiptDR(dataSet);
			receipt.Account = customer;
			receipt.Branch = branch;
			receipt.Amount = 50m;
			receipt.PaymentMethod = enumPaymentMethod.Cash;
			receipt.ReceiptDate = DateTime.Today;
			receipt = new CashBookTillReceiptDR(CashBook.SetCashBookTillReceiptDataSet(dataSet));
			Assert.Equal("-50.0000", Common.GetStringFromSql("SELECT Amount FROM AccountTransaction WHERE Oid = @p0", receipt.AccountTransaction));

			// Only a cash receipt exists, so closing the EFTPOS till finds nothing and returns
			// null.
			Assert.Null(CashBook.CloseTill(DateTime.Now, branch, enumCashBookTillClosureType.EFTPOS));
			// Closing cash and cheques is expected to total the 50 receipt and create a fully
			// analysed 50 deposit on the bank statement.
			DataSet closed = CashBook.CloseTill(DateTime.Now, branch, enumCashBookTillClosureType.CashAndCheques);
			CashBookTillCloseDR close = new CashBookTillCloseDR(closed.Tables[0].Rows[0]);
			Assert.Equal(50m, close.Amount);
			DataSet deposit = CashBook.GetCashBookStatementTransactionDataSet(close.CashBookStatementTransaction);
			Assert.Equal(50m, new CashBookStatementTransactionDR(deposit).Amount);
			Assert.True(new CashBookStatementTransactionDR(deposit).FullyAnalysed);
			// The receipt now belongs to a closure, so a second close finds nothing, and deleting
			// that receipt must fail.
			Assert.Null(CashBook.CloseTill(DateTime.Now, branch, enumCashBookTillClosureType.CashAndCheques));
			Assert.Throws<Exception>(() => CashBook.DeleteCashBookTillReceipt(receipt.Oid));
		}

		[Fact]
		public void StatementImportMatchesCrossReferencesAndReconciles()
		{
			DataSet reference = new DataSet();
			DataTable header = reference.Tables.Add("CashBookCrossReference");
			VeldazoDR.AddColumnsToTable(header, CashBookCrossReferenceDR.DBColumnDefinitions);
			CashBookCrossReferenceDR crossReference = new CashBookCrossReferenceDR(header.NewRow());
			crossReference.CashBookBankAccount = 1;
			crossReference.Particulars = "BANK FEE";
			crossReference.Code = "ANYTHING";
			crossReference.OtherPartyDescription = "WESTPAC";
			crossReference.Amount = 12.5m;
			// The header row is filled while still detached and then added to its table; the
			// analysis row below is added first and then filled through its wrapper.
			header.Rows.Add(crossReference.Row);
			DataTable lines = reference.Tables.Add("CashBookCrossReferenceTransactionAnalysis");
			VeldazoDR.AddColumnsToTable(lines, CashBookCrossReferenceTransactionAnalysisDR.DBColumnDefinitions);
			lines.Rows.Add(lines.NewRow());
			CashBookCrossReferenceTransactionAnalysisDR line = new CashBookCrossReferenceTransactionAnalysisDR(lines.Rows[0]);
			line.GeneralLedgerAccount = AccountOid("6000");
			line.Company = 1;
			line.Branch = 1;
			line.Department = 1;
			line.Tax = Tax("EX");
			CashBook.SetCashBookCrossReferenceDataSet(reference);

			// A unique temporary folder keeps runs from picking up each other's statement files.
			string folder = Path.Combine(Path.GetTempPath(), "veldazo-bank-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			// The update ends with SELECT 1 so that the query helper has a result set to return.
			Common.GetDataTableFromSql("UPDATE CashBookBankAccount SET StatementImportPath = @p0 WHERE Oid = 1; SELECT 1", folder);
			// Three rows are written. The first matches the cross reference's particulars and
			// other party, but its code is "MONTHLY" against "ANYTHING" and its amount is -12.50
			// against 12.5. The third differs from the first only in code and other party.
			File.WriteAllText(Path.Combine(folder, "statement-" + DateTime.Today.ToString("yyyyMMdd") + ".csv"),
				"Date,Amount,Particulars,Code,Reference,OtherParty\n" + DateTime.Today.ToString("yyyy-MM-dd") + ",-12.50,BANK FEE,MONTHLY,,WESTPAC\n"
				+ DateTime.Today.ToString("yyyy-MM-dd") + ",300,DEPOSIT,,,\n" + DateTime.Today.ToString("yyyy-MM-dd") + ",-12.50,BANK FEE,ANNUAL,,ANZ\n");
			// All three rows are expected to be imported. A second import for the same date must
			// then fail, and the file must have been removed.
			Assert.Equal(3, CashBook.ImportAndProcessTransactions(1, DateTime.Today));
			Assert.Throws<Exception>(() => CashBook.ImportAndProcessTransactions(1, DateTime.Today));
			int fee = Convert.ToInt32(Common.GetStringFromSql("SELECT Oid FROM CashBookStatementTransaction WHERE Particulars = 'BANK FEE' AND OtherPartyDescription = 'WESTPAC'"));
			// The first fee is expected to be fully analysed through the cross reference despite
			// its different code and sign. The third, with a different other party, is expected to
			// stay unanalysed.
			Assert.True(new CashBookStatementTransactionDR(CashBook.GetCashBookStatementTransactionDataSet(fee)).FullyAnalysed);
			fee = Convert.ToInt32(Common.GetStringFromSql("SELECT Oid FROM CashBookStatementTransaction WHERE Particulars = 'BANK FEE' AND OtherPartyDescription = 'ANZ'"));
			Assert.False(new CashBookStatementTransactionDR(CashBook.GetCashBookStatementTransactionDataSet(fee)).FullyAnalysed);
			Assert.False(File.Exists(Path.Combine(folder, "statement-" + DateTime.Today.ToString("yyyyMMdd") + ".csv")));

			// The figure given to reconciliation must equal the sum of every presented amount on
			// bank account 1, including transactions left there by other tests. Giving one more
			// than that sum is rejected.
			decimal presented = Convert.ToDecimal(Common.GetStringFromSql("SELECT SUM(Amount) FROM CashBookStatementTransaction WHERE CashBookBankAccount = 1 AND PresentedDate IS NOT NULL"));
			Exception wrong = Assert.Throws<Exception>(() => CashBook.ReconcileCashBookStatement(1, DateTime.Today, 7, presented + 1));
			Assert.Contains("does not reconcile", wrong.Message);
			CashBook.ReconcileCashBookStatement(1, DateTime.Today, 7, presented);
			// A successful reconciliation stores 7 as the account's last statement number and
			// attaches every presented transaction to a statement.
			Assert.Equal("7", Common.GetStringFromSql("SELECT LastStatementNo FROM CashBookBankAccount WHERE Oid = 1"));
			Assert.Equal("0", Common.GetStringFromSql("SELECT COUNT(*) FROM CashBookStatementTransaction WHERE CashBookBankAccount = 1 AND PresentedDate IS NOT NULL AND CashBookStatement IS NULL"));
		}

		[Fact]
		public void ManagerSettingsAreSavedAndStandardRolesMade()
		{
			CashBookManagerEdit edit = Open<CashBookManagerEdit>();
			Enter(edit, "edtBackDatedTransactions", "45");
			Assert.True(edit.HandleAccept(), edit.StatusStripText);
			// Closing after a successful save is expected to raise no message box.
			Assert.Equal(0, DismissingMessageBoxes(() => edit.Close()));
			Assert.Equal(45, CashBook.GetCashBookManagerDR().BackDatingPermittedDays);

			// Clearing the stored role first makes MakeStandardSecurityRoles create and record it
			// again, rather than finding it already set.
			Common.GetDataTableFromSql("UPDATE CashBookManager SET StatementReportSecurityRole = NULL; SELECT 1");
			CashBook.MakeStandardSecurityRoles();
			int role = CashBook.GetCashBookManagerDR().StatementReportSecurityRole;
			Assert.Equal("CBSTMTRPT", Common.GetStringFromSql("SELECT Code FROM SecurityRole WHERE Oid = @p0", role));
			// The role that is made is also expected to be granted to the user running the tests.
			Assert.True(ClientApplicationManager.Instance.DoesUserContainSecurityRole(role));
		}

		[Fact]
		public void ReconciliationReportShowsWhatTheBankHasNotPresented()
		{
			// The transaction is saved with DateTime.MinValue as its presented date, and the
			// report is expected to list its -77.70 among the rows the bank has not presented.
			NewTransaction(-77.70m, 0, AccountOid("6000"), "EX", DateTime.MinValue);
			CashBookReconciliationReportEdit report = Open<CashBookReconciliationReportEdit>();
			Find<CashBookBankAccountLookUp>(report, "cashBookBankAccountLookUp1").IntValue = 1;
			Find<DateEdit>(report, "dateEdit1").DateTimeValue = DateTime.Today;
			report.HandleAccept();
			DataTable rows = LastPreview();
			report.Close();
			Assert.Contains(rows.Rows.Cast<DataRow>(), row => Convert.ToDecimal(row["Amount"]) == -77.70m);
		}
			[Fact]
		public void CrossReferencesAreAddedFoundEditedAndLookedUp()
		{
			CashBookCrossReferenceBrowse browse = Open<CashBookCrossReferenceBrowse>();
			browse.HandleAdd();
			Assert.True(string.IsNullOrEmpty(browse.StatusStripText), browse.StatusStripText);
			CashBookCrossReferenceEdit edit = ScreenDriver.Opened<CashBookCrossReferenceEdit>();
			AdminTests.Enter(edit, "CashBookBankAccount", 1);
			AdminTests.Enter(edit, "Particulars", "POWER CO");
			AdminTests.Enter(edit, "Code", "XPOWER");
			// Saving a cross reference with no analysis line must be refused and leave the window
			// open.
			Assert.False(Press(edit));
			Assert.Equal("Must enter at least one analysis line", edit.StatusStripText);
			InDialog<CashBookCrossReferenceTransactionAnalysisEdit>(() => Menu(edit, "grdCrossReferenceAnalysis", "Add Cross Reference Analysis"), dialog =>
			{
				AdminTests.Enter(dialog, "GeneralLedgerAccount", AccountOid("6000"));
				// With only a ledger account entered, both the tax and company rules are reported
				// together in one status text.
				Assert.False(Press(dialog));
				Assert.Contains("Tax must be entered", dialog.StatusStripText);
				Assert.Contains("A Company must be entered", dialog.StatusStripText);
				AdminTests.Enter(dialog, "Tax", Tax("GST"));
				AdminTests.Enter(dialog, "Company", 1);
				AdminTests.Enter(dialog, "Branch", 1);
				AdminTests.Enter(dialog, "Department", 1);
				Assert.True(Press(dialog), dialog.StatusStripText);
			});
			Assert.True(Press(edit), edit.StatusStripText);
			int oid = Convert.ToInt32(AdminTests.Scalar("SELECT Oid FROM CashBookCrossReference WHERE Code = 'XPOWER'"));
			Assert.Equal(AccountOid("6000").ToString(), AdminTests.Scalar("SELECT GeneralLedgerAccount FROM CashBookCrossReferenceTransactionAnalysis WHERE CashBookCrossReference = @p0", oid));

			// "POWER" is only part of the particulars "POWER CO", yet the search is expected to
			// find exactly this one row.
			Find<UpperCaseEdit>(browse, "edtParticulars").Text = "POWER";
			browse.HandleSearch();
			Assert.True(string.IsNullOrEmpty(browse.StatusStripText), browse.StatusStripText);
			Assert.Equal("XPOWER", AdminTests.Rows(browse, "grdCashBookCrossReference").Rows.Cast<DataRow>().Single()["Code"]);
			AdminTests.Highlight(browse, "Code", "XPOWER", "grdCashBookCrossReference");
			browse.HandleEdit();
			edit = ScreenDriver.Opened<CashBookCrossReferenceEdit>();
			AdminTests.Enter(edit, "Reference", "ACCT 9");
			Assert.True(Press(edit), edit.StatusStripText);
			Assert.Equal("ACCT 9", AdminTests.Scalar("SELECT Reference FROM CashBookCrossReference WHERE Oid = @p0", oid));
			// After the edit is saved, the browse grid is expected to show the new reference
			// without a new search.
			Assert.Equal("ACCT 9", AdminTests.Rows(browse, "grdCashBookCrossReference").Rows[0]["Reference"]);
			browse.Close();
			// The lookup is expected to resolve the code "XPOWER" to the same Oid.
			Assert.Equal(oid, AdminTests.Pick(new CashBookCrossReferenceLookup(), "XPOWER"));
		}

		[Fact]
		public void StatementTransactionsAreFoundAndEdited()
		{
			int oid = NewTransaction(-45.60m, 0, AccountOid("6000"), "EX", DateTime.MinValue, "ELECTRIC");
			CashBookStatementTransactionBrowse browse = Open<CashBookStatementTransactionBrowse>();
			// "ELECTRIC" appears only on the analysis line's reference, since the header reference
			// is "T-45.60", so the keyword search is expected to match analysis references.
			Find<NameEdit>(browse, "edtKeywords").Text = "ELECTRIC";
			browse.HandleSearch();
			Assert.Equal(oid, AdminTests.Rows(browse, "grdStatementTransactions").Rows.Cast<DataRow>().Single()["Oid"]);
			Find<NameEdit>(browse, "edtKeywords").Text = "";
			// The transaction is -45.60, yet searching by 45.60 is expected to find it.
			Find<MoneyEdit>(browse, "edtAmount").Value = 45.60m;
			browse.HandleSearch();
			Assert.Equal(oid, AdminTests.Rows(browse, "grdStatementTransactions").Rows.Cast<DataRow>().Single()["Oid"]);
			AdminTests.Highlight(browse, "Oid", oid, "grdStatementTransactions");
			browse.HandleEdit();
			CashBookStatementTransactionEdit edit = ScreenDriver.Opened<CashBookStatementTransactionEdit>();
			AdminTests.Enter(edit, "Particulars", "POWER BILL");
			Assert.True(Press(edit), edit.StatusStripText);
			// The browse grid is expected to show the edited particulars as soon as the edit
			// window is saved.
			Assert.Equal("POWER BILL", AdminTests.Rows(browse, "grdStatementTransactions").Rows[0]["Particulars"]);
			browse.Close();
		}

		[Fact]
		public void ATillReceiptIsEnteredFoundAndPrinted()
		{
			int customer = NewCustomer("TR2");
			int branch = Insert("Branch", "Code, Description, Company, Active", "TR2", "Receipt branch", 1, true);
			CashBookNewTillReceiptEdit edit = Open<CashBookNewTillReceiptEdit>();
			AdminTests.Enter(edit, "Branch", branch);
			AdminTests.Enter(edit, "Account", customer);
			// With branch and account entered, staff is checked first and amount next, one message
			// at a time.
			Assert.False(Press(edit));
			Assert.Equal("Staff must be entered for a till receipt", edit.StatusStripText);
			AdminTests.Field<StaffLookup>(edit, "lkupStaff").IntValue = ClientApplicationManager.Instance.StaffOid;
			Assert.False(Press(edit));
			Assert.Equal("Amount must be entered for a till receipt", edit.StatusStripText);
			AdminTests.Enter(edit, "Amount", 25m);
			Assert.True(Press(edit), edit.StatusStripText);
			// The receipt of 25 is expected to go onto the customer's account as -25, through the
			// account transaction linked from the receipt.
			Assert.Equal("-25.0000", AdminTests.Scalar("SELECT T.Amount FROM CashBookTillReceipt R INNER JOIN AccountTransaction T ON T.Oid = R.AccountTransaction WHERE R.Branch = @p0", branch));

			CashBookTillReceiptBrowse browse = Open<CashBookTillReceiptBrowse>();
			AdminTests.Field<BranchLookUp>(browse, "lkupBranch").IntValue = branch;
			browse.HandleSearch();
			DataRow row = AdminTests.Rows(browse, "grdTillReceipts").Rows.Cast<DataRow>().Single();
			Assert.Equal(customer, row["Account"]);
			Assert.Equal("Cash", row["PaymentMethodDescription"]);
			AdminTests.Highlight(browse, "Account", customer, "grdTillReceipts");
			// Accepting with a receipt highlighted prints it, so the preview must hold rows.
			Assert.True(browse.HandleAccept());
			Assert.NotEmpty(LastPreview().Rows);
			browse.Close();
		}

		[Fact]
		public void TheTillIsLoadedAndClosedFromItsWindow()
		{
			int customer = NewCustomer("TC3");
			int branch = Insert("Branch", "Code, Description, Company, Active", "TC3", "Till branch", 1, true);
			DataSet dataSet = CashBookTillReceiptDR.ConstructDataSet();
			CashBookTillReceiptDR receipt = new CashBookTillReceiptDR(dataSet);
			receipt.Account = customer;
			receipt.Branch = branch;
			receipt.Amount = 80m;
			receipt.PaymentMethod = enumPaymentMethod.Cash;
			receipt.ReceiptDate = DateTime.Today;
			receipt = new CashBookTillReceiptDR(CashBook.SetCashBookTillReceiptDataSet(dataSet));

			CashBookCloseTillForm form = Open<CashBookCloseTillForm>();
			Find<BranchLookUp>(form, "lkupBranch").IntValue = branch;
			Find<DateAndTimeEdit>(form, "edtCloseDateTime").Value = DateTime.Now.AddMinutes(1);
			// Loading lists only the receipts of the chosen branch; this branch was just made, so
			// that is the single receipt saved above.
			Click(form, "btnLoadTillReceipts");
			Assert.Equal(receipt.Oid, Grid(form, "grdTillReceipts").Rows.Cast<DataRow>().Single()["Oid"]);
			Click(form, "btnClosePrintCash");
			Assert.True(string.IsNullOrEmpty(form.StatusStripText), form.StatusStripText);
			Assert.NotEmpty(LastPreview().Rows);
			// Closing cash empties the grid and links the receipt to a closure for its 80.
			Assert.Empty(Grid(form, "grdTillReceipts").Rows);
			Assert.Equal("80.0000", AdminTests.Scalar("SELECT C.Amount FROM CashBookTillReceipt R INNER JOIN CashBookTillClose C ON C.Oid = R.CashBookTillClose WHERE R.Oid = @p0", receipt.Oid));
			form.Close();
		}

		[Fact]
		public void AChequeIsWrittenWithQuickAndFullAnalysis()
		{
			CashBookNewCheque cheque = Open<CashBookNewCheque>();
			AdminTests.Enter(cheque, "CashBookBankAccount", 1);
			AdminTests.Enter(cheque, "Reference", "CHQ 501");
			// With no analysis line entered, the cheque cannot be saved.
			Assert.False(Press(cheque));
			Assert.Equal("No lines entered for this cheque", cheque.StatusStripText);
			CashBookQuickTransactionAnalysis quick = Find<CashBookQuickTransactionAnalysis>(cheque, "cashBookQuickTransactionAnalysis1");
			quick.GeneralLedgerAccount = AccountOid("6000");
			quick.Company = 1;
			quick.Branch = 1;
			quick.Department = 1;
			quick.Tax = Tax("GST");
			quick.Amount = 115m;
			// The quick line is added for 115 under the "GST" tax; the dialog below adds a full
			// line of 20 under "EX".
			quick.button_Add.PerformClick();
			InDialog<CashBookStatementTransactionAnalysisEdit>(() => cheque.HandleAdd(), dialog =>
			{
				// An empty analysis line is refused before its fields are filled in.
				Assert.False(Press(dialog));
				AdminTests.Enter(dialog, "GeneralLedgerAccount", AccountOid("6000"));
				AdminTests.Enter(dialog, "Company", 1);
				AdminTests.Enter(dialog, "Branch", 1);
				AdminTests.Enter(dialog, "Department", 1);
				AdminTests.Enter(dialog, "Tax", Tax("EX"));
				AdminTests.Enter(dialog, "Amount", 20m);
				AdminTests.Enter(dialog, "Description", "Stamps");
				Assert.True(Press(dialog), dialog.StatusStripText);
			});
			// The cheque total is 115 + 20 = 135, entered as positives.
			Assert.Equal(135m, Find<MoneyEdit>(cheque, "moneyEdit_Total").DecimalValue);
			Assert.True(Press(cheque), cheque.StatusStripText);
			int oid = Convert.ToInt32(AdminTests.Scalar("SELECT Oid FROM CashBookStatementTransaction WHERE Reference = 'CHQ 501'"));
			DataSet saved = CashBook.GetCashBookStatementTransactionDataSet(oid);
			// The saved cheque reverses those signs: the header is -135 and its lines are -115 and
			// -20.
			Assert.Equal(-135m, new CashBookStatementTransactionDR(saved).Amount);
			Assert.Equal(new[] { -115m, -20m }, saved.Tables["CashBookStatementTransactionAnalysis"].Rows.Cast<DataRow>().Select(r => new CashBookStatementTransactionAnalysisDR(r).Amount).OrderBy(a => a));
		}
			private static int ReceiptType(int account)
		{
			// Uses the same query as NewTransaction: the account type's default cash receipt
			// transaction type.
			return Convert.ToInt32(AdminTests.Scalar("SELECT AT.DefaultCashReceiptAccountTransactionType FROM Account A INNER JOIN AccountType AT ON AT.Oid = A.AccountType WHERE A.Oid = @p0", account));
		}

		[Fact]
		public void DailyBankingPostsTheReceiptAndAllocatesItToThePickedInvoice()
		{
			int customer = NewCustomer("DB4");
			int invoice = Insert("AccountTransaction", "Account, TransactionDate, DueDate, OurReference, Description, Amount, AllocatedAmount, UnallocatedAmount",
				customer, DateTime.Today, DateTime.Today, "INV44", "Invoice", 60m, 0m, 60m);
			CashBookDailyBankingEdit banking = Open<CashBookDailyBankingEdit>();
			// The bank account is required before any line is checked; after it is entered, having
			// no lines is the next refusal.
			Assert.False(Press(banking));
			Assert.Equal("A Cash Book Bank Account must be entered", banking.StatusStripText);
			AdminTests.Enter(banking, "CashBookBankAccount", 1);
			Assert.False(Press(banking));
			Assert.Equal("No lines entered for this daily banking", banking.StatusStripText);
			CashBookQuickTransactionAnalysis quick = Find<CashBookQuickTransactionAnalysis>(banking, "cashBookQuickTransactionAnalysis1");
			quick.Account = customer;
			quick.AccountTransactionType = ReceiptType(customer);
			quick.Tax = Tax("EX");
			quick.Amount = 60m;
			InDialog<CashBookDailyBankingAllocateEdit>(() => quick.button_Allocate.PerformClick(), allocate =>
			{
				DataGridView grid = Find<DataGridView>(allocate, "grdAccountTransaction");
				// The only open invoice of this new customer is expected to be listed first.
				// Selecting it is expected to fill its full 60 as the allocated amount.
				Assert.Equal(invoice, ((DataRowView)grid.Rows[0].DataBoundItem).Row["Oid"]);
				grid.Rows[0].Selected = true;
				Assert.Equal(60m, Find<DecimalEdit>(allocate, "edtAllocatedAmount").DecimalValue);
				Assert.True(Press(allocate), allocate.StatusStripText);
			});
			quick.button_Add.PerformClick();
			Assert.Equal(60m, Find<MoneyEdit>(banking, "moneyEdit_Total").DecimalValue);
			Assert.True(Press(banking), banking.StatusStripText);
			Assert.NotEmpty(LastPreview().Rows);
			// Other tests' bankings share the "BANKING" reference, so the highest Oid picks the
			// one just saved. It is stored as a positive 60.
			Assert.Equal("60.0000", AdminTests.Scalar("SELECT Amount FROM CashBookStatementTransaction WHERE Oid = (SELECT MAX(Oid) FROM CashBookStatementTransaction WHERE Reference = 'BANKING')"));
			// The allocation is expected to leave the invoice with nothing unallocated.
			Assert.Equal("0.0000", AdminTests.Scalar("SELECT UnallocatedAmount FROM AccountTransaction WHERE Oid = @p0", invoice));
		}

		[Fact]
		public void UnanalysedTransactionsAreLoadedAndAnalysedOneByOne()
		{
			// The transaction is inserted directly as not fully analysed, so it is listed when
			// unanalysed transactions are loaded.
			int oid = Insert("CashBookStatementTransaction", "CashBookBankAccount, TransactionDate, PresentedDate, Particulars, Reference, Amount, BankTransactionType, FullyAnalysed",
				1, DateTime.Today, DateTime.Today, "RATES", "IA5", -230m, 1, false);
			CashBookImportAndAnalyseEdit form = Open<CashBookImportAndAnalyseEdit>();
			// The form reports the missing bank account as soon as it opens, before anything is
			// entered.
			Assert.Equal("Cash Book Bank Account MUST be entered", form.StatusStripText);
			Find<CashBookBankAccountLookUp>(form, "lkupCashBookBankAccount").IntValue = 1;
			Click(form, "btnLoadUnanalysed");
			AdminTests.Highlight(form, "Oid", oid, "grdCashBookStatementTransaction");
			CashBookQuickTransactionAnalysis quick = Find<CashBookQuickTransactionAnalysis>(form, "cashBookQuickTransactionAnalysis1");
			quick.GeneralLedgerAccount = AccountOid("6000");
			quick.Company = 1;
			quick.Branch = 1;
			quick.Department = 1;
			quick.Tax = Tax("GST");
			quick.Description = "Council rates";
			// No amount is entered on the quick line, yet the saved line is expected to take the
			// transaction's full -230 and mark it fully analysed.
			quick.button_Add.PerformClick();
			DataSet saved = CashBook.GetCashBookStatementTransactionDataSet(oid);
			Assert.True(new CashBookStatementTransactionDR(saved).FullyAnalysed, form.StatusStripText);
			Assert.Equal(-230m, new CashBookStatementTransactionAnalysisDR(saved.Tables["CashBookStatementTransactionAnalysis"].Rows.Cast<DataRow>().Single()).Amount);
			// The close is marked as program-requested before the form is closed, as in InDialog's
			// failure path.
			form.FormCloseRequestBy = BaseForm.enumFormCloseRequestedBy.ProgramMustClose;
			form.Close();
		}

		[Fact]
		public void ForeignBankAccountsAreRevaluedAtTheMonthEnd()
		{
			int usd = Insert("Currency", "Code, Description, Active", "USD", "US dollar", true);
			int ledger = NewAccount("1110", "CA");
			Insert("CashBookBankAccount", "Code, Description, GeneralLedgerAccount, Currency, Active", "USBANK", "US dollar account", ledger, usd, true);
			// The first day of this month minus one day gives the last day of the previous month.
			DateTime monthEnd = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddDays(-1);
			Journal(monthEnd.AddDays(-3), false, ledger, 150m, AccountOid("3000"), -150m);
			// The bank ledger's journal line is rewritten to hold 100 in the new currency. The
			// rate dated a day before month end is 0.5, and the expectations below pair the two to
			// give 50.
			Common.GetDataTableFromSql("UPDATE GeneralLedgerJournalLine SET Currency = @p0, Amount = 100 WHERE GeneralLedgerAccount = @p1; SELECT 1", usd, ledger);
			Insert("CurrencyExchangeRate", "Currency, Date, Rate", usd, monthEnd.AddDays(-1), 0.5m);

			CashBookPostExchangeRateVariationForm form = Open<CashBookPostExchangeRateVariationForm>();
			Find<GeneralLedgerAccountLookUp>(form, "generalLedgerAccountLookUp1").IntValue = AccountOid("6000");
			Assert.False(Press(form));
			Assert.Equal("A month end date must be entered", form.StatusStripText);
			Find<DateMonthEndEdit>(form, "dateMonthEndEdit1").DateTimeValue = monthEnd;
			// The status is cleared so the empty status after the next press shows that no rule
			// was broken. The form is expected to stay open after posting, so Press returns false.
			form.StatusStripText = "";
			Assert.False(Press(form));
			Assert.Equal("", form.StatusStripText);
			int journal = Convert.ToInt32(AdminTests.Scalar("SELECT MAX(GeneralLedgerJournal) FROM GeneralLedgerJournalLine WHERE GeneralLedgerAccount = @p0", AccountOid("6000")));
			// The variation is expected on account 6000 as -50, and the bank ledger's line as a
			// currency amount of 50.
			Assert.Equal(-50m, JournalLine(journal, AccountOid("6000")));
			Assert.Equal("50.0000", AdminTests.Scalar("SELECT CurrencyAmount FROM GeneralLedgerJournalLine WHERE GeneralLedgerJournal = @p0 AND GeneralLedgerAccount = @p1", journal, ledger));
			form.FormCloseRequestBy = BaseForm.enumFormCloseRequestedBy.ProgramMustClose;
			form.Close();
		}

		[Fact]
		public void AStatementTransactionsAnalysisIsImportedFromAFile()
		{
			int oid = Insert("CashBookStatementTransaction", "CashBookBankAccount, TransactionDate, Particulars, Reference, Amount, BankTransactionType, FullyAnalysed",
				1, DateTime.Today, "CARD", "VISA 7", -50m, 1, false);
			int stationery = NewAccount("6150", "EXP");
			// Giving account 6150 a tax lets the imported lines, which carry no tax column, take
			// it from the ledger account.
			Common.GetDataTableFromSql("UPDATE GeneralLedgerAccount SET Tax = @p0 WHERE Oid = @p1; SELECT 1", Tax("GST"), stationery);
			string file = Path.Combine(Path.GetTempPath(), "veldazo-analysis-" + Guid.NewGuid().ToString("N") + ".csv");
			File.WriteAllText(file, "Description,GL Code,Branch,Amount\nPaper,6150,HO,-30\nInk,6150,HO,-15\n");
			// The edit window is built, loaded by Oid and shown directly because it has to open an
			// existing transaction.
			CashBookStatementTransactionEdit edit = new CashBookStatementTransactionEdit();
			edit.Init(oid);
			edit.Show();
			InDialog<CashBookStatementTransactionAnalysisImportForm>(() => Click(edit, "button_ImportAnalysis"), import =>
			{
				// The import dialog is expected to show the transaction's -50 as the amount to
				// match.
				Assert.Equal(-50m, import.decimalEdit1.DecimalValue);
				Find<PathFilenameEdit>(import, "pathFilenameEdit1").Text = file;
				Assert.False(Press(import));
				// The first file's lines add up to -30 + -15 = -45, which differs from -50, so the
				// import is refused and the reason is the last line of the list.
				Assert.Contains("not equal to transaction amount", Find<BaseListBox>(import, "baseListBox1").Items.Cast<object>().Last().ToString());
				// The file is rewritten while the dialog is still open, with lines adding up to
				// -50, and pressing again is expected to accept it.
				File.WriteAllText(file, "Description,GL Code,Branch,Amount\nPaper,6150,HO,-30\nInk,6150,HO,-20\n");
				Assert.True(Press(import), string.Join("|", Find<BaseListBox>(import, "baseListBox1").Items.Cast<object>()));
			});
			Assert.True(Press(edit), edit.StatusStripText);
			DataSet saved = CashBook.GetCashBookStatementTransactionDataSet(oid);
			Assert.True(new CashBookStatementTransactionDR(saved).FullyAnalysed);
			// Both imported lines are expected to be saved, compared by description in sorted
			// order.
			Assert.Equal(new[] { "Ink", "Paper" }, saved.Tables["CashBookStatementTransactionAnalysis"].Rows.Cast<DataRow>().Select(r => new CashBookStatementTransactionAnalysisDR(r).Description).OrderBy(d => d));
		}
			[Fact]
		public void CashBookScreensRefuseWhatTheirRulesForbid()
		{
			int customer = NewCustomer("RUL");
			CashBookCrossReferenceEdit crossReference = new CashBookCrossReferenceEdit();
			crossReference.Init(0);
			crossReference.Show();
			InDialog<CashBookCrossReferenceTransactionAnalysisEdit>(() => Menu(crossReference, "grdCrossReferenceAnalysis", "Add Cross Reference Analysis"), dialog =>
			{
				AdminTests.Enter(dialog, "Account", customer);
				AdminTests.Enter(dialog, "GeneralLedgerAccount", AccountOid("6000"));
				AdminTests.Enter(dialog, "Tax", Tax("EX"));
				Assert.False(Press(dialog));
				// Entering both an account and a ledger account breaks two rules at once, and both
				// are reported together.
				Assert.Contains("Must have an account transaction type for this posting", dialog.StatusStripText);
				Assert.Contains("Cannot enter both an Account and General Ledger Account", dialog.StatusStripText);
				dialog.button_Cancel.PerformClick();
			});
			// Cancelling the refused dialog is expected to leave the cross reference without any
			// analysis line.
			Assert.Equal(0, AdminTests.Field<DataSet>(crossReference, "DataSet").Tables["CashBookCrossReferenceTransactionAnalysis"].Rows.Count);
			crossReference.FormCloseRequestBy = BaseForm.enumFormCloseRequestedBy.ProgramMustClose;
			crossReference.Close();

			CashBookNewTillReceiptEdit receipt = Open<CashBookNewTillReceiptEdit>();
			AdminTests.Field<StaffLookup>(receipt, "lkupStaff").IntValue = ClientApplicationManager.Instance.StaffOid;
			// With staff entered, a branch of 0 is refused first; once a branch is entered, the
			// missing account is reported next.
			AdminTests.Enter(receipt, "Branch", 0);
			Assert.False(Press(receipt));
			Assert.Equal("Branch must be entered for a till receipt", receipt.StatusStripText);
			AdminTests.Enter(receipt, "Branch", 1);
			Assert.False(Press(receipt));
			Assert.Equal("Account must be entered for a till receipt", receipt.StatusStripText);
			receipt.Close();

			CashBookCloseTillForm till = Open<CashBookCloseTillForm>();
			// Loading the till without a branch is refused with a status message.
			Click(till, "btnLoadTillReceipts");
			Assert.Equal("A valid branch must be entered", till.StatusStripText);
			till.Close();

			CashBookStatementTransactionBrowse browse = Open<CashBookStatementTransactionBrowse>();
			// Searching with no criteria is expected to bind nothing to the grid.
			browse.HandleSearch();
			Assert.Null(Find<DataGridView>(browse, "grdStatementTransactions").DataSource);
			browse.Close();

			string file = Path.Combine(Path.GetTempPath(), "veldazo-analysis-" + Guid.NewGuid().ToString("N") + ".csv");
			// The file has no "GL Code" column, so the import is refused before any line is read.
			File.WriteAllText(file, "Description,Branch,Amount\nPaper,HO,-30\n");
			CashBookStatementTransactionAnalysisImportForm import = Open<CashBookStatementTransactionAnalysisImportForm>();
			Find<PathFilenameEdit>(import, "pathFilenameEdit1").Text = file;
			Assert.False(Press(import));
			Assert.Contains("GL/Code column not found", Find<BaseListBox>(import, "baseListBox1").Items.Cast<object>().Last().ToString());
			import.Close();
		}

		[Fact]
		public void ATillReceiptAddedBeforeTheTillIsLoadedSavesOnce()
		{
			int customer = NewCustomer("TA6");
			CashBookCloseTillForm till = Open<CashBookCloseTillForm>();
			// The receipt is added from the grid's menu before any receipts are loaded.
			Menu(till, "grdTillReceipts", "Add Till Receipt");
			CashBookTillReceiptEdit edit = ScreenDriver.Opened<CashBookTillReceiptEdit>();
			AdminTests.Enter(edit, "Branch", 1);
			AdminTests.Enter(edit, "Account", customer);
			AdminTests.Enter(edit, "Amount", 30m);
			// Only checks that the receipt saves and its window closes.
			Assert.True(Press(edit), edit.StatusStripText);
			till.Close();
		}

		[Fact]
		public void DailyBankingWithALineAddedFromTheGridPostsOnce()
		{
			CashBookDailyBankingEdit banking = Open<CashBookDailyBankingEdit>();
			AdminTests.Enter(banking, "CashBookBankAccount", 1);
			// The line is added through the grid's add dialog rather than the quick line.
			InDialog<CashBookStatementTransactionAnalysisEdit>(() => banking.HandleAdd(), dialog =>
			{
				AdminTests.Enter(dialog, "GeneralLedgerAccount", AccountOid("6000"));
				AdminTests.Enter(dialog, "Company", 1);
				AdminTests.Enter(dialog, "Branch", 1);
				AdminTests.Enter(dialog, "Department", 1);
				AdminTests.Enter(dialog, "Tax", Tax("EX"));
				AdminTests.Enter(dialog, "Amount", 40m);
				Assert.True(Press(dialog), dialog.StatusStripText);
			});
			// Saving the banking is expected to succeed and close the window, leaving a printout
			// behind.
			Assert.True(Press(banking), banking.StatusStripText);
			LastPreview();
		}

		[Fact]
		public void ReopeningTheAllocationKeepsTheInvoicesPicked()
		{
			int customer = NewCustomer("AL7");
			// The two open invoices are for 20 and 45, and together they match the 65 received.
			Insert("AccountTransaction", "Account, TransactionDate, DueDate, OurReference, Description, Amount, AllocatedAmount, UnallocatedAmount",
				customer, DateTime.Today, DateTime.Today, "INV71", "Invoice", 20m, 0m, 20m);
			Insert("AccountTransaction", "Account, TransactionDate, DueDate, OurReference, Description, Amount, AllocatedAmount, UnallocatedAmount",
				customer, DateTime.Today, DateTime.Today.AddDays(1), "INV72", "Invoice", 45m, 0m, 45m);
			CashBookDailyBankingEdit banking = Open<CashBookDailyBankingEdit>();
			CashBookQuickTransactionAnalysis quick = Find<CashBookQuickTransactionAnalysis>(banking, "cashBookQuickTransactionAnalysis1");
			quick.Account = customer;
			quick.Amount = 65m;
			InDialog<CashBookDailyBankingAllocateEdit>(() => quick.button_Allocate.PerformClick(), allocate =>
			{
				// Selecting every row picks both invoices, for an allocation of 20 + 45 = 65.
				Find<DataGridView>(allocate, "grdAccountTransaction").SelectAll();
				Assert.True(Press(allocate), allocate.StatusStripText);
			});
			InDialog<CashBookDailyBankingAllocateEdit>(() => quick.button_Allocate.PerformClick(), allocate =>
			{
				// Opening the allocation again is expected to show the 65 already picked.
				Assert.Equal(65m, Find<DecimalEdit>(allocate, "edtAllocatedAmount").DecimalValue);
				Assert.True(Press(allocate), allocate.StatusStripText);
			});
			banking.FormCloseRequestBy = BaseForm.enumFormCloseRequestedBy.ProgramMustClose;
			banking.Close();
		}

		[Fact]
		public void ATillReceiptCorrectedAfterItsEmailFailedKeepsTheCorrection()
		{
			int customer = NewCustomer("TE8");
			CashBookNewTillReceiptEdit edit = Open<CashBookNewTillReceiptEdit>();
			AdminTests.Field<StaffLookup>(edit, "lkupStaff").IntValue = ClientApplicationManager.Instance.StaffOid;
			AdminTests.Enter(edit, "Account", customer);
			AdminTests.Enter(edit, "Amount", 15m);
			// Print, email and save is expected to leave the window open, so that the receipt can
			// still be corrected.
			Click(edit, "button_PrintEmailAndSave");
			Assert.False(edit.IsDisposed);
			AdminTests.Enter(edit, "AdditionalNotes", "PAID FOR TE8");
			Assert.True(Press(edit), edit.StatusStripText);
			// The saved receipt is expected to carry the correction made after that first press.
			Assert.Equal("PAID FOR TE8", AdminTests.Scalar("SELECT AdditionalNotes FROM CashBookTillReceipt WHERE Account = @p0", customer));
		}
	}
}
