using System;
using System.Data;

namespace Veldazo.Report
{
	/// <summary>
	/// The profit and loss of a company (every company when none is chosen) with all its branches
	/// added together, for the month and the financial year to date; income shows positive, costs
	/// negative.
	/// </summary>
	public class CompanyConsolidatedProfitAndLossReport : GeneralLedgerBalanceReport
	{
		public void Init()
		{
			this.Branch = null;
			this.GroupAndSubTotalBranches = false;
			this.AddActual("Month", this.MonthBegin, this.MonthEnd, false);
			this.AddActual("YearToDate", this.YearBegin, this.MonthEnd, false);
			DataTable accounts = this.LoadAccounts(enumGeneralLedgerAccountGroup.Income, enumGeneralLedgerAccountGroup.CostOfSales, enumGeneralLedgerAccountGroup.Expense);
			this.DisplayName = "Company Consolidated Profit and Loss" + this.Subtitle();
			this.DataSource = this.BuildStatement(accounts, "Net profit",
				new enumGeneralLedgerAccountGroup[] { enumGeneralLedgerAccountGroup.Income, enumGeneralLedgerAccountGroup.CostOfSales, enumGeneralLedgerAccountGroup.Expense },
				"Month", "YearToDate");
		}
	}
}
