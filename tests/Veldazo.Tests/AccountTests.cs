using System;
using System.Collections;
using System.Data;
using Xunit;

namespace Veldazo.Tests
{
	[Collection("Database")]
	public class AccountTests
	{
		private static AccountService Accounts { get { return ClientApplicationManager.Instance.Factory.GetAccountService(); } }
		private static CommonService Common { get { return ClientApplicationManager.Instance.Factory.GetCommonService(); } }

		private static int Insert(string table, string columns, params object[] values)
		{
			string parameters = "";
			for (int i = 0; i < values.Length; i++)
			{
				parameters += (i > 0 ? ", " : "") + "@p" + i;
			}
			return Convert.ToInt32(Common.GetDataTableFromSql("INSERT INTO [" + table + "] (" + columns + ") VALUES (" + parameters + "); SELECT CAST(SCOPE_IDENTITY() AS int)", values).Rows[0][0]);
		}

		/// <summary>
		/// An account of a new type, and an invoice and a receipt transaction type.
		/// </summary>
		private static int NewAccount(string code, out int invoiceType, out int receiptType)
		{
			int group = Insert("AccountTypeGroup", "Code, Description, Active", "G" + code, "Group " + code, true);
			int type = Insert("AccountType", "Code, Description, Active, AccountTypeGroup", "T" + code, "Type " + code, true, group);
			invoiceType = Insert("AccountTransactionType", "Code, Description, Active, Ledger, Analysis, AllocationType", "I" + code, "Invoice", true, 0, (int)enumAccountTransactionAnalysis.Debit, 0);
			receiptType = Insert("AccountTransactionType", "Code, Description, Active, Ledger, Analysis, AllocationType", "R" + code, "Receipt", true, 0, (int)enumAccountTransactionAnalysis.Cash, 0);
			return Insert("Account", "Code, Description, Active, AccountType, Branch, Company", code, "Account " + code, true, type, 1, 1);
		}

		private static AccountTransactionDR Transaction(int oid)
		{
			return new AccountTransactionDR(Accounts.GetAccountTransactionDataSet(oid));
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
			Assert.Equal(30m, Transaction(invoice2).UnallocatedAmount);
			Assert.Equal(0m, Transaction(receipt).UnallocatedAmount);

			Accounts.CalculateAndSaveAccountMonthTotals(account);
			AccountDR accountDR = new AccountDR(Accounts.GetAccountDataSet(account));
			Assert.Equal(30m, accountDR.Balance);
			Assert.Equal(30m, accountDR.MonthThis);

			Accounts.UnallocateTransaction(receipt);
			Assert.Equal(100m, Transaction(invoice1).UnallocatedAmount);
			Assert.Equal(-120m, Transaction(receipt).UnallocatedAmount);
			Assert.Throws<Exception>(() => Accounts.UnallocateTransaction(receipt));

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
			Assert.Equal(-80m, Transaction(reversal).Amount);
			Assert.Equal(0m, Transaction(invoice).UnallocatedAmount);
			Assert.Throws<Exception>(() => Accounts.ReverseAccountTransaction(invoice));

			int statement = Accounts.CreateStatementForAccount(account, DateTime.Today, true, false);
			AccountStatementDR statementDR = new AccountStatementDR(Accounts.GetAccountStatement(statement));
			Assert.Equal(0m, statementDR.ClosingBalance);
			Assert.Equal(2, Accounts.GetAccountStatement(statement).Tables["AccountTransaction"].Rows.Count);
			Veldazo.Report.AccountStatementReport report = new Veldazo.Report.AccountStatementReport();
			report.Init(statement, true, false, false, false, false, "", false, false);
			Assert.Equal(4, ((DataTable)report.DataSource).Rows.Count);
		}
	}
}
