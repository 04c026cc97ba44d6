/*
 * Ages supplier balances at a month end. Init works out the first day of the month end's month and
 * of the two months before it, writes them as SQL text into conditional sums that split each
 * balance into four age buckets, and groups by account or only by branch. Groups whose balance
 * nets to zero are dropped, and the result is bound to the report. Progress, when set, is told
 * before and after the query runs.
 */
using System;
using System.Data;

namespace Veldazo.Report
{
	/// <summary>
	/// The suppliers' balances at a month end, aged by the month of their transactions (current,
	/// one, two and three or more months), by account or, summarised, by branch.
	/// </summary>
	public class PayableAccountTrialBalanceReport : DevExpress.XtraReports.UI.XtraReport
	{
		public enum enumReportOrder
		{
			BranchDimensionAge = 0,
			Code = 1,
			Description = 2,
			Balance = 3
		}

		public enumReportOrder ReportOrder;
		public bool SummaryOnly;
		public DateTime MonthEndDate;
		public ProgressDelegate Progress;

		public void Init()
		{
			// MinValue is what an unset DateTime holds, so this checks that a month end was
			// chosen.
			if (this.MonthEndDate == DateTime.MinValue)
			{
				throw new Exception("A month end date must be entered");
			}
			if (this.Progress != null)
			{
				this.Progress("Selecting payable account balances at " + this.MonthEndDate.ToString("dd-MMM-yyyy"));
			}
			DateTime monthStart = new DateTime(this.MonthEndDate.Year, this.MonthEndDate.Month, 1);
			PayableReportQuery query = new PayableReportQuery();
			// Taking the day after the month end with a strict less-than keeps every transaction
			// on the month-end day, whatever its time.
			string end = query.Value(this.MonthEndDate.Date.AddDays(1));
			string month0 = query.Value(monthStart);
			// For a March month end, CurrentMonth sums March, OneMonth February, TwoMonths
			// January, and ThreeMonthsPlus December and earlier. The four buckets add up to
			// Balance.
			string month1 = query.Value(monthStart.AddMonths(-1));
			string month2 = query.Value(monthStart.AddMonths(-2));
			// The grouping repeats the select's non-summed expressions word for word, as SQL
			// requires. In summary mode only the branch is kept, and accounts are counted instead.
			string key = this.SummaryOnly ? "Branch.Code" : "Branch.Code, Account.Code, COALESCE(Entity.Description, '') + ' ' + COALESCE(Account.Description, '')";
			// The inner join to AccountTransaction leaves out accounts with no transaction before
			// the end. The left join to Branch keeps accounts that have no branch, showing them
			// with an empty branch code.
			string select = "SELECT " + (this.SummaryOnly ? "Branch.Code AS BranchCode, COUNT(DISTINCT Account.Oid) AS Accounts"
					: "Branch.Code AS BranchCode, Account.Code AS AccountCode, COALESCE(Entity.Description, '') + ' ' + COALESCE(Account.Description, '') AS AccountDescription")
				+ ", SUM(AccountTransaction.Amount) AS Balance"
				+ ", SUM(CASE WHEN AccountTransaction.TransactionDate >= " + month0 + " THEN AccountTransaction.Amount ELSE 0 END) AS CurrentMonth"
				+ ", SUM(CASE WHEN AccountTransaction.TransactionDate >= " + month1 + " AND AccountTransaction.TransactionDate < " + month0 + " THEN AccountTransaction.Amount ELSE 0 END) AS OneMonth"
				+ ", SUM(CASE WHEN AccountTransaction.TransactionDate >= " + month2 + " AND AccountTransaction.TransactionDate < " + month1 + " THEN AccountTransaction.Amount ELSE 0 END) AS TwoMonths"
				+ ", SUM(CASE WHEN AccountTransaction.TransactionDate < " + month2 + " THEN AccountTransaction.Amount ELSE 0 END) AS ThreeMonthsPlus"
				+ " FROM Account INNER JOIN PayableAccount ON PayableAccount.Oid = Account.Oid"
				+ " INNER JOIN AccountTransaction ON AccountTransaction.Account = Account.Oid AND AccountTransaction.TransactionDate < " + end
				+ " LEFT JOIN Entity ON Entity.Oid = Account.MainEntity LEFT JOIN Branch ON Branch.Oid = Account.Branch";
			string order;
			switch (this.ReportOrder)
			{
				case enumReportOrder.Code:
					order = this.SummaryOnly ? "Branch.Code" : "Account.Code";
					break;
				case enumReportOrder.Description:
					order = this.SummaryOnly ? "Branch.Code" : "COALESCE(Entity.Description, '') + ' ' + COALESCE(Account.Description, ''), Account.Code";
					break;
				case enumReportOrder.Balance:
					// Sorting by the summed amount works in both detail and summary mode. The
					// default case also serves BranchDimensionAge.
					order = "SUM(AccountTransaction.Amount)";
					break;
				default:
					order = this.SummaryOnly ? "Branch.Code" : "Branch.Code, Account.Code";
					break;
			}
			// HAVING tests the whole group, so in summary mode a branch is dropped only when all
			// its accounts together net to zero.
			DataTable table = query.Run(select, "GROUP BY " + key + " HAVING SUM(AccountTransaction.Amount) <> 0 ORDER BY " + order);
			if (this.Progress != null)
			{
				this.Progress(table.Rows.Count + " rows selected");
			}
			this.DataSource = table;
			this.DisplayName = "Payable Account Trial Balance at " + this.MonthEndDate.ToString("dd-MMM-yyyy") + (this.SummaryOnly ? " (Summary)" : "");
		}
	}
}
