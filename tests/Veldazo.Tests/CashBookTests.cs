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
	[Collection("Database")]
	public class CashBookTests
	{
		private static CashBookService CashBook { get { return ClientApplicationManager.Instance.Factory.GetCashBookService(); } }

		private static int Insert(string table, string columns, params object[] values)
		{
			string parameters = "";
			for (int i = 0; i < values.Length; i++)
			{
				parameters += (i > 0 ? ", " : "") + "@p" + i;
			}
			return Convert.ToInt32(Common.GetStringFromSql("INSERT INTO [" + table + "] (" + columns + ") VALUES (" + parameters + "); SELECT CAST(SCOPE_IDENTITY() AS int)", values));
		}

		private static int Tax(string code)
		{
			return Convert.ToInt32(Common.GetStringFromSql("SELECT Oid FROM V7Tax WHERE Code = @p0", code));
		}

		/// <summary>
		/// A customer account whose type banks to the main bank account, receipts by RCPT (no
		/// tax) and is controlled by the receivables control account.
		/// </summary>
		private static int NewCustomer(string code)
		{
			int receipt = Insert("AccountTransactionType", "Code, Description, Ledger, Analysis, AllocationType, Tax, Active", "R" + code, "Receipt", 0, 0, 0, Tax("EX"), true);
			int group = Insert("AccountTypeGroup", "Code, Description, DefaultCashBookBankAccount, Active", "G" + code, "Customers", 1, true);
			int type = Insert("AccountType", "Code, Description, AccountTypeGroup, DefaultTax, DefaultCashReceiptAccountTransactionType, DefaultCashPaymentAccountTransactionType, ControlGeneralLedgerAccount, Active",
				"T" + code, "Customers", group, Tax("EX"), receipt, receipt, AccountOid("1100"), true);
			return Insert("Account", "Code, Description, AccountType, Company, Branch, Department, Currency, Active", code, "Customer " + code, type, 1, 1, 1, 0, true);
		}

		/// <summary>
		/// A statement transaction of the main bank account with one analysis line (an account with
		/// its receipt type, or a general ledger account), saved as the cash book screens save it.
		/// </summary>
		private static int NewTransaction(decimal amount, int account, int generalLedgerAccount, string tax, DateTime presented, string reference = "REF")
		{
			DataSet dataSet = RecordDataSet.Construct("CashBookStatementTransaction", CashBookStatementTransactionDR.DBColumnDefinitions);
			CashBookStatementTransactionDR transaction = new CashBookStatementTransactionDR(dataSet);
			transaction.CashBookBankAccount = 1;
			transaction.TransactionDate = DateTime.Today;
			transaction.PresentedDate = presented;
			transaction.Reference = "T" + amount;
			transaction.Amount = amount;
			dataSet.Tables.Add(CashBookStatementTransactionAnalysisDR.ConstructDataTable());
			AccountDR accountDR = account == 0 ? null : new AccountDR(ClientApplicationManager.Instance.Factory.GetAccountService().GetAccountDataSet(account).Tables["Account"].Rows[0]);
			int type = account == 0 ? 0 : Convert.ToInt32(Common.GetStringFromSql("SELECT AT.DefaultCashReceiptAccountTransactionType FROM Account A INNER JOIN AccountType AT ON AT.Oid = A.AccountType WHERE A.Oid = @p0", account));
			CashBookStatementTransactionDR.AddAnalysisLine(dataSet, 1, DateTime.Today, accountDR, type, generalLedgerAccount, 1, 1, 1,
				new TaxDR(Common.GetTaxDataSet(false, Tax(tax))), amount, reference, "Test", 0, "");
			return new CashBookStatementTransactionDR(CashBook.SetCashBookStatementTransactionDataSet(dataSet)).Oid;
		}

		private static decimal JournalLine(int journal, int account)
		{
			return Convert.ToDecimal(Common.GetStringFromSql("SELECT COALESCE(SUM(Amount), 0) FROM GeneralLedgerJournalLine WHERE GeneralLedgerJournal = @p0 AND GeneralLedgerAccount = @p1", journal, account));
		}

		[Fact]
		public void PostingWritesTheLedgerForBothKindsOfAnalysis()
		{
			int expense = NewTransaction(-115m, 0, AccountOid("6000"), "GST", DateTime.MinValue);
			int customer = NewCustomer("CB1");
			int receipt = NewTransaction(230m, customer, 0, "EX", DateTime.MinValue, "CB1");

			CashBookPostForm form = Open<CashBookPostForm>();
			form.HandleAccept();
			form.Close();

			DataRow line = CashBook.GetCashBookStatementTransactionDataSet(expense).Tables["CashBookStatementTransactionAnalysis"].Rows[0];
			Assert.True(new CashBookStatementTransactionAnalysisDR(line).Posted);
			int journal = new CashBookStatementTransactionAnalysisDR(line).GeneralLedgerJournal;
			Assert.Equal(-115m, JournalLine(journal, AccountOid("1000")));
			Assert.Equal(100m, JournalLine(journal, AccountOid("6000")));
			Assert.Equal(15m, JournalLine(journal, AccountOid("2100")));
			Assert.Equal(Tuple.Create(0m, 3), JournalTotal(journal));

			line = CashBook.GetCashBookStatementTransactionDataSet(receipt).Tables["CashBookStatementTransactionAnalysis"].Rows[0];
			int created = new CashBookStatementTransactionAnalysisDR(line).CreatedAccountTransaction;
			Assert.Equal("-230.0000", Common.GetStringFromSql("SELECT Amount FROM AccountTransaction WHERE Oid = @p0", created));
			Assert.Equal("CB1", Common.GetStringFromSql("SELECT OurReference FROM AccountTransaction WHERE Oid = @p0", created));

			Exception posted = Assert.Throws<Exception>(() => CashBook.DeleteCashBookStatementTransaction(expense));
			Assert.Contains("posted", posted.Message);
		}

		[Fact]
		public void TillReceiptsGoOnTheAccountAndClosingTheTillBanksThem()
		{
			int customer = NewCustomer("TILL1");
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

			Assert.Null(CashBook.CloseTill(DateTime.Now, branch, enumCashBookTillClosureType.EFTPOS));
			DataSet closed = CashBook.CloseTill(DateTime.Now, branch, enumCashBookTillClosureType.CashAndCheques);
			CashBookTillCloseDR close = new CashBookTillCloseDR(closed.Tables[0].Rows[0]);
			Assert.Equal(50m, close.Amount);
			DataSet deposit = CashBook.GetCashBookStatementTransactionDataSet(close.CashBookStatementTransaction);
			Assert.Equal(50m, new CashBookStatementTransactionDR(deposit).Amount);
			Assert.True(new CashBookStatementTransactionDR(deposit).FullyAnalysed);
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

			string folder = Path.Combine(Path.GetTempPath(), "veldazo-bank-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			Common.GetDataTableFromSql("UPDATE CashBookBankAccount SET StatementImportPath = @p0 WHERE Oid = 1; SELECT 1", folder);
			File.WriteAllText(Path.Combine(folder, "statement-" + DateTime.Today.ToString("yyyyMMdd") + ".csv"),
				"Date,Amount,Particulars,Code,Reference\n" + DateTime.Today.ToString("yyyy-MM-dd") + ",-12.50,BANK FEE,,\n"
				+ DateTime.Today.ToString("yyyy-MM-dd") + ",300,DEPOSIT,,\n");
			Assert.Equal(2, CashBook.ImportAndProcessTransactions(1, DateTime.Today));
			Assert.Throws<Exception>(() => CashBook.ImportAndProcessTransactions(1, DateTime.Today));
			int fee = Convert.ToInt32(Common.GetStringFromSql("SELECT Oid FROM CashBookStatementTransaction WHERE Particulars = 'BANK FEE'"));
			Assert.True(new CashBookStatementTransactionDR(CashBook.GetCashBookStatementTransactionDataSet(fee)).FullyAnalysed);
			Assert.False(File.Exists(Path.Combine(folder, "statement-" + DateTime.Today.ToString("yyyyMMdd") + ".csv")));

			decimal presented = Convert.ToDecimal(Common.GetStringFromSql("SELECT SUM(Amount) FROM CashBookStatementTransaction WHERE CashBookBankAccount = 1 AND PresentedDate IS NOT NULL"));
			Exception wrong = Assert.Throws<Exception>(() => CashBook.ReconcileCashBookStatement(1, DateTime.Today, 7, presented + 1));
			Assert.Contains("does not reconcile", wrong.Message);
			CashBook.ReconcileCashBookStatement(1, DateTime.Today, 7, presented);
			Assert.Equal("7", Common.GetStringFromSql("SELECT LastStatementNo FROM CashBookBankAccount WHERE Oid = 1"));
			Assert.Equal("0", Common.GetStringFromSql("SELECT COUNT(*) FROM CashBookStatementTransaction WHERE CashBookBankAccount = 1 AND PresentedDate IS NOT NULL AND CashBookStatement IS NULL"));
		}

		[Fact]
		public void ManagerSettingsAreSavedAndStandardRolesMade()
		{
			CashBookManagerEdit edit = Open<CashBookManagerEdit>();
			Enter(edit, "edtBackDatedTransactions", "45");
			Assert.True(edit.HandleAccept(), edit.StatusStripText);
			Assert.Equal(0, DismissingMessageBoxes(() => edit.Close()));
			Assert.Equal(45, CashBook.GetCashBookManagerDR().BackDatingPermittedDays);

			Common.GetDataTableFromSql("UPDATE CashBookManager SET StatementReportSecurityRole = NULL; SELECT 1");
			CashBook.MakeStandardSecurityRoles();
			int role = CashBook.GetCashBookManagerDR().StatementReportSecurityRole;
			Assert.Equal("CBSTMTRPT", Common.GetStringFromSql("SELECT Code FROM SecurityRole WHERE Oid = @p0", role));
			Assert.True(ClientApplicationManager.Instance.DoesUserContainSecurityRole(role));
		}

		[Fact]
		public void ReconciliationReportShowsWhatTheBankHasNotPresented()
		{
			NewTransaction(-77.70m, 0, AccountOid("6000"), "EX", DateTime.MinValue);
			CashBookReconciliationReportEdit report = Open<CashBookReconciliationReportEdit>();
			Find<CashBookBankAccountLookUp>(report, "cashBookBankAccountLookUp1").IntValue = 1;
			Find<DateEdit>(report, "dateEdit1").DateTimeValue = DateTime.Today;
			report.HandleAccept();
			DataTable rows = LastPreview();
			report.Close();
			Assert.Contains(rows.Rows.Cast<DataRow>(), row => Convert.ToDecimal(row["Amount"]) == -77.70m);
		}
	}
}
