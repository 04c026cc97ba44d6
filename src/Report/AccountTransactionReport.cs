/*
 * Lists account transactions matching the filters set in the public fields, either line by line in
 * a chosen order or as one summed row per account code. Init builds the shared conditions through
 * AccountReportQuery. It collects the up to nine chosen transaction types into a single IN
 * condition and adds the disputed and unallocated conditions when asked. It then runs one of two
 * selects over the same FROM clause.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Veldazo.Report
{
	/// <summary>
	/// Account transactions filtered as the report screen chose, in the chosen order, or one total
	/// line an account with SummaryOnly.
	/// </summary>
	public class AccountTransactionReport : DevExpress.XtraReports.UI.XtraReport
	{
		/// <summary>
		/// Picks the leading sort column of the detail listing. SummaryOnly ignores it.
		/// </summary>
		public enum enumReportOrder
		{
			Account = 0,
			TransactionDate = 1,
			DueDate = 2,
			EnteredDate = 3
		}

		public enumReportOrder ReportOrder;
		public int AccountTypeGroupOid;
		public int AccountTypeOid;
		public int HomeBranchOid;
		public int AccountOid;
		public int EntityGroupOid;
		public int GLJournalOid;
		public DateTime TransactionDateStart;
		public DateTime TransactionDateEnd;
		public DateTime EnteredDateStart;
		public DateTime EnteredDateEnd;
		public DateTime DueDateStart;
		public DateTime DueDateEnd;
		public int AccountTransactionType1Oid;
		public int AccountTransactionType2Oid;
		public int AccountTransactionType3Oid;
		public int AccountTransactionType4Oid;
		public int AccountTransactionType5Oid;
		public int AccountTransactionType6Oid;
		public int AccountTransactionType7Oid;
		public int AccountTransactionType8Oid;
		public int AccountTransactionType9Oid;
		public bool HasDisputedAmount;
		public bool UnallocatedOnly;
		public bool SummaryOnly;

		/// <summary>
		/// Every public field must be set before Init, which reads each one once to build the
		/// query.
		/// </summary>
		public void Init()
		{
			AccountReportQuery query = new AccountReportQuery()
				.And("AccountType.AccountTypeGroup = {0}", this.AccountTypeGroupOid)
				.And("Account.AccountType = {0}", this.AccountTypeOid)
				.And("Account.Branch = {0}", this.HomeBranchOid)
				.And("AccountTransaction.Account = {0}", this.AccountOid)
				.And("Account.MainEntity IN (SELECT Entities FROM EntityGroupEntityGroups_EntityEntities WHERE EntityGroups = {0})", this.EntityGroupOid)
				.And("AccountTransaction.GeneralLedgerJournal = {0}", this.GLJournalOid)
				.And("AccountTransaction.TransactionDate >= {0}", this.TransactionDateStart)
				.And("AccountTransaction.TransactionDate <= {0}", this.TransactionDateEnd)
				.And("AccountTransaction.EnteredDateTime >= {0}", this.EnteredDateStart)
				.And("AccountTransaction.EnteredDateTime < {0}", this.EnteredDateEnd == DateTime.MinValue ? DateTime.MinValue : this.EnteredDateEnd.Date.AddDays(1))
				.And("AccountTransaction.DueDate >= {0}", this.DueDateStart)
				.And("AccountTransaction.DueDate <= {0}", this.DueDateEnd);
			List<string> types = new List<string>();
			// Zero slots are skipped. The rest are turned by query.Value into strings and joined
			// into one IN list. With no type chosen, no type condition is added at all.
			foreach (int typeOid in new int[] { this.AccountTransactionType1Oid, this.AccountTransactionType2Oid, this.AccountTransactionType3Oid,
				this.AccountTransactionType4Oid, this.AccountTransactionType5Oid, this.AccountTransactionType6Oid, this.AccountTransactionType7Oid,
				this.AccountTransactionType8Oid, this.AccountTransactionType9Oid })
			{
				if (typeOid != 0)
				{
					types.Add((string)query.Value(typeOid));
				}
			}
			if (types.Count > 0)
			{
				query.And("AccountTransaction.AccountTransactionType IN (" + string.Join(", ", types.ToArray()) + ")");
			}
			if (this.HasDisputedAmount)
			{
				query.And("AccountTransaction.DisputedAmount <> 0");
			}
			if (this.UnallocatedOnly)
			{
				query.And("AccountTransaction.UnallocatedAmount <> 0");
			}
			// Shared by both selects so the summary and detail paths filter and join the same way.
			// It starts with a space so it can be appended directly after the column list.
			string from = @" FROM AccountTransaction
INNER JOIN Account ON Account.Oid = AccountTransaction.Account
LEFT OUTER JOIN Entity ON Entity.Oid = Account.MainEntity
LEFT OUTER JOIN AccountType ON AccountType.Oid = Account.AccountType
LEFT OUTER JOIN AccountTransactionType ON AccountTransactionType.Oid = AccountTransaction.AccountTransactionType";
			if (this.SummaryOnly)
			{
				// Rows are grouped by account code alone. The description is wrapped in MAX
				// because it is not a grouping column. Each row carries the count of transactions
				// and the sums of the amount and unallocated amount.
				this.DataSource = query.Run("SELECT Account.Code AS AccountCode, MAX(COALESCE(Entity.Description, '') + ' ' + COALESCE(Account.Description, '')) AS AccountDescription,"
					+ " COUNT(*) AS Transactions, SUM(AccountTransaction.Amount) AS Amount, SUM(AccountTransaction.UnallocatedAmount) AS UnallocatedAmount" + from,
					"GROUP BY Account.Code ORDER BY Account.Code");
			}
			else
			{
				// TransactionDate, DueDate and EnteredDate each lead with their date and then the
				// account code. Account order, or any other value, sorts by account code and then
				// transaction date.
				string order = this.ReportOrder == enumReportOrder.TransactionDate ? "AccountTransaction.TransactionDate, Account.Code"
					: this.ReportOrder == enumReportOrder.DueDate ? "AccountTransaction.DueDate, Account.Code"
					: this.ReportOrder == enumReportOrder.EnteredDate ? "AccountTransaction.EnteredDateTime, Account.Code"
					: "Account.Code, AccountTransaction.TransactionDate";
				this.DataSource = query.Run(@"SELECT Account.Code AS AccountCode, COALESCE(Entity.Description, '') + ' ' + COALESCE(Account.Description, '') AS AccountDescription,
AccountTransaction.TransactionDate, AccountTransactionType.Code AS TransactionType, AccountTransaction.OurReference, AccountTransaction.YourReference,
AccountTransaction.Description, AccountTransaction.DueDate, AccountTransaction.Amount, AccountTransaction.UnallocatedAmount, AccountTransaction.DisputedAmount" + from,
					"ORDER BY " + order + ", AccountTransaction.Oid");
			}
			this.DisplayName = "Account Transactions";
		}
	}
}
