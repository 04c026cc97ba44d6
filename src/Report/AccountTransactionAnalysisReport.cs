/*
 * Lists transaction analysis lines, filtered by the public fields set beforehand by the caller.
 * Init sends each filter through AccountReportQuery.And, adds the unposted condition when asked,
 * and runs one joined select. It also splits each line's amount into tax and excluding-tax parts.
 * The branch and department filters, and the branch shown, use the analysis line's override when
 * it has one, and the transaction's value otherwise.
 */
using System;
using System.Data;

namespace Veldazo.Report
{
	/// <summary>
	/// The analysis lines of account transactions (general ledger account, branch, tax split),
	/// filtered as the report screen chose.
	/// </summary>
	public class AccountTransactionAnalysisReport : DevExpress.XtraReports.UI.XtraReport
	{
		public int AccountTypeGroupOid;
		public int AccountTypeOid;
		public int AccountOid;
		public int GeneralLedgerAccountOid;
		public int GeneralLedgerJournalOid;
		public DateTime TransactionDateStart;
		public DateTime TransactionDateEnd;
		public bool UnPosted;
		public int BranchOid;
		public int DepartmentOid;

		/// <summary>
		/// The public fields must be set before Init, because each one is read once here to build
		/// the query.
		/// </summary>
		public void Init()
		{
			AccountReportQuery query = new AccountReportQuery()
				.And("AccountType.AccountTypeGroup = {0}", this.AccountTypeGroupOid)
				.And("Account.AccountType = {0}", this.AccountTypeOid)
				.And("AccountTransaction.Account = {0}", this.AccountOid)
				.And("AccountTransactionAnalysis.GeneralLedgerAccount = {0}", this.GeneralLedgerAccountOid)
				.And("AccountTransaction.GeneralLedgerJournal = {0}", this.GeneralLedgerJournalOid)
				.And("AccountTransaction.TransactionDate >= {0}", this.TransactionDateStart)
				.And("AccountTransaction.TransactionDate <= {0}", this.TransactionDateEnd)
				.And("COALESCE(AccountTransactionAnalysis.OverrideBranch, AccountTransaction.Branch) = {0}", this.BranchOid)
				.And("COALESCE(AccountTransactionAnalysis.OverrideDepartment, AccountTransaction.Department) = {0}", this.DepartmentOid);
			// The unposted condition takes no value and is added only when UnPosted is true.
			if (this.UnPosted)
			{
				query.And("AccountTransaction.PostedToGeneralLedger = 0");
			}
			// TaxAmount adds the three tax parts, and ExcludingTaxAmount takes them from the
			// amount. Example: an amount of 115 with taxes of 15, 0 and 0 gives a TaxAmount of 15
			// and an ExcludingTaxAmount of 100.
			this.DataSource = query.Run(@"SELECT Account.Code AS AccountCode, AccountTransaction.TransactionDate, AccountTransactionType.Code AS TransactionType,
AccountTransaction.OurReference, GeneralLedgerAccount.Description AS GeneralLedgerAccount, Branch.Code AS Branch,
AccountTransactionAnalysis.Amount, AccountTransactionAnalysis.TaxAmount1 + AccountTransactionAnalysis.TaxAmount2 + AccountTransactionAnalysis.TaxAmount3 AS TaxAmount,
AccountTransactionAnalysis.Amount - AccountTransactionAnalysis.TaxAmount1 - AccountTransactionAnalysis.TaxAmount2 - AccountTransactionAnalysis.TaxAmount3 AS ExcludingTaxAmount,
AccountTransaction.GeneralLedgerJournal
FROM AccountTransactionAnalysis
INNER JOIN AccountTransaction ON AccountTransaction.Oid = AccountTransactionAnalysis.AccountTransaction
INNER JOIN Account ON Account.Oid = AccountTransaction.Account
LEFT OUTER JOIN AccountType ON AccountType.Oid = Account.AccountType
LEFT OUTER JOIN AccountTransactionType ON AccountTransactionType.Oid = AccountTransaction.AccountTransactionType
LEFT OUTER JOIN GeneralLedgerAccount ON GeneralLedgerAccount.Oid = AccountTransactionAnalysis.GeneralLedgerAccount
LEFT OUTER JOIN Branch ON Branch.Oid = COALESCE(AccountTransactionAnalysis.OverrideBranch, AccountTransaction.Branch)",
				"ORDER BY Account.Code, AccountTransaction.TransactionDate, AccountTransaction.Oid");
			this.DisplayName = "Account Transaction Analysis";
		}
	}
}
