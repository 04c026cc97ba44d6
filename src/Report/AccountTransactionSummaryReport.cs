/*
 * Lists an account's main-ledger transactions, optionally only those with an unallocated amount,
 * and appends a total of the unallocated amounts. The caller's title and the account code form the
 * display name.
 */
using System;
using System.Data;

namespace Veldazo.Report
{
	/// <summary>
	/// An account's open transactions (main ledger, amount unallocated) with the total owing: a pro
	/// forma statement.
	/// </summary>
	public class AccountTransactionSummaryReport : DevExpress.XtraReports.UI.XtraReport
	{
		public void Init(int accountOid, bool isReceivableAccount, bool isDepositAccount, bool isFixedLoanAccount, bool isVariableLoanAccount,
			bool unallocatedOnly, bool emailCopy, string title)
		{
			AccountReportQuery query = new AccountReportQuery()
				.And("AccountTransaction.Account = {0}", accountOid)
				.And("AccountTransaction.Ledger = {0}", (int)enumAccountTransactionLedger.Main);
			// When unallocatedOnly is false, fully allocated transactions are listed too, and
			// their unallocated amounts still go into the total.
			if (unallocatedOnly)
			{
				query.And("AccountTransaction.UnallocatedAmount <> 0");
			}
			DataTable table = query.Run(@"SELECT AccountTransaction.TransactionDate, AccountTransactionType.Code AS TransactionType, AccountTransaction.OurReference,
AccountTransaction.YourReference, AccountTransaction.Description, AccountTransaction.DueDate, AccountTransaction.Amount, AccountTransaction.UnallocatedAmount
FROM AccountTransaction LEFT OUTER JOIN AccountTransactionType ON AccountTransactionType.Oid = AccountTransaction.AccountTransactionType",
				"ORDER BY AccountTransaction.TransactionDate, AccountTransaction.Oid");
			decimal total = 0;
			foreach (DataRow row in table.Rows)
			{
				total += Convert.ToDecimal(row["UnallocatedAmount"]);
			}
			// The values follow the select's column order. The description column holds the label,
			// and the total lands in UnallocatedAmount, with Amount left empty.
			table.Rows.Add(DBNull.Value, "", "", "", "Total owing", DBNull.Value, DBNull.Value, total);
			this.DataSource = table;
			this.DisplayName = title + " " + AccountPointRewardSummaryStatementReport.AccountCode(accountOid);
		}
	}
}
