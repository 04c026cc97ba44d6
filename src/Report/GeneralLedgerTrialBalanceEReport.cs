using System;
using System.Data;

namespace Veldazo.Report
{
	/// <summary>
	/// Budget against actual for the financial year: each account's year to date actual and budget,
	/// the variance, the whole year's budget and what of it remains.
	/// </summary>
	public class GeneralLedgerTrialBalanceEReport : GeneralLedgerBalanceReport
	{
		public void Init()
		{
			DateTime monthEnd = this.MonthEnd;
			DateTime yearBegin = this.YearBegin;
			this.AddActual("YearToDateActual", yearBegin, monthEnd, false);
			this.AddBudget("YearToDateBudget", yearBegin, monthEnd);
			this.AddBudget("AnnualBudget", yearBegin, yearBegin.AddYears(1).AddDays(-1));
			DataTable accounts = this.LoadAccounts();
			accounts.Columns.Add("Variance", typeof(decimal));
			accounts.Columns.Add("BudgetRemaining", typeof(decimal));
			foreach (DataRow row in accounts.Rows)
			{
				row["Variance"] = (decimal)row["YearToDateActual"] - (decimal)row["YearToDateBudget"];
				row["BudgetRemaining"] = (decimal)row["AnnualBudget"] - (decimal)row["YearToDateActual"];
			}
			this.DisplayName = "General Ledger Budget V Actual Comparison" + this.Subtitle();
			this.DataSource = this.BuildRows(accounts, "YearToDateActual", "YearToDateBudget", "Variance", "AnnualBudget", "BudgetRemaining");
		}
	}
}
