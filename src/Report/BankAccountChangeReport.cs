/*
 * Lists bank accounts whose change time falls in the given range, with their entity's code and
 * name. It does this in one AccountReportQuery over BankAccount joined to Entity, ordered by when
 * they changed.
 */
using System;
using System.Data;

namespace Veldazo.Report
{
	/// <summary>
	/// Bank accounts added or changed between the two dates (either may be empty), with their
	/// entity.
	/// </summary>
	public class BankAccountChangeReport : DevExpress.XtraReports.UI.XtraReport
	{
		public void Init(DateTime startDate, DateTime endDate)
		{
			this.DataSource = new AccountReportQuery()
				.And("BankAccount.ChangedDateTime >= {0}", startDate.Date)
				.And("BankAccount.ChangedDateTime < {0}", endDate == DateTime.MinValue ? DateTime.MinValue : endDate.Date.AddDays(1))
				.And("BankAccount.ChangedDateTime IS NOT NULL")
				.Run(@"SELECT BankAccount.ChangedDateTime, Entity.Code AS EntityCode, Entity.Description AS EntityDescription, BankAccount.AccountName,
BankAccount.BankNo, BankAccount.BranchNo, BankAccount.AccountNo, BankAccount.SuffixNo, BankAccount.BankName, BankAccount.BranchName
FROM BankAccount LEFT OUTER JOIN Entity ON Entity.Oid = BankAccount.Entity", "ORDER BY BankAccount.ChangedDateTime");
			this.DisplayName = "Bank Account Changes";
		}
	}
}
