using System;
using System.Data;

namespace Veldazo.Report
{
	/// <summary>
	/// The statement of financial performance of a branch (all branches when none is chosen): the
	/// profit and loss for the month and the financial year to date against last year's year to
	/// date; income shows positive, costs negative.
	/// </summary>
	public class BranchStatementOfFinancialPerformanceReport : GeneralLedgerBalanceReport
	{
		public void Init()
		{
			DateTime monthEnd = this.MonthEnd;
			DateTime yearBegin = this.YearBegin;
			this.AddActual("Month", this.MonthBegin, monthEnd, false);
			this.AddActual("YearToDate", yearBegin, monthEnd, false);
			this.AddActual("LastYearToDate", yearBegin.AddYears(-1), GeneralLedgerService.MonthEnd(monthEnd.AddYears(-1)), false);
			DataTable accounts = this.LoadAccounts(enumGeneralLedgerAccountGroup.Income, enumGeneralLedgerAccountGroup.CostOfSales, enumGeneralLedgerAccountGroup.Expense);
			this.DisplayName = "Branch Statement of Financial Performance" + this.Subtitle();
			this.DataSource = this.BuildStatement(accounts, "Net surplus",
				new enumGeneralLedgerAccountGroup[] { enumGeneralLedgerAccountGroup.Income, enumGeneralLedgerAccountGroup.CostOfSales, enumGeneralLedgerAccountGroup.Expense },
				"Month", "YearToDate", "LastYearToDate");
		}
	}
}
