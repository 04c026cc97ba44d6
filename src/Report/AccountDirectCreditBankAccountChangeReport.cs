/*
 * Lists accounts whose direct credit bank account change time falls in the date range, oldest
 * change first. Init builds the filters through AccountReportQuery and sets the result as the data
 * source. The bank account is its four number parts joined by hyphens; COALESCE turns a missing
 * part into an empty gap instead of making the whole value null.
 */
using System;
using System.Data;

namespace Veldazo.Report
{
	/// <summary>
	/// Accounts whose direct credit bank account was set or changed between the two dates, with
	/// the bank account they pay into now.
	/// </summary>
	public class AccountDirectCreditBankAccountChangeReport : DevExpress.XtraReports.UI.XtraReport
	{
		public void Init(DateTime startDate, DateTime endDate)
		{
			// The start date keeps only its day, so the whole start day counts. The end moves to
			// midnight after the end day, so day D becomes "< D+1 00:00". An end of
			// DateTime.MinValue is passed through unchanged instead of having a day added.
			this.DataSource = new AccountReportQuery()
				.And("Account.DirectCreditBankAccountChangedDateTime >= {0}", startDate.Date)
				.And("Account.DirectCreditBankAccountChangedDateTime < {0}", endDate == DateTime.MinValue ? DateTime.MinValue : endDate.Date.AddDays(1))
				.And("Account.DirectCreditBankAccountChangedDateTime IS NOT NULL")
				.Run(@"SELECT Account.DirectCreditBankAccountChangedDateTime AS ChangedDateTime, Account.Code AS AccountCode,
COALESCE(Entity.Description, '') + ' ' + COALESCE(Account.Description, '') AS AccountDescription,
COALESCE(BankAccount.BankNo, '') + '-' + COALESCE(BankAccount.BranchNo, '') + '-' + COALESCE(BankAccount.AccountNo, '') + '-' + COALESCE(BankAccount.SuffixNo, '') AS BankAccount,
BankAccount.AccountName, Account.DirectCreditBankReference
FROM Account LEFT OUTER JOIN Entity ON Entity.Oid = Account.MainEntity LEFT OUTER JOIN BankAccount ON BankAccount.Oid = Account.DirectCreditBankAccount",
					"ORDER BY Account.DirectCreditBankAccountChangedDateTime");
			this.DisplayName = "Direct Credit Bank Account Changes";
		}
	}
}
