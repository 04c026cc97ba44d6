/*
 * Lists every transaction allocated with the chosen transaction, in both directions, from one SQL
 * union. Init must be called after AccountTransactionOid is set, since the query reads it.
 */
using System;
using System.Data;

namespace Veldazo.Report
{
	/// <summary>
	/// The transactions one transaction is allocated with, each with the amount spread to it (signed
	/// from the transaction's side).
	/// </summary>
	public class AccountTransactionAllocationReport : DevExpress.XtraReports.UI.XtraReport
	{
		public int AccountTransactionOid;

		public void Init()
		{
			// The first half lists transactions this one was allocated to, keeping the allocation
			// amount as stored. The second half lists transactions allocated to this one, with the
			// amount negated. That way every SpreadAmount reads from this transaction's side. The
			// second SELECT takes its column names from the first. ORDER BY 1 sorts the combined
			// rows by transaction date.
			this.DataSource = ClientApplicationManager.Instance.Factory.GetCommonService().GetDataTableFromSql(@"SELECT AccountTransaction.TransactionDate,
AccountTransactionType.Code AS TransactionType, AccountTransaction.OurReference, AccountTransaction.Description, AccountTransaction.Amount,
AccountTransactionAllocation.Amount AS SpreadAmount
FROM AccountTransactionAllocation
INNER JOIN AccountTransaction ON AccountTransaction.Oid = AccountTransactionAllocation.ToTransaction
LEFT OUTER JOIN AccountTransactionType ON AccountTransactionType.Oid = AccountTransaction.AccountTransactionType
WHERE AccountTransactionAllocation.FromTransaction = @p0
UNION ALL
SELECT AccountTransaction.TransactionDate, AccountTransactionType.Code, AccountTransaction.OurReference, AccountTransaction.Description,
AccountTransaction.Amount, -AccountTransactionAllocation.Amount
FROM AccountTransactionAllocation
INNER JOIN AccountTransaction ON AccountTransaction.Oid = AccountTransactionAllocation.FromTransaction
LEFT OUTER JOIN AccountTransactionType ON AccountTransactionType.Oid = AccountTransaction.AccountTransactionType
WHERE AccountTransactionAllocation.ToTransaction = @p0
ORDER BY 1", this.AccountTransactionOid);
			this.DisplayName = "Account Transaction Allocation " + this.AccountTransactionOid;
		}
	}
}
