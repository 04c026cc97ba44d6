/*
 * Pivots the budget table into one row per account, and per branch unless Consolidate is set, with
 * a column for each of the twelve months of the financial year and a total. BranchOid and
 * Consolidate must be set before Init, which builds the SQL and its numbered parameters together.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Veldazo.Report
{
	/// <summary>
	/// The budgets of the financial year ending on the date: one row an account (and branch, unless
	/// consolidated) with the twelve months and the year's total, for the branch chosen (0: all).
	/// </summary>
	public class GeneralLedgerAnnualBudgetReport : DevExpress.XtraReports.UI.XtraReport
	{
		public int BranchOid;
		public bool Consolidate;

		public void Init(DateTime yearEndDate)
		{
			if (yearEndDate == DateTime.MinValue)
			{
				throw new Exception("A year end date must be entered");
			}
			DateTime yearEnd = GeneralLedgerService.MonthEnd(yearEndDate);
			// The first month ends eleven months before the year end: a year ending 30 June starts
			// with the month ending 31 July.
			DateTime firstMonth = GeneralLedgerService.MonthEnd(yearEnd.AddMonths(-11));
			// When consolidated, the branch column is a constant and B.Code stays out of GROUP BY,
			// so all branches merge into one row per account.
			string branch = this.Consolidate ? "''" : "B.Code";
			string sql = "SELECT A.Code AS Account, A.Description, " + branch + " AS Branch";
			List<object> values = new List<object>();
			for (int month = 0; month < 12; month++)
			{
				DateTime monthEnd = GeneralLedgerService.MonthEnd(firstMonth.AddMonths(month));
				// Each month adds one placeholder, so the months take @p0 to @p11 and the range
				// bounds take @p12 and @p13.
				sql += ", SUM(CASE WHEN G.MonthEndDate = @p" + values.Count + " THEN G.Amount ELSE 0 END) AS [" + monthEnd.ToString("MMM yyyy") + "]";
				values.Add(monthEnd);
			}
			sql += ", SUM(G.Amount) AS Total FROM GeneralLedgerBudget G INNER JOIN GeneralLedgerAccount A ON A.Oid = G.GeneralLedgerAccount"
				+ " LEFT OUTER JOIN Branch B ON B.Oid = G.Branch WHERE G.MonthEndDate >= @p" + values.Count + " AND G.MonthEndDate <= @p" + (values.Count + 1);
			values.Add(firstMonth);
			values.Add(yearEnd);
			if (this.BranchOid != 0)
			{
				sql += " AND G.Branch = @p" + values.Count;
				values.Add(this.BranchOid);
			}
			sql += " GROUP BY A.Code, A.Description" + (this.Consolidate ? "" : ", B.Code") + " ORDER BY A.Code" + (this.Consolidate ? "" : ", B.Code");
			this.DataSource = ClientApplicationManager.Instance.Factory.GetCommonService().GetDataTableFromSql(sql, values.ToArray());
			this.DisplayName = "General Ledger Annual Budget " + yearEnd.ToString("dd-MMM-yyyy") + (this.Consolidate ? " (consolidated)" : "");
		}
	}
}
