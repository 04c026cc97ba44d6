/*
 * Init fills month and financial-year-to-date actual and budget columns through the base class,
 * loads the accounts, works out each variance as actual less budget, and hands the six columns to
 * BuildRows.
 */
using System;
using System.Data;

namespace Veldazo.Report
{
	/// <summary>
	/// The trial balance against budget: each account's month and year to date (the financial
	/// year's) actual, budget and variance (actual less budget).
	/// </summary>
	public class GeneralLedgerTrialBalanceBReport : GeneralLedgerBalanceReport
	{
		public void Init()
		{
			DateTime monthEnd = this.MonthEnd;
			DateTime yearBegin = this.YearBegin;
			this.AddActual("MonthActual", this.MonthBegin, monthEnd, false);
			// The month end is both bounds here, so the budget range covers just that one month
			// end.
			this.AddBudget("MonthBudget", monthEnd, monthEnd);
			this.AddActual("YearToDateActual", yearBegin, monthEnd, false);
			this.AddBudget("YearToDateBudget", yearBegin, monthEnd);
			DataTable accounts = this.LoadAccounts();
			// The variances are not base columns, so they are added and filled in per row before
			// BuildRows runs.
			accounts.Columns.Add("MonthVariance", typeof(decimal));
			accounts.Columns.Add("YearToDateVariance", typeof(decimal));
			foreach (DataRow row in accounts.Rows)
			{
				// For example, an actual of 1200 against a budget of 1000 gives a variance of 200.
				row["MonthVariance"] = (decimal)row["MonthActual"] - (decimal)row["MonthBudget"];
				row["YearToDateVariance"] = (decimal)row["YearToDateActual"] - (decimal)row["YearToDateBudget"];
			}
			this.DisplayName = "General Ledger Trial Balance - Budget Comparison" + this.Subtitle();
			this.DataSource = this.BuildRows(accounts, "MonthActual", "MonthBudget", "MonthVariance", "YearToDateActual", "YearToDateBudget", "YearToDateVariance");
		}
	}
}
