/*
 * The caller sets the public filter fields and then calls Init. Init moves the month end to the
 * last day of its month, builds one summed column per month, adds each filter through the query's
 * And, and runs one query grouped by account code.
 */
using System;
using System.Data;

namespace Veldazo.Report
{
	/// <summary>
	/// Each account's invoiced amount (AccountMonth.ChangeAnalysis1) in the six months to the month
	/// end, with their total; accounts averaging less than the minimum a month are left out, the
	/// largest first, the top number of them when one is given.
	/// </summary>
	public class AccountMonthTrendSummaryReport : DevExpress.XtraReports.UI.XtraReport
	{
		public int AccountTypeGroupOid;
		public DateTime MonthEndDate;
		public decimal MinimumMonthlyAmount;
		public int AccountBranchOid;
		public int EntityGroupOid;
		public int EntityBranchOid;
		public int EntityStaffOid;
		public int AccountStaffOid;
		public int TopNumber;

		public void Init()
		{
			if (this.MonthEndDate == DateTime.MinValue)
			{
				throw new Exception("A month end date must be entered");
			}
			// Any day maps to the last day of its month; the 10th of a 30-day month gives the
			// 30th.
			DateTime monthEnd = new DateTime(this.MonthEndDate.Year, this.MonthEndDate.Month, 1).AddMonths(1).AddDays(-1);
			AccountReportQuery query = new AccountReportQuery();
			string columns = "";
			for (int i = 5; i >= 0; i--)
			{
				// i runs from 5 down to 0, so the columns go oldest to newest. Each month end is
				// found by going to the first, back i months, forward one month and back a day, so
				// short months get their true last day. Each column is headed "MMM yy".
				DateTime month = new DateTime(monthEnd.Year, monthEnd.Month, 1).AddMonths(-i).AddMonths(1).AddDays(-1);
				columns += ", SUM(CASE WHEN AccountMonth.GLMonthEndDate = " + query.Value(month) + " THEN AccountMonth.ChangeAnalysis1 ELSE 0 END) AS [" + month.ToString("MMM yy") + "]";
			}
			// The lower bound is the day before the first of the oldest month, five months back.
			// Because the comparison is strictly greater, exactly six month ends fall inside.
			query.And("AccountMonth.GLMonthEndDate > {0}", new DateTime(monthEnd.Year, monthEnd.Month, 1).AddMonths(-5).AddDays(-1))
				.And("AccountMonth.GLMonthEndDate <= {0}", monthEnd)
				.And("AccountType.AccountTypeGroup = {0}", this.AccountTypeGroupOid)
				.And("Account.Branch = {0}", this.AccountBranchOid)
				.And("Account.AccountStaff = {0}", this.AccountStaffOid)
				.And("Entity.Branch = {0}", this.EntityBranchOid)
				.And("Entity.Staff = {0}", this.EntityStaffOid)
				.And("Account.MainEntity IN (SELECT Entities FROM EntityGroupEntityGroups_EntityEntities WHERE EntityGroups = {0})", this.EntityGroupOid);
			// The minimum is per month but is compared with the six-month sum: a minimum of 100
			// keeps only accounts totalling at least 600. A minimum of zero adds no HAVING clause.
			string having = this.MinimumMonthlyAmount == 0 ? "" : " HAVING SUM(AccountMonth.ChangeAnalysis1) >= " + query.Value(this.MinimumMonthlyAmount * 6);
			// MAX wraps the description because rows are grouped by code only. TOP applies after
			// the descending ORDER BY, so it keeps the largest totals, with ties ordered by code.
			DataTable table = query.Run("SELECT " + (this.TopNumber > 0 ? "TOP " + this.TopNumber + " " : "")
				+ "Account.Code AS AccountCode, MAX(COALESCE(Entity.Description, '') + ' ' + COALESCE(Account.Description, '')) AS AccountDescription" + columns
				+ ", SUM(AccountMonth.ChangeAnalysis1) AS Total FROM AccountMonth INNER JOIN Account ON Account.Oid = AccountMonth.Account"
				+ " LEFT OUTER JOIN Entity ON Entity.Oid = Account.MainEntity LEFT OUTER JOIN AccountType ON AccountType.Oid = Account.AccountType",
				"GROUP BY Account.Code" + having + " ORDER BY SUM(AccountMonth.ChangeAnalysis1) DESC, Account.Code");
			this.DataSource = table;
			this.DisplayName = "Account Month Trend Summary to " + monthEnd.ToString("dd-MMM-yy");
		}
	}
}
