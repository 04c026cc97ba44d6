using System;
using System.Data;

namespace Veldazo.Report
{
	/// <summary>
	/// The profit and loss of a branch (all branches when none is chosen) for the month and the
	/// financial year to date: income, cost of sales and expenses with their totals and the net
	/// profit; income shows positive, costs negative.
	/// </summary>
	public class BranchProfitAndLossReport : GeneralLedgerBalanceReport
	{
		public void Init()
		{
			this.AddActual("Month", this.MonthBegin, this.MonthEnd, false);
			this.AddActual("YearToDate", this.YearBegin, this.MonthEnd, false);
			DataTable accounts = this.LoadAccounts(enumGeneralLedgerAccountGroup.Income, enumGeneralLedgerAccountGroup.CostOfSales, enumGeneralLedgerAccountGroup.Expense);
			this.DisplayName = "Branch Profit and Loss" + this.Subtitle();
			this.DataSource = this.BuildStatement(accounts, "Net profit",
				new enumGeneralLedgerAccountGroup[] { enumGeneralLedgerAccountGroup.Income, enumGeneralLedgerAccountGroup.CostOfSales, enumGeneralLedgerAccountGroup.Expense },
				"Month", "YearToDate");
		}
	}
}
