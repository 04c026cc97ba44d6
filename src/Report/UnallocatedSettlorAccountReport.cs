using System;
using System.Data;

namespace Veldazo.Report
{
	/// <summary>
	/// Accounts (of the account type group when one is given) holding credits not yet allocated:
	/// receipts, payments or credit notes that settle nothing yet.
	/// </summary>
	public class UnallocatedSettlorAccountReport : DevExpress.XtraReports.UI.XtraReport
	{
		public int AccountTypeGroupOid;

		public void Init()
		{
			this.DataSource = new AccountReportQuery()
				.And("AccountType.AccountTypeGroup = {0}", this.AccountTypeGroupOid)
				.And("AccountTransaction.UnallocatedAmount < 0")
				.And("AccountTransaction.Ledger = {0}", (int)enumAccountTransactionLedger.Main)
				.Run(@"SELECT Account.Code AS AccountCode, MAX(COALESCE(Entity.Description, '') + ' ' + COALESCE(Account.Description, '')) AS AccountDescription,
COUNT(*) AS Transactions, SUM(AccountTransaction.UnallocatedAmount) AS UnallocatedAmount, MAX(ISNULL(Account.Balance, 0)) AS Balance
FROM AccountTransaction INNER JOIN Account ON Account.Oid = AccountTransaction.Account
LEFT OUTER JOIN Entity ON Entity.Oid = Account.MainEntity LEFT OUTER JOIN AccountType ON AccountType.Oid = Account.AccountType",
					"GROUP BY Account.Code ORDER BY Account.Code");
			this.DisplayName = "Unallocated Settlor Accounts";
		}
	}
}
